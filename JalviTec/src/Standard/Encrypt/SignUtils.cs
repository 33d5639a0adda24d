using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using JalviTec.Standard.Encrypt.md5;

namespace JalviTec.Standard.Encrypt
{
    /// <summary>
    /// 签名工具。
    /// The content signed for a dictionary is its entries that have a value, sorted by key (ordinal),
    /// as key=value joined by "&amp;"; a secret that is not empty is added at the end as "&amp;secret=" + secret.
    /// MD5 signs are lowercase hex; RSA signs are PKCS#1 v1.5 in Base64, SHA-256 for "RSA2" and SHA-1 otherwise.
    /// </summary>
    public static class SignUtils
    {
        public static string GetSignContent(IDictionary<string, string> parameters, string secret)
        {
            var content = string.Join("&", parameters
                .Where(x => !string.IsNullOrEmpty(x.Value))
                .OrderBy(x => x.Key, StringComparer.Ordinal)
                .Select(x => x.Key + "=" + x.Value));
            return string.IsNullOrEmpty(secret) ? content : content + "&secret=" + secret;
        }

        public static string Md5Sign(string content, string secret)
        {
            return MD5Utils.GetCustomMD5(content + secret);
        }

        public static string Md5Sign(IDictionary<string, string> parameters, string secret)
        {
            return Md5Sign(GetSignContent(parameters, secret), "");
        }

        public static string RSASignCharSet(string content, string privateKey, string charset, string signType)
        {
            using (var rsa = System.Security.Cryptography.RSA.Create())
            {
                var der = Convert.FromBase64String(privateKey);
                try
                {
                    rsa.ImportPkcs8PrivateKey(der, out _);
                }
                catch (CryptographicException)
                {
                    rsa.ImportRSAPrivateKey(der, out _);
                }
                var sign = rsa.SignData(Encoding.GetEncoding(charset).GetBytes(content), hashName(signType), RSASignaturePadding.Pkcs1);
                return Convert.ToBase64String(sign);
            }
        }

        public static string RSASignCharSet(IDictionary<string, string> parameters, string privateKey, string secret, string charset, string signType)
        {
            return RSASignCharSet(GetSignContent(parameters, secret), privateKey, charset, signType);
        }

        public static bool RSACheckContent(string content, string sign, string publicKey, string charset, string signType)
        {
            using (var rsa = System.Security.Cryptography.RSA.Create())
            {
                rsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(publicKey), out _);
                return rsa.VerifyData(Encoding.GetEncoding(charset).GetBytes(content), Convert.FromBase64String(sign), hashName(signType), RSASignaturePadding.Pkcs1);
            }
        }

        private static HashAlgorithmName hashName(string signType)
        {
            return string.Equals(signType, "RSA2", StringComparison.OrdinalIgnoreCase) ? HashAlgorithmName.SHA256 : HashAlgorithmName.SHA1;
        }
    }
}
