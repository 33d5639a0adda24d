/*
 * Carries one application's access credentials: an id and a secret, an AES key and IV, and public
 * and private keys for both the client side and the server side.
 */
namespace JalviTec.Standard.Models
{
    /// <summary>
    /// 应用接入信息
    /// </summary>
    public class AppInfoModel
    {
        public string AppID { get; set; }
        public string AppSecret { get; set; }
        public string Aeskey { get; set; }
        public string Aesiv { get; set; }
        public string ClientPublicKey { get; set; }
        public string ClientPrivateKey { get; set; }
        public string ServerPublicKey { get; set; }
        public string ServerPrivateKey { get; set; }
    }
}
