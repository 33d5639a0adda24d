/*
 * Reflection and parsing helpers: one lists a value's properties whose names a given type does not
 * declare, and the other turns a string into a DateTime, with a fixed fallback value for blank or
 * unreadable text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;


namespace JalviTec
{
    /// <summary>
    /// 对象交互类
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// 查找 值 不属于 类型T 的属性
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="bindingFlags"></param>
        /// <returns></returns>
        public static IEnumerable<PropertyInfo> GetPropertiesNotPartOfType<T>(this object value, BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public)
        {
            // If value is not assignable to T the name list is empty, so every property is
            // returned; matching is by name only, and a null value throws.
            var tProperties = typeof(T).IsAssignableFrom(value.GetType()) ? typeof(T).GetProperties(bindingFlags).Select(x => x.Name).ToList() : Enumerable.Empty<string>().ToList();
            return value.GetType().GetProperties(bindingFlags).Where(x => !tProperties.Contains(x.Name));
        }

        public static DateTime ToDate(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return new DateTime(1900, 1, 1, 0, 0, 0);
            }
            // Invariant culture reads an ambiguous form like 03/05 as month then day; text that
            // does not parse gets the same fallback as blank text.
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                return date;
            else
                return new DateTime(1900, 1, 1, 0, 0, 0);
        }
    }
}
