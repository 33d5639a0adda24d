/*
 * Serializes objects to JSON and parses JSON strings back, and each call builds fresh
 * JsonSerializerSettings from its flags. All three methods write and read DateTime values as
 * "yyyy-MM-dd HH:mm:ss" through an IsoDateTimeConverter, and can use camel-case property names.
 * Blank input returns early, before any settings are built.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System;
using System.Data;

namespace JalviTec
{

    /// <summary>
    /// 序列化扩展方法  
    /// </summary>
    public static class NewtonsoftJsonExtensions
    {
        #region dynamic or object to jsonstr


        /// <summary>
        /// Json序列化 
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns></returns>
        public static string ToJsonString(this object obj, Type type = null, bool camelCase = false, bool indented = false)
        {
            // A null object yields an empty string rather than the JSON literal null.
            if (obj == null) return string.Empty;

            var setting = new Newtonsoft.Json.JsonSerializerSettings();
            if (camelCase) setting.ContractResolver = new CamelCasePropertyNamesContractResolver();
            if (indented) setting.Formatting = Newtonsoft.Json.Formatting.Indented;
            var iso = new IsoDateTimeConverter
            {
                DateTimeFormat = "yyyy-MM-dd HH:mm:ss"
            };
            // The DataTable converter is added only when the caller passes typeof(DataTable); the
            // runtime type of obj is not inspected.
            if (type == typeof(DataTable))
            {
                var dataTableConverter = new DataTableConverter();
                setting.Converters.Add(dataTableConverter);
            }
            // Inserted at index 0 so the date converter sits ahead of any converter added above,
            // since Json.NET uses the first converter in the list that can handle a type.
            setting.Converters.Insert(0, iso);
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj, setting);
        }

        public static T ToObject<T>(this string obj, bool camelCase = false, bool indented = false)
        {
            // Null, empty or whitespace-only text returns default(T), for example null for
            // reference types and 0 for int, without calling the parser.
            if (string.IsNullOrWhiteSpace(obj)) return default(T);

            var setting = new Newtonsoft.Json.JsonSerializerSettings();
            if (camelCase) setting.ContractResolver = new CamelCasePropertyNamesContractResolver();
            if (indented) setting.Formatting = Newtonsoft.Json.Formatting.Indented;
            var iso = new IsoDateTimeConverter
            {
                DateTimeFormat = "yyyy-MM-dd HH:mm:ss"
            };
            if (typeof(T) == typeof(DataTable))
            {
                var dataTableConverter = new DataTableConverter();
                setting.Converters.Add(dataTableConverter);
            }
            setting.Converters.Insert(0, iso);

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(obj, setting);
        }

        public static object ToObject(this string obj, Type objType = null, bool camelCase = false, bool indented = false)
        {
            if (string.IsNullOrWhiteSpace(obj)) return null;

            var setting = new Newtonsoft.Json.JsonSerializerSettings();
            if (camelCase) setting.ContractResolver = new CamelCasePropertyNamesContractResolver();
            if (indented) setting.Formatting = Newtonsoft.Json.Formatting.Indented;
            var iso = new IsoDateTimeConverter
            {
                DateTimeFormat = "yyyy-MM-dd HH:mm:ss"
            };
            setting.Converters.Insert(0, iso);
            // With no target type, Json.NET returns its own token objects such as JObject or
            // JArray, or a primitive for scalar JSON.
            if (objType == null)
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject(obj, setting);
            }
            return Newtonsoft.Json.JsonConvert.DeserializeObject(obj, objType, setting);
        }



        #endregion Json序列化
    }
}
