using System;

namespace JalviTec.DogSdk
{
    /// <summary>
    /// 注册时的实体
    /// </summary>
    public interface IAccountConfiguration
    {
        /// <summary>
        /// 主数据库链接字符串
        /// </summary>
        string MasterConnectionString { get; set; }

        /// <summary>
        /// 账套的连接字符串
        /// </summary>
        string AccountConnectionString { get; set; }
        /// <summary>
        /// 主数据库名称
        /// </summary>
        string MasterDBName { get; set; }
        /// <summary>
        /// 账套的数据库名称
        /// </summary>
        string AccountDBName { get; set; }

        long CompanyID { get; set; }

        /// <summary>
        /// 是否SAAS产品
        /// </summary>
        int IsSaas { get; set; }

        /// <summary>
        /// 产品信息
        /// </summary>
        string ProductInfo { get; set; }
        /// <summary>
        /// 产品标识
        /// </summary>
        string ProductTag { get; set; }
        /// <summary>
        /// 发布日期 yyyyMMdd
        /// </summary>
        string ReleaseDate { get; set; }

        /// <summary>
        /// 扩展用途 如：云部分接入方使用
        /// </summary>
        object Data { get; set; }
    }

    /// <summary>
    /// Envelope around each service call. Data carries the business payload as a string, so when
    /// IsEncry is true it holds encrypted text of the kind named by EncryType. Sign and Timestamp
    /// travel alongside the payload rather than inside it.
    /// </summary>
    public interface IApiModel
    {
        /// <summary>
        /// 返回码
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// HTTP状态码
        /// </summary>
        int? HttpStatus { get; set; }

        /// <summary>
        /// 返回消息
        /// </summary>
        string Msg { get; set; }

        /// <summary>
        /// 业务数据
        /// </summary>
        string Data { get; set; }

        /// <summary>
        /// 额外数据
        /// </summary>
        object Extras { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        string Timestamp { get; set; }

        /// <summary>
        /// 是否加密
        /// </summary>
        bool IsEncry { get; set; }

        /// <summary>
        /// 加密类型
        /// </summary>
        string EncryType { get; set; }

        /// <summary>
        /// 版本号,默认V1
        /// </summary>
        string Version { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        string Sign { get; set; }
    }

    /// <summary>
    /// Typed variant that adds Content, the business object, next to the raw Data string. Both can
    /// be present on the same instance.
    /// </summary>
    public interface IApiModel<T> : IApiModel
    {
        /// <summary>
        /// 业务对象
        /// </summary>
        T Content { get; set; }
    }
}
