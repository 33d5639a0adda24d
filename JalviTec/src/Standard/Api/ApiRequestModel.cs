/*
 * Builds and checks signed API request envelopes. A caller constructs the model with app
 * credentials and optional keys. ToBody then serializes the payload to JSON, optionally
 * AES-encrypts it into Content, and signs the plaintext JSON together with the envelope fields and
 * AppSecret using MD5 or RSA2. It returns a JSON copy of the envelope that holds no keys. The
 * check methods rebuild the same signing input from this instance's envelope fields, so Timestamp,
 * Version and the rest must match the sender's for a signature to verify.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using JalviTec.Standard.Encrypt;
using JalviTec.Standard.Encrypt.AES;
using JalviTec.Standard.Exceptions;
using JalviTec.Standard.Extensions;
using JalviTec.Standard.Models;

namespace JalviTec.Standard.Api
{
    [Serializable]
    public class ApiRequestModel : IModel
    {
        public string Version { get; set; } = "1.0";
        /// <summary>
        /// Captured once, in local time, when the instance is created; ToBody copies and signs this
        /// same value on every call unless it is reassigned.
        /// </summary>
        public string Timestamp { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        public string Format { get; set; } = "json";
        public string Charset { get; set; } = "utf-8";
        public string SignType { get; set; } = "MD5";      //MD5,或者:RSA2
        public string EncryType { get; set; } = "AES"; //AES
        public bool IsEncry { get; set; } = true;
        public string AppID { get; set; }
        public string AppSecret { get; set; }
        public string PrivateKey { get; set; }
        public string PublicKey { get; set; }
        public string AesKey { get; set; }
        public string AesIV { get; set; }
        public string Sign { get; set; }
        public string Content { get; set; }



        /// <summary>
        /// Keys default to empty strings, which the checks in ToBody treat as missing when RSA2
        /// signing or encryption is on.
        /// </summary>
        public ApiRequestModel(string appid, string appsecret, string publicKey = "", string privateKey = "", string aesKey = "", string aesIV = "")
        {
            AppID = appid;
            AppSecret = appsecret;
            PrivateKey = privateKey;
            PublicKey = publicKey;
            AesIV = aesIV;
            AesKey = aesKey;
        }
        public override string ToString()
        {
            return this.ToJsonString();
        }
        public string ToBody(object content)
        {
            // The outgoing copy gets AppID but a blank AppSecret and empty keys, so no secret or
            // key material is serialized into the body.
            ApiRequestModel args = new ApiRequestModel(AppID, "")
            {
                Charset = Charset,
                SignType = SignType,
                EncryType = EncryType,
                IsEncry = IsEncry,
                Version = Version,
                Format = Format,
                Timestamp = Timestamp,
            };
            Ex.Throw(!SignType.ToLowerEquals("rsa2") && !SignType.ToLowerEquals("md5"), "SignType only supports MD5 or RSA2");
            Ex.Throw(SignType.ToLowerEquals("rsa2") && PrivateKey.IsNullOrWhiteSpace(), "RSA2 signature, the PrivateKey parameter is missing.");
            Ex.Throw(IsEncry && AesKey.IsNullOrWhiteSpace(), "IsEncry is enabled. Aeskey  is can not null\uFEFF");
            // Both encryption and signing work on this plaintext JSON, so a receiver must decrypt
            // Content before checking Sign against it.
            string dataContent = content.ToJsonString();
            if (IsEncry)
            {
                Content = AESUtils.Encrypt(dataContent, AesKey, AesIV, AESUtils.AesKey_Size.Auto);
            }
            else
            {
                Content = dataContent;
            }
            if (SignType.ToLowerEquals("rsa2"))
            {
                Sign = RSA2Sign(dataContent);
            }
            else
            {
                Sign = Md5Sign(dataContent);
            }
            // Sign and Content also stay on this instance and are overwritten on each call.
            args.Sign = Sign;
            args.Content = Content;
            return args.ToJsonString();
        }

        #region 签名


        /// <summary>
        /// 生成签名
        /// </summary>
        private string signContent(string content)
        {
            return SignUtils.GetSignContent(signParameters(content), AppSecret);
        }
        private IDictionary<string, string> signParameters(string content)
        {
            return new Dictionary<string, string>
            {
                ["appid"] = AppID,
                ["content"] = content,
                ["version"] = Version,
                ["timestamp"] = Timestamp,
                ["format"] = Format,
                ["charset"] = Charset,
                ["signtype"] = SignType,
                ["encrytype"] = EncryType
            };
        }


        /// <summary>
        /// MD5 签名
        /// </summary>
        private string Md5Sign(string content)
        {
            return SignUtils.Md5Sign(signContent(content), "");
        }

        /// <summary>
        /// 私钥 RSA2 签名
        /// </summary>
        private string RSA2Sign(string content)
        {
            // The charset passed here is fixed at utf-8 whatever Charset holds; Charset only
            // enters the signed fields.
            return SignUtils.RSASignCharSet(signContent(content), PrivateKey, "utf-8", RSAType.RSA2.ToString());
        }

        public bool RSA2CheckSign(object content, string sign)
        {
            return SignUtils.RSACheckContent(signContent(content.ToJsonString()), sign, PublicKey, "utf-8", RSAType.RSA2.ToString());
        }

        public bool Md5CheckSign(object content, string sign)
        {
            string expected = SignUtils.Md5Sign(signContent(content.ToJsonString()), "");
            // If either side is null, the result is true only when both are null; for example,
            // null against "abc" gives false.
            if (expected == null || sign == null)
            {
                return expected == sign;
            }
            // FixedTimeEquals compares the UTF-8 bytes without stopping at the first difference;
            // arrays of different lengths give false.
            return CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(expected), Encoding.UTF8.GetBytes(sign));
        }
        #endregion
    }

}
