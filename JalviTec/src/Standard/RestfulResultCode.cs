/*
 * String status codes for RESTful results: error, success, exception and failure.
 */
namespace JalviTec.Standard
{
    public static class RestfulResultCode
    {
        public const string ERROR = "ERROR";
        public const string SUCCESS = "SUCCESS";
        public const string EXCEPTION = "EXP";
        public const string FAILURE = "FAILURE";
    }
}
