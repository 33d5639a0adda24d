/*
 * Names the RSA signature variants; ApiRequestModel passes RSA2 by name to SignUtils.
 */
namespace JalviTec.Standard.Encrypt
{
    public enum RSAType
    {
        RSA,
        RSA2
    }
}
