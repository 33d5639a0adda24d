namespace JalviTec.DogSdk.Dtos
{
    /// <summary>
    /// IsSaas is an int flag, 0 or 1, not a bool. An unset instance carries 0 in every int field.
    /// </summary>
    public class ActiveDto : DogDto
    {
        /// <summary>
        /// 是否为SaaS:0非SaaS，1SaaS
        /// </summary>
        public int IsSaas { get; set; }
        /// <summary>
        /// 主数据库ID
        /// </summary>
        public string DBGuid { get; set; }

        /// <summary>
        /// 2.0器具ID
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// 授权备注信息
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 授权活跃用户数
        /// </summary>
        public int ActiveNum { get; set; }
        /// <summary>
        /// 授权账［机构］支持授权账号数
        /// </summary>
        public int AccountNum { get; set; }
    }
}
