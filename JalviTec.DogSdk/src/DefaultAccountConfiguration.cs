/*
 * Carries the connection and product settings for one account or instance as an
 * IAccountConfiguration; the constructor sets them once, and public setters can change them later.
 */
namespace JalviTec.DogSdk
{
    /// <summary>
    /// 账户/实例（Product）
    /// </summary>
    public class DefaultAccountConfiguration : IAccountConfiguration
    {
      
        /// <summary>
        /// appID and appSecret default to the DogConstants values, isSaas defaults to 0 and data to
        /// null; every argument is stored as given, without checks.
        /// </summary>
        public DefaultAccountConfiguration(long companyID, string masterConnectionString, string masterDBName, string accountConnectionString, string accountDBName, string productTag, string productInfo
            , string releaseDate, int isSaas = 0, string appID = DogConstants.APP_ID, string appSecret = DogConstants.APP_SECRET, object data=null)
        {
            AppID = appID;
            AppSecret = appSecret;
            MasterDBName = masterDBName;
            MasterConnectionString = masterConnectionString;
            AccountConnectionString = accountConnectionString;
            AccountDBName = accountDBName;
            CompanyID = companyID;
            IsSaas = isSaas;
            ProductTag = productTag;
            ProductInfo = productInfo;
            ReleaseDate = releaseDate;
            Data = data;
        }
        public string AppID { get; set; }

        public string AppSecret { get; set; }

        /// <summary>
        /// No constructor argument sets HostUrl, so it stays null until assigned.
        /// </summary>
        public string HostUrl { get; set; }
        /// <summary>
        /// 主数据库连接
        /// </summary>
        public string MasterConnectionString { get; set; }
        /// <summary>
        /// 主数据库名
        /// </summary>
        public string MasterDBName { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        public long CompanyID { get; set; }

        /// <summary>
        /// 是否为SaaS
        /// </summary>
        public int IsSaas { get; set; }

       
        /// <summary>
        /// ProductInfo, ReleaseDate and ProductTag are free strings kept exactly as passed;
        /// ReleaseDate is not parsed as a date here.
        /// </summary>
        public string ProductInfo { get; set; }

       
        public string ReleaseDate { get; set; }
 
        public string ProductTag { get; set; }
    
        /// <summary>
        /// 账户/实例数据库连接
        /// </summary>
        public string AccountConnectionString { get; set; }
        /// <summary>
        /// 账户/实例数据库名
        /// </summary>
        public string AccountDBName { get; set; }
        /// <summary>
        /// Untyped extra payload, null unless supplied.
        /// </summary>
        public object Data { get; set; }
    }
}
