using System;

namespace JalviTec.DogSdk
{
    /// <summary>
    /// ApiRequest
    /// </summary>
    public class APIRequest
    {
        /// <summary>
        /// 接口的版本号
        /// </summary>
        public string Version { get; set; } = SDKVersion.Max;

        /// <summary>
        /// 请求时间戳，格式“yyyy-MM-dd HH:mm:ss”，精度秒
        /// </summary>
        public string Timestamp { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// 数据的传输格式
        /// </summary>
        public string Format { get; set; } = "json";

        /// <summary>
        /// 请求使用的编码格式(utf-8,gbk,gb2312等)
        /// </summary>
        public string Charset { get; set; } = "utf-8";

        /// <summary>
        /// 数据摘要（签名）算法类型，目前支持RSA、MD5
        /// </summary>
        public string SignType { get; set; } = "MD5";

        /// <summary>
        /// 数据加密算法类型
        /// </summary>
        public string EncryType { get; set; } = "AES";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="appsecret"></param>
        public APIRequest(string appid, string appsecret)
        {
            // Only the credentials are set here. Sign and Content stay null until the caller
            // assigns them.
            AppID = appid;
            AppSecret = appsecret;
        }

        /// <summary>
        /// AppID and AppSecret stay null. Every instance gets Version from SDKVersion.Max, a
        /// Timestamp from local time at construction, SignType MD5 and IsEncry true.
        /// </summary>
        public APIRequest()
        {

        }

        /// <summary>
        /// 授权的appid
        /// </summary>
        public string AppID { get; set; }

        /// <summary>
        /// 授权的appsecret
        /// </summary>
        public string AppSecret { get; set; }

        /// <summary>
        /// 请求签名
        /// </summary>
        public string Sign { get; set; }

        /// <summary>
        /// 请求数据的内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 是否加密,默认true
        /// </summary>
        public bool IsEncry { get; set; } = true;
    }
}
