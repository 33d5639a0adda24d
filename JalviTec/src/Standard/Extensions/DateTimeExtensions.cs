using System;
using System.Globalization;

namespace JalviTec.Standard.Extensions
{
    public static class DateTimeExtensions
    {

        /// <summary>
        /// 时间戳
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static long ToTimeStamp(this DateTime dt)
        {
            // The origin is 1970-01-01 00:00 UTC in local time whatever the Kind of dt, so on a
            // UTC+8 machine 1970-01-01 08:00:10 gives 10. Convert.ToInt64 rounds half to even, so
            // 2.5 seconds gives 2.
            var startTime = TimeZoneInfo.ConvertTime(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc), TimeZoneInfo.Local);
            //秒
            return Convert.ToInt64((dt - startTime).TotalSeconds);
        }


        /// <summary>
        /// 时间戳
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(this long timeStamp)
        {
            // Seconds count from 1970-01-01 00:00 UTC, given in local time, the origin ToTimeStamp
            // uses. For example, 3600 gives 1970-01-01 09:00 on a UTC+8 machine.
            var startTime = TimeZoneInfo.ConvertTime(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc), TimeZoneInfo.Local); // 当地时区

            //秒
            long timeStampInTicks = timeStamp * TimeSpan.TicksPerSecond;
            return startTime.Add(new TimeSpan(timeStampInTicks));
        }


        /// <summary>
        /// 转化成年月日格式
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string ToDateFormat(this string datetime, string format = "yyyy-MM-dd")
        {
            if (string.IsNullOrWhiteSpace(datetime)) return string.Empty;

            // Parses strictly with the given format and invariant culture, but always outputs
            // yyyy-MM-dd. For example, "05/01/2024" with "dd/MM/yyyy" gives "2024-01-05". Text
            // that fails to parse is returned unchanged.
            if (DateTime.TryParseExact(datetime, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
            {
                return dt.FormatCN();
            }
            return datetime;
        }

        /// <summary>
        /// 格式化为统一的格式 yyyy-MM-dd
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatCN(this DateTime obj)
        {
            return obj.FormatCN("yyyy-MM-dd");
        }
        /// <summary>
        /// 按指定格式格式化
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string FormatCN(this DateTime obj, string format)
        {
            // The invariant culture keeps "/" and ":" literal and month names in English, whatever
            // the thread culture.
            return obj.ToString(format, DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// 格式化为统一的格式 yyyy-MM-dd HH:mm:ss.fff
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatMillisecond(this DateTime obj)
        {
            return obj.FormatCN("yyyy-MM-dd HH:mm:ss.fff");
        }

        /// <summary>
        /// 获取当月最后一天
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime LastDayOfMonth(this DateTime datetime)
        {
            // Goes back to day 1, forward one month, then back one day, keeping the time of day.
            // For example, 2024-02-15 10:30 gives 2024-02-29 10:30. December of year 9999 throws
            // from AddMonths.
            DateTime firstDay = datetime.AddDays(1 - datetime.Day);
            firstDay = firstDay.AddMonths(1);
            return firstDay.AddDays(-1);
        }

        /// <summary>
        /// 字符串输出
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string LastDayOfMonthToString(this DateTime datetime, string format = "yyyy-MM-dd")
        {
            return datetime.LastDayOfMonth().ToString(format, DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// 转化成UTC时间
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime ToUtc(this DateTime datetime)
        {
            // ToUniversalTime treats Unspecified Kind as local and leaves Utc values unchanged.
            return datetime.ToUniversalTime();
        }


        /// <summary>
        /// 文化格式化字符串转化成utc时间
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static DateTime ToUtcCN(this string datetime, string format = "yyyy-MM-dd HH:mm:ss.fff", DateTime? defaultValue = null, DatetimeNullValue nullValue = DatetimeNullValue.MinValue)
        {
            return datetime.FormatCN(format, defaultValue, nullValue).ToUtc();
        }

        /// <summary>
        /// 文化格式化字符串
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static DateTime FormatCN(this string datetime, string format = "yyyy-MM-dd HH:mm:ss.fff", DateTime? defaultValue = null, DatetimeNullValue nullValue = DatetimeNullValue.MinValue)
        {
            if (string.IsNullOrWhiteSpace(datetime))
            {
                return defaultValue ?? getDefaultValue(nullValue);
            }
            try
            {
                // TryParse uses the current culture. The round trip through format cuts precision
                // to what format keeps. "2024-01-05 10:30:45.6789" becomes 10:30:45.678 with the
                // default format, and midnight with "yyyy-MM-dd".
                if (DateTime.TryParse(datetime, out DateTime dt))
                {
                    return Convert.ToDateTime(dt.ToString(format, DateTimeFormatInfo.InvariantInfo));
                }
                else
                {
                    return defaultValue ?? getDefaultValue(nullValue);
                }
            }
            catch (Exception)
            {
                // Any parse or conversion exception falls back to the same default as blank input.
                return defaultValue ?? getDefaultValue(nullValue);
            }
        }

        /// <summary>
        /// 用于数据库赋值
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(this DateTime? datetime, DatetimeNullValue defaultValue = DatetimeNullValue.MinValue)
        {
            if (!datetime.HasValue)
            {
                // datetime is null here, so this always returns the fallback chosen by
                // defaultValue.
                return datetime ?? getDefaultValue(defaultValue);
            }
            return datetime.Value;
        }

        /// <summary>
        /// 获取默认日期
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        static DateTime getDefaultValue(DatetimeNullValue dv)
        {
            // Any enum value other than MinValue or MaxValue falls back to the current local time.
            if (dv == DatetimeNullValue.MinValue)
                return DateTime.MinValue;
            else if (dv == DatetimeNullValue.MaxValue)
                return DateTime.MaxValue;
            return DateTime.Now;
        }

        /// <summary>
        /// 空指针转化为空字符串
        /// </summary>
        /// <param name="val"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string ToEmptyString(this DateTime? val, string format = "yyyy-MM-dd HH:mm:ss.fff")
        {
            // A null value gives an empty string; otherwise the value is formatted with the
            // invariant culture.
            if (!val.HasValue) return string.Empty;
            return val.Value.FormatCN(format);
        }
    }
}
