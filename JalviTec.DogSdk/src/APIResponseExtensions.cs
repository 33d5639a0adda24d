/*
 * Classifies a response by an exact, case-sensitive comparison of its Code with SUCCESS, ERROR or
 * EXP; any other value, including null, makes all three checks return false.
 */
namespace JalviTec.DogSdk
{
    public static class APIResponseExtensions
    {
        public static bool IsSuccess(this IApiModel obj)
        {
            return obj.Code == "SUCCESS";
        }

        public static bool IsError(this IApiModel obj)
        {
            return obj.Code == "ERROR";
        }

        public static bool IsException(this IApiModel obj)
        {
            return obj.Code == "EXP";
        }

        /// <summary>
        /// The generic overloads cast to IApiModel and reuse the non-generic checks, so both paths
        /// follow one rule.
        /// </summary>
        public static bool IsSuccess<T>(this ApiModel<T> obj)
        {
            return ((IApiModel)obj).IsSuccess();
        }

        public static bool IsError<T>(this ApiModel<T> obj)
        {
            return ((IApiModel)obj).IsError();
        }

        public static bool IsException<T>(this ApiModel<T> obj)
        {
            return ((IApiModel)obj).IsException();
        }

    }
}
