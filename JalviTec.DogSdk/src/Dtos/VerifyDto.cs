/*
 * Verification payload that adds an encrypted registration code, a SaaS flag, DBGuid and UUID to
 * DogDto.
 */
namespace JalviTec.DogSdk.Dtos
{
    public class VerifyDto : DogDto
    {
        public string EncryptRegisterCode { get; set; }

        public int IsSaas { get; set; }

        public string DBGuid { get; set; }

        public string UUID { get; set; }

        public VerifyDto()
        {
        }
    }
}
