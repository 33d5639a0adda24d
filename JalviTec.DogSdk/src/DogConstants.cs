/*
 * Supplies the built-in credentials, keys and host addresses, and assembles them into
 * APIConfiguration objects. The two properties differ only in HostUrl: DefaultApiConfigTest
 * targets the test host and DefaultApiConfig targets the core host. Each read builds a new
 * instance, so a caller that changes its copy does not affect later reads. The constants are
 * internal and reach other code only through these properties and the DefaultAccountConfiguration
 * constructor defaults.
 */
namespace JalviTec.DogSdk
{
    /// <summary>
    /// Api接口常量
    /// </summary>
    public class DogConstants
    {
        /// <summary>
        /// 若要使用接口服务，必填，由技术部统一分配和维护
        /// </summary>
        internal const string APP_ID = "YOUR_APP_ID";

        /// <summary>
        /// 若要使用接口服务，必填，由技术部统一分配和维护
        /// </summary>
        internal const string APP_SECRET = "YOUR_APP_SECRET";

        /// <summary>
        /// 接口服务端公钥(server_公钥)，没有加密，不需用客户端私钥解密，但需要用客户端公钥去验签
        /// </summary>
        internal const string SERVER_PUBLIC_KEY = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAtcALpDlUJQmfkZOEyHneJL1RanZHbERgNBhL9kZHiJyKEtMD8ymm5yVNgrx8rzfPEmpHLxNfSsGm8qJ45XaiGxdbMmrWNq0RsyBheldTXO9ys8wZEzilf4UZv07dkZcPHCsEqQB/ftD8mhZrVc1gANjlLNT/tuHBRX7RK9oIBkqVAuHmRvxHJVpLTMr9lxHBMl4eQKrZYk2On6gglwFZy4VXjNW73PKQ8zqq6XY064MDnWZIODfDGwJRcIC/K0ClSOBcFlO6gzGvwJa1RWyF1iHkAtp2qR8U7SBgwoKE+FMZkefWb+92W83Q4mLKDIr7wE8yIKbrDgqdmHkTDAn22QIDAQAB";
        /// <summary>
        /// 客户端公钥(client_公钥)
        /// </summary>
        internal const string CLIENT_PUBLIC_KEY = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA0gV3cjcFPs+AdSiI/nMYDpE/3bNM/x29Seh1YxxMkjpCXoSSdjmTQTeRhlB7aKb0vZfpoEF20Og01j6laBjmbrCFQ+cLOOszhcIbUXQReLsF0EenfH4yTqWpZea225qOpuODlzVodYVpPB8+L13P4ib+CKxUhb5Z/0GjuTElykxZSjFkQBnBhnHo0FA4I+Rra4BDXGaQ5i6g1WiC+KI7oroCV86HJP38gVrj4R86Q2TsS9aJCfBY9o7srhh1+hKn6jETbiz9BFCaD0DZEKyqkG0cshjBzdmyVZLaIdabkdw4E3d1smDm96xSEptswruJH1EEk1awfxhdONBkriXn4wIDAQAB";
        /// <summary>
        /// 客户端私钥(client_私钥)
        /// </summary>
        internal const string CLIENT_PRIVATE_KEY = "YOUR_CLIENT_PRIVATE_KEY";
 
        /// <summary>
        /// Copied into AesKey and AesIV; ApiRequestProvider uses this pair both to encrypt request
        /// Content and to decrypt encrypted response Data, so both ends must use the same pair.
        /// </summary>
        internal const string AES_KEY_128 = "YOUR_AES_KEY";
        internal const string AES_IV_128 = "";

        /// <summary>
        /// 核心（核心授权码功能）服务器地址
        /// </summary>
        internal const string CORE_SERVER_HOSTURL = "http://license-core.example/";

        /// <summary>
        /// Only DefaultApiConfigTest reads the test host.
        /// </summary>
        internal const string CORE_SERVER_HOSTURL_TEST = "http://test.license-core.example/";

        /// <summary>
        /// Returns a new configuration pointed at the test host on every get.
        /// </summary>
        public static APIConfiguration DefaultApiConfigTest
        {
            get
            {
                return new APIConfiguration()
                {
                    HostUrl = CORE_SERVER_HOSTURL_TEST,
                    PrivateKey_Client = CLIENT_PRIVATE_KEY,
                    PublicKey_Client = CLIENT_PUBLIC_KEY,
                    PublicKey_Server = SERVER_PUBLIC_KEY,
                    AppID = APP_ID,
                    AppSecret = APP_SECRET,
                    AesIV = AES_IV_128,
                    AesKey = AES_KEY_128
                };
            }
        }

        /// <summary>
        /// Uses the same keys and credentials as DefaultApiConfigTest, but with the core host as
        /// HostUrl.
        /// </summary>
        public static APIConfiguration DefaultApiConfig
        {
            get
            {
                return new APIConfiguration()
                {
                    HostUrl = CORE_SERVER_HOSTURL,
                    PrivateKey_Client = CLIENT_PRIVATE_KEY,
                    PublicKey_Client = CLIENT_PUBLIC_KEY,
                    PublicKey_Server = SERVER_PUBLIC_KEY,
                    AppID = APP_ID,
                    AppSecret = APP_SECRET,
                    AesIV = AES_IV_128,
                    AesKey = AES_KEY_128
                };
            }
        }
    }
}
