/*
 * Extension methods that format a DateTime with the invariant culture, as a date only, to
 * milliseconds or with a caller's pattern, and find the last day of a date's month by going to its
 * first day, adding a month and stepping back one day.
 */
using System;
using System.Globalization;

namespace JalviTec
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// 格式化日期
        /// </summary>
        /// <param name="obj">日期</param>
        /// <returns></returns>
        public static string FormatCN(this DateTime obj)
        {
            return obj.FormatCN("yyyy-MM-dd");
        }

        /// <summary>
        /// 格式化日期
        /// </summary>
        /// <param name="obj">日期</param>
        /// <param name="format">格式化字符</param>
        /// <returns></returns>
        public static string FormatCN(this DateTime obj, string format)
        {
            // Invariant culture keeps separators and digits the same whatever the thread's culture
            // is.
            return obj.ToString(format, DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// 格式化日期时分秒(精确到毫秒)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatMillisecond(this DateTime obj)
        {
            return obj.FormatCN("yyyy-MM-dd HH:mm:ss.fff");
        }

        public static DateTime LastDayOfMonth(this DateTime datetime)
        {
            // Going to day 1 first avoids AddMonths clamping a late day: from the 15th this gives
            // the 1st, then the 1st of next month, then the day before, and the time of day is
            // kept.
            var firstDay = datetime.AddDays(1 - datetime.Day);
            firstDay = firstDay.AddMonths(1);
            return firstDay.AddDays(-1);
        }

        public static string LastDayOfMonthToString(this DateTime datetime, string format = "yyyy-MM-dd")
        {
            return datetime.LastDayOfMonth().ToString(format, DateTimeFormatInfo.InvariantInfo);
        }
    }
}
