using System;
using System.Collections.Generic;
using JalviTec.Standard.Encrypt;
using JalviTec.Standard.Encrypt.AES;
using JalviTec.Standard.Encrypt.md5;

namespace JalviTec.Standard.Extensions
{
    public static class EncryptExtenstions
    {
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="str"></param>
        /// <param name="aesKey"></param>
        /// <param name="aesIV"></param>
        /// <param name="keySize"></param>
        /// <returns></returns>
        public static string ToAesEncrypt(this string str, string aesKey = "YOUR_AES_KEY", string aesIV = "", AESUtils.AesKey_Size keySize = AESUtils.AesKey_Size.Key256)
        {
            // Blank input returns an empty string without calling AESUtils, so whitespace-only
            // text is never encrypted.
            if (string.IsNullOrWhiteSpace(str)) return string.Empty;
            return AESUtils.Encrypt(str, aesKey, aesIV, keySize);
        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="str"></param>
        /// <param name="aesKey"></param>
        /// <param name="aesIV"></param>
        /// <param name="keySize"></param>
        /// <returns></returns>
        public static string ToAesDescrypt(this string str, string aesKey = "YOUR_AES_KEY", string aesIV = "", AESUtils.AesKey_Size keySize = AESUtils.AesKey_Size.Key256)
        {
            // Decryption has the same short-circuit: blank ciphertext yields an empty string
            // rather than an error.
            if (string.IsNullOrWhiteSpace(str)) return string.Empty;
            return AESUtils.Descrypt(str, aesKey, aesIV, keySize);
        }

        /// <summary>
        /// 签名
        /// </summary>
        /// <param name="str"></param>
        /// <param name="privateKey"></param>
        /// <param name="charset"></param>
        /// <param name="signType"></param>
        /// <returns></returns>
        public static string ToSign(this string str,string privateKey,string charset="utf-8", string signType = "RSA2")
        {
            if (string.IsNullOrWhiteSpace(str)) return string.Empty;
            // signType is trimmed and compared case-insensitively. A null signType does not match
            // and goes to the RSA branch.
            if (signType.ToLowerEquals("md5"))
            {
                // The MD5 branch ignores charset and signs with privateKey as the secret.
                return SignUtils.Md5Sign(str, privateKey);
            }
            // Any other signType value, not only RSA2, is handed to SignUtils unchanged.
            return SignUtils.RSASignCharSet(str, privateKey,charset,signType);
        }

        /// <summary>
        /// 签名 先排序 及  key=value&key2=value2 拼接 签名得出结果
        /// （自用）
        /// 文档：
        /// https://openhome.alipay.com/develop/sandbox/app
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="privateKey"></param>
        /// <param name="charset"></param>
        /// <param name="signType"></param>
        /// <returns></returns>
        public static string ToRsaSign(this IDictionary<string, string> item, string privateKey, string secret = "", string charset = "utf-8", string signType = "RSA2")
        {
            // A null dictionary yields an empty string, but an empty one is still passed on.
            if (item == null) return string.Empty;
            return SignUtils.RSASignCharSet(item, privateKey, secret, charset, signType);
        }

        /// <summary>
        /// signType=MD5
        /// 
        /// （自用）
        /// </summary>
        /// <param name="item"></param>
        /// <param name="secret"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static string ToMd5Sign(this IDictionary<string, string> item, string secret = "", string charset = "utf-8", bool upper = false)
        {
            var sign = SignUtils.Md5Sign(item, secret);
            return upper ? sign.ToUpper() : sign;
        }

        /// <summary>
        /// MD5
        /// </summary>
        /// <param name="val"></param>
        /// <param name="upper">是否大写</param>
        /// <returns></returns>
        public static string ToMd5(this string val,bool upper=false)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return string.Empty;
            }
            // The hash is trimmed and then forced to one case, whatever casing GetCustomMD5
            // returns. Blank input returns an empty string, not a hash.
            var md5Val = MD5Utils.GetCustomMD5(val).Trim();
            if (upper)
            {
                return md5Val.ToUpper();
            }
            return md5Val.ToLower();
        }
    }

}
