using System;
using JalviTec.Standard.Extensions;

namespace JalviTec.DogSdk.Dtos
{
    /// <summary>
    /// Licence state returned by the service. Most dates arrive as strings; only StopExpireTime is
    /// a nullable DateTime. The defaults below (CreateUtcTime, BuyAll = 1, IsSaas = 0) stay in
    /// place when a reply omits those fields, because Newtonsoft.Json keeps initialiser values for
    /// missing members.
    /// </summary>
    public class DogResponse: APIContentDto
    {
        /// <summary>
        /// 全局唯一，集团下库统一编码，80位，并以中划线开始
        /// </summary>
        public string DogNo { get;set; }

        public string EncryptRegisterCode { get; set; }

        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        public string ExpiringTime { get; set; }

        /// <summary>
        /// 服务器有效期
        /// </summary>
        public string ServerExpiringTime { get; set; }

        /// <summary>
        /// 账号数
        /// </summary>
        public int UserCount { get; set; }

        /// <summary>
        /// 活跃数
        /// </summary>
        public int ActiveNum { get; set; }

        /// <summary>
        /// 最大账号数
        /// </summary>
        public int MaxAccountNum { get; set; }

        /// <summary>
        /// 产品标识
        /// </summary>
        public string ProductTag { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 注册标记
        /// </summary>
        public int RegFlag { get; set; }

        /// <summary>
        /// 注册时间
        /// </summary>
        public string RegTime { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// 试用天数
        /// </summary>
        public int ScanDay { get; set; }

        public string ScanCheckUtcDate { get; set; }

        /// <summary>
        /// 注册码所有软件的最大使用时间(可以远距离调整)
        /// </summary>
        public int LimitDay { get; set; }

        /// <summary>
        /// 最大使用时间
        /// </summary>
        public string SaleTime { get; set; }

        /// <summary>
        /// 创建的时间
        /// </summary>
        public string CreateUtcTime { get; set; } = DateTimeExtensions.FormatMillisecond(DateTime.UtcNow);

        /// <summary>
        /// 是否买断
        /// </summary>
        public int BuyAll { get; set; } = 1;

        public string UseDate { get; set; }

        /// <summary>
        /// 0-正常 1-限制登录 2-不予登录
        /// </summary>
        public int IsStop { get; set; }

        /// <summary>
        /// 限制截止时间
        /// </summary>
        public DateTime? StopExpireTime { get; set; }

        /// <summary>
        /// 暂停理由
        /// </summary>

        public string StopReason { get; set; }

        /// <summary>
        /// 0试用,1正式,2内部
        /// </summary>

        public int LicenseType { get; set; }

        /// <summary>
        /// 是否SAAS版本
        /// </summary>
        public int IsSaas { get; set; } = 0;

        /// <summary>
        /// Limit uses the same 0/1/2 codes as IsStop, but as a string, so callers must parse it
        /// before comparing.
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// 限制对象 0-正常 1-限制登录 2-不予登录
        /// </summary>
        public string Limit { get; set; }

        /// <summary>
        /// Newtonsoft.Json needs this parameterless constructor to create the object before filling
        /// it. The initialisers run here, so each instance stamps CreateUtcTime with its own
        /// creation moment in UTC.
        /// </summary>
        public DogResponse()
        {
        }
    }
}
