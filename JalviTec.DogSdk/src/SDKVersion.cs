/*
 * Lists the supported interface versions; Max parses each one with Version and returns the largest
 * string, here 7.3 over 7.2, 6.6 and 5.0, which APIRequest uses as its default Version.
 */
using System;

namespace JalviTec.DogSdk
{
    public class SDKVersion
    {
        public const string V50 = "5.0";
        public const string V66 = "6.6";
        public const string V72 = "7.2";

        /// <summary>
        /// 最高版本号
        /// </summary>
        public static string Max => VersionList.Select(v => new { Str = v, Ver = new Version(v) }).OrderByDescending(x => x.Ver).First().Str;


        /// <summary>
        /// 所有的版本列表
        /// </summary>
        public static readonly string[] VersionList = new string[] { V50, V66, V72, "7.3" };
    }
}
