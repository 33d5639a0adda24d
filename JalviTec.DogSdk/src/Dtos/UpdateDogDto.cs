/*
 * Update payload that extends DogDto with an encrypted registration code, an encrypt flag, active
 * and account counts, a SaaS flag, DBGuid and UUID.
 */
namespace JalviTec.DogSdk.Dtos
{
    public class UpdateDogDto : DogDto
    {
        /// <summary>
        /// 注册码(用于未激活时的校验)
        /// </summary>
        public string EncryptRegisterCode { get; set; }

        /// <summary>
        /// 是否需要加密(机器)
        /// </summary>
        public bool IsNeedEncrypt { get; set; }

        public int ActiveNum { get; set; }

        public int AccountNum { get; set; }

        public int IsSaas { get; set; }

        public string DBGuid { get; set; }

        public string UUID { get; set; }

        /// <summary>
        /// Leaves every property at its default: null strings, zero counts and false.
        /// </summary>
        public UpdateDogDto()
        {  
        }
    }
}
