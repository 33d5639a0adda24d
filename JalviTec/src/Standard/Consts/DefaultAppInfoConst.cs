/*
 * Collects default application credentials, an AES key and IV, and RSA key strings as compile-time
 * constants, and exposes them together through Args. Args is an expression-bodied property that
 * creates a new AppInfoModel on every read. Each caller therefore gets its own object, and
 * changing it does not reach the constants or other callers.
 */
using JalviTec.Standard.Models;

namespace JalviTec.Standard.Consts
{
    public static class DefaultAppInfoConst
    {
        public const string APP_ID = "YOUR_APP_ID";

        public const string APP_KEY = "YOUR_APP_KEY";

        public const string SERVER_PUBLIC_KEY = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAsy3Nj4qCsJNafLQh2UMRoQ4o+BYmwyetkn2VM2utK8P30LEDIT3Z1MVTVaPrjsyV34OxWimi3j/GRqnwzLXhZ6bn/eyhLD6EJFfUv6raeKA/m2tCOVnFJscf61JsJfRKKRHNELPOr2zhk1TpcVqXN7ZuGd+as4SVmbCKUWvlApza9Yi+9DBw3pWaXN9qNWVSu6Ztawb2wa+IBuKsbC5dnJijqUGIvM2JK3UTByeQX8dyAHZL6I2cg+5vEPHzS5zgjK0Bhuh9eFIPffp0iEgA+BGH3aYaSZnGKe8GhTEY3OpS9RZchnJG1AXN81ll4CL70urx/YdNKTDQRnLi5e6ELQIDAQAB";
        public const string CLIENT_PUBLIC_KEY = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA0gV3cjcFPs+AdSiI/nMYDpE/3bNM/x29Seh1YxxMkjpCXoSSdjmTQTeRhlB7aKb0vZfpoEF20Og01j6laBjmbrCFQ+cLOOszhcIbUXQReLsF0EenfH4yTqWpZea225qOpuODlzVodYVpPB8+L13P4ib+CKxUhb5Z/0GjuTElykxZSjFkQBnBhnHo0FA4I+Rra4BDXGaQ5i6g1WiC+KI7oroCV86HJP38gVrj4R86Q2TsS9aJCfBY9o7srhh1+hKn6jETbiz9BFCaD0DZEKyqkG0cshjBzdmyVZLaIdabkdw4E3d1smDm96xSEptswruJH1EEk1awfxhdONBkriXn4wIDAQAB";
        public const string CLIENT_PRIVATE_KEY = "YOUR_CLIENT_PRIVATE_KEY";
        /// <summary>
        /// AES_KEY_128 and AES_IV_128 are sixteen characters each, the length a 128-bit AES key and
        /// IV need when each character encodes to one byte.
        /// </summary>
        public const string AES_KEY_128 = "YOUR_AES_KEY_16B";
        public const string AES_IV_128 = "YOUR_AES_IV_16BY";

        public static AppInfoModel Args => new AppInfoModel()
        {
            AppID = APP_ID,
            Aesiv = AES_IV_128,
            Aeskey = AES_KEY_128,
            AppSecret = APP_KEY,
            ClientPrivateKey = CLIENT_PRIVATE_KEY,
            ClientPublicKey = CLIENT_PUBLIC_KEY,
            ServerPrivateKey = SERVER_PUBLIC_KEY,
            ServerPublicKey = SERVER_PUBLIC_KEY
        };
    }
}
