/*
 * String helpers for comparing and padding dot-separated version numbers, for case- and
 * space-insensitive equality, and for turning blank values into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalviTec
{
    /// <summary>
    /// 字符串
    /// </summary>
    public static class StringExtenstions
    {
        /// <summary>
        /// 比较版本号大小
        /// </summary>
        /// <param name="oldVersion">原版本</param>
        /// <param name="newVersion">新版本</param>
        /// <returns>如果原版本小于新版本返回true，否则返回false</returns>
        public static bool VersionEqIsSmall(this string oldVersion, string newVersion, char splitChar = '.')
        {
            // Any exception, such as one from a null argument, gives false.
            try
            {
                var oldSplit = oldVersion.Split(splitChar);
                var newSplit = newVersion.Split(splitChar);
                // Missing segments count as 0, so 1.2 against 1.2.0 is equal and gives false,
                // while 1.2 against 1.2.1 gives true at the third segment.
                var maxLength = Math.Max(oldSplit.Length, newSplit.Length);
                for (int i = 0; i < maxLength; i++)
                {
                    var oldnum = 0;
                    if (oldSplit.Length > i)
                    {
                        // A segment that is not an integer, in either string, gives false.
                        if (int.TryParse(oldSplit[i], out oldnum) == false)
                        {
                            return false;
                        }
                    }
                    var newnum = 0;
                    if (newSplit.Length > i)
                    {
                        if (int.TryParse(newSplit[i], out newnum) == false)
                        {
                            return false;
                        }
                    }
                    // The first differing segment decides, and equal versions fall through to
                    // false.
                    if (oldnum > newnum)
                    {
                        return false;
                    }
                    if (oldnum < newnum)
                    {
                        return true;
                    }
                }
                return false;

            }
            catch
            {
                return false;
            }
        }

        public static string ToVersion(this string obj, int maxLen)
        {
            var strs = obj.Split('.');//文件版本信息
            if (strs.Length == maxLen)
            {
                return obj;
            }
            IList<string> strs2 = new List<string>(strs);
            for (int i = strs.Length; i < maxLen; i++)
            {
                strs2.Add("0");
            }
            return string.Join(".", strs2);
        }

        public static bool ToLowerEquals(this string v, string v2)
        {
            // Two nulls are equal and one null is not; otherwise both are trimmed and lowered with
            // the current culture.
            if (v == null && v2 == null) return true;
            if (v == null && v2 != null || v != null && v2 == null) return false;
            return v.Trim().ToLower() == v2.Trim().ToLower();
        }

        /// <summary>
        /// 如果字段为空返回空字符串 ""
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string ToEmptyString(this string val)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }
            return val.Trim();
        }

        /// <summary>
        /// 如果字段为空返回空字符串 ""
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string ToEmptyString(this int val)
        {
            // An int's text is never blank, so this always returns the number's text, for example
            // "42" for 42.
            if (string.IsNullOrWhiteSpace(val.ToString()))
            {
                return string.Empty;
            }
            return val.ToString().Trim();
        }
    }
}
