/*
 * Contract for a product's context: master and account database connection entities and names,
 * YunCID and YunServerID, company ID, SaaS flag, and product info and tag.
 */
using JalviTec.Standard.Connections;

namespace JalviTec.DogSdk
{
    public interface IProductInfo
    {
        ConnectionEntity MasterDBEntity { get; set; }
        ConnectionEntity AccountDBEntity { get; set; }

        string MasterDBName { get; set; }
        string AccountDBName { get; set; }

        string YunCID { get; set; }
        string YunServerID { get; set; }

        /// <summary>
        /// Long, the same type as IAccountConfiguration.CompanyID.
        /// </summary>
        long CompanyID { get; set; }

        /// <summary>
        /// 是否SAAS产品
        /// </summary>
        int IsSaas { get; set; } 

        string ProductInfo { get; set; }
        string ProductTag { get; set; }
    }
}
