/*
 * Parses date strings with a 1900-01-01 fallback, and lists the properties of an object that a
 * given type T does not also declare.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace JalviTec.Standard.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Returned by ToDate for blank or unparsable input instead of DateTime.MinValue.
        /// </summary>
        static DateTime _MinValue = new DateTime(1900, 1, 1, 0, 0, 0);

        /// <summary>
        /// string时间转换日期类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime ToDate(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return _MinValue;
            }
            // Parsing uses the invariant culture, so "03/04/2020" reads as March 4.
            if (DateTime.TryParse(value,CultureInfo.InvariantCulture,DateTimeStyles.None, out DateTime dt))
            {
                return dt;
            }
            return _MinValue;
        }

        // https://stackoverflow.com/questions/5064147/why-is-this-net-linq-expression-so-slow
        public static IEnumerable<PropertyInfo> GetPropertiesNotPartOfType<T>(this object value, BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Instance)
        {
            // If value is not a T, nothing is excluded and all its properties come back; value
            // must not be null, since GetType is called on it.
            List<string> tProperties = typeof(T).IsAssignableFrom(value.GetType())
                                             ? typeof(T).GetProperties(bindingFlags).Select(x => x.Name).ToList()
                                             : Enumerable.Empty<string>().ToList();

            // Exclusion is by name only, and the Where runs lazily when the result is enumerated.
            return value.GetType().GetProperties(bindingFlags).Where(x => !tProperties.Contains(x.Name));
        }
    }
}
