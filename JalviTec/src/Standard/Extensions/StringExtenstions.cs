/*
 * Null-tolerant string helpers: substituting a value for blank text, comparing and padding dotted
 * numeric versions, trimmed case-insensitive equality, and converting strings, ints and objects to
 * trimmed text where null or whitespace becomes an empty string. ToLowerTrim and ToUpperTrim go
 * through the string ToEmptyString overload, so they never return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalviTec.Standard.Extensions
{
    public static class StringExtenstions
    {
        /// <summary>
        /// 空指针转化为
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static string EmptyToValue(this string v1,string v2)
        {
            // Whitespace-only v1 counts as empty, so "  ".EmptyToValue("x") gives "x".
            return v1.IsNullOrWhiteSpace() ? v2 : v1;
        }

        public static bool IsNullOrWhiteSpace(this string str) { return string.IsNullOrWhiteSpace(str); }

        /// <summary>
        /// 比较版本号大小 忽略大小写
        /// </summary>
        /// <param name="oldVersion"></param>
        /// <param name="newVersion"></param>
        /// <param name="splitChar"></param>
        /// <returns>true 为小于 false 为相等或大于</returns>
        public static bool VersionEqIsSmall(this string oldVersion, string newVersion, char splitChar = '.')
        {
            try
            {
                var oldVersionArr = oldVersion.Split(splitChar);
                var newVersionArr = newVersion.Split(splitChar);
                // The loop runs to the longer segment count and a missing segment counts as 0, so
                // "1.2" against "1.2.0" is equal and returns false.
                for (int i = Math.Max(oldVersionArr.Length, newVersionArr.Length), j = 0; j < i; j++)
                {
                    var oldThisVersion = 0;
                    if (oldVersionArr.Length > j)
                    {
                        // A non-integer segment ends the comparison with false, but only when it
                        // is reached: "1.a" against "2.b" returns true at the first segment.
                        if (!int.TryParse(oldVersionArr[j], out oldThisVersion)) { return false; }
                    }
                    var newThisVersion = 0;
                    if (newVersionArr.Length > j)
                    {
                        if (!int.TryParse(newVersionArr[j], out newThisVersion))
                        {
                            return false;
                        }
                    }
                    // The first unequal segment decides numerically; for example "1.9" against
                    // "1.10" compares 9 < 10 and returns true.
                    if (oldThisVersion > newThisVersion)
                    {
                        return false;
                    }
                    else if (oldThisVersion < newThisVersion)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                // Split on a null version throws and lands here, so null input also returns false.
                return false;
            }
        }

        /// <summary>
        /// 获取版本号(默认后补0)
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="maxLen"></param>
        /// <returns></returns>
        public static string ToVersion(this string obj, int maxLen)
        {
            var versions = obj.Split('.');
            if (versions.Length == maxLen) return obj;
            IList<string> versionL = new List<string>(versions);
            for (var i = versions.Length; i < maxLen; i++)
            {
                versionL.Add("0");
            }
            return string.Join(".", versionL);
        }

        /// <summary>
        /// 忽略大小写字符串完全匹配
        /// </summary>
        /// <param name="v"></param>
        /// <param name="v2"></param>
        public static bool ToLowerEquals(this string v, string v2)
        {
            // Two nulls are equal and one null is unequal; otherwise both sides are trimmed and
            // lowercased, so " MD5 " equals "md5".
            if (v == null && v2 == null) return true;
            if (v == null && v2 != null || v != null && v2 == null)
                return false;
            return v.Trim().ToLower() == v2.Trim().ToLower();
        }

        /// <summary>
        /// toLower
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static string ToLowerTrim(this string v)
        {
            return ToEmptyString(v).ToLower();
        }


        /// <summary>
        /// toUpper
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static string ToUpperTrim(this string v)
        {
            return ToEmptyString(v).ToUpper();
        }

        /// <summary>
        /// 空指针转化为空字符串
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string ToEmptyString(this string val)
        {
            // Whitespace-only input returns an empty string; other text is trimmed.
            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }
            return val.Trim();
        }

        public static string ToEmptyString(this int val)
        {
            // An int's text is never blank, so this returns val.ToString(), formatted with the
            // current culture.
            if (string.IsNullOrWhiteSpace(val.ToString()))
            {
                return string.Empty;
            }
            return val.ToString().Trim();
        }

        public static string ToEmptyString(this object val)
        {
            // Null, and objects whose ToString is blank, both yield an empty string.
            if (val == null) return string.Empty;
            if (string.IsNullOrWhiteSpace(val.ToString()))
            {
                return string.Empty;
            }
            return val.ToString().Trim();
        }
    }
}
