/*
 * String-to-string dictionary for API parameters whose Add overloads lowercase keys and drop
 * entries with an empty value. The object overload turns a value into text and passes it to the
 * string overload, which does the filtering, so null values are never stored.
 */
using System;
using System.Collections.Generic;

namespace JalviTec.Standard
{
    /// <summary>
    /// API参数
    /// </summary>
    public class ApiDictionary : Dictionary<string, string>
    {
        private const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public ApiDictionary()
        {
        }

        /// <summary>
        /// Entries copied here keep their key case; only the Add overloads lowercase keys.
        /// </summary>
        public ApiDictionary(IDictionary<string, string> dictionary) : base(dictionary) { }

        public void Add(string key, object value)
        {
            string strval = null;
            if (value == null)
            {
                strval = null;
            }
            else
            {
                if (value is string)
                {
                    strval = (string)value;
                }
                else if (value is DateTime?)
                {
                    strval = ((DateTime?)value).Value.ToString(DATE_TIME_FORMAT);
                }
                else if (value is int?)
                {
                    strval = ((int?)value).Value.ToString();
                }
                else if (value is long?)
                {
                    strval = ((long?)value).Value.ToString();
                }
                else if (value is double?)
                {
                    strval = ((double?)value).Value.ToString();
                }
                else if (value is bool?)
                {
                    // Booleans become "true" or "false" in lower case.
                    strval = ((bool?)value).Value.ToString().ToLower();
                }
                else
                {
                    strval = value.ToString();
                }
            }
            // Both arguments are strings here, so this binds to the string overload below rather
            // than recursing.
            this.Add(key.ToLower(), strval);
        }
        public void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                // base.Add throws on a duplicate key, and since keys are lowercased, "Id" and "id"
                // collide.
                base.Add(key.ToLower(), value);
            }
        }
    }
}
