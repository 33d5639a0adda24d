/*
 * Returns the MD5 hash of a string's UTF-8 bytes as 32 lowercase hex characters, which SignUtils'
 * MD5 signs use.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalviTec.Standard.Encrypt.md5
{
    public static class MD5Utils
    {
        /// <summary>
        /// 文本(UTF-8)的MD5，小写十六进制
        /// </summary>
        public static string GetCustomMD5(string text)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));
        }
    }
}
