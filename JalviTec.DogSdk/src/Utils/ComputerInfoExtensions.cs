/*
 * Serializes a ComputerInfo to JSON, writing dates as yyyy-MM-dd HH:mm:ss instead of the
 * serializer's default ISO form.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace JalviTec.DogSdk.Utils
{
    public static class ComputerInfoExtensions
    {
        public static string ToJsonString(this ComputerInfo obj)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            //配置输出日期时间格式。
            IsoDateTimeConverter dateTimeConverter = new IsoDateTimeConverter();
            dateTimeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            // Index 0 places this converter first in the converter list.
            settings.Converters.Insert(0, dateTimeConverter);

            return JsonConvert.SerializeObject(obj, settings);
        }
    }
}
