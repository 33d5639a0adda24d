/*
 * Holds the settings ApiRequestProvider reads: the host address for RestClient, the app
 * credentials, the client private key for RSA signing, and the AES key and IV for encrypting
 * request content and decrypting responses.
 */
using System;

namespace JalviTec.DogSdk
{
    /// <summary>
    /// API配置
    /// </summary>
    [Serializable]
    public class APIConfiguration
    {
        public string AppID { get; set; }
        public string AppSecret { get; set; }

        public string HostUrl { get; set; }

        public APIConfiguration()
        {

        }

        public string PublicKey_Client { get; set; }
        public string PrivateKey_Client { get; set; }
        public string PublicKey_Server { get; set; }
        public string AesKey { get; set; }
        public string AesIV { get; set; }
    }
}
