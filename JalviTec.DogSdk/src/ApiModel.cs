using System;

namespace JalviTec.DogSdk
{
    /// <summary>
    /// API请求返回结果
    /// </summary>
    [Serializable]
    public class ApiModel : IApiModel
    {
        /// <summary>
        /// 返回业务代码
        /// </summary>
        /// <remarks>
        /// <para>SUCCESS,成功</para>
        /// <para>ERROR,错误</para>
        /// <para>EXP,异常</para>
        /// </remarks>
        public string Code { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// data 可能是原始字符串，可能是加密字符串
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// extras
        /// </summary>
        public Object Extras { get; set; }
        /// <summary>
        /// data 是否加密
        /// </summary>
        public bool IsEncry { get; set; }
        /// <summary>
        /// 返回的HTTPCode
        /// </summary>
        public int? HttpStatus { get; set; }

        /// <summary>
        /// 接口的版本号
        /// </summary>
        public string Version { get; set; }


        /// <summary>
        /// Unlike APIRequest, the default Timestamp here is DateTime.Now.Ticks as a decimal string,
        /// not a formatted time. IsEncry defaults to false rather than true. Both defaults are set
        /// per instance when it is constructed, so a deserialized value replaces them.
        /// </summary>
        public string Sign { get; set; }


        /// <summary>
        /// 时间戳(Ticks)
        /// </summary>
        public string Timestamp { get; set; } = DateTime.Now.Ticks.ToString();


        /// <summary>
        /// 数据加密算法类型
        /// </summary>
        public string EncryType { get; set; } = "AES";
    }

    /// <summary>
    /// API请求返回结果
    /// </summary>
    [Serializable]
    public class ApiModel<T> : ApiModel, IApiModel<T>
    {
        /// <summary>
        /// 请求资源的内容,实体内容
        /// </summary>
        public T Content { get; set; }
    }
}
