/*
 * Result code strings; Error equals the code ConnectionUtils gives its MessageException errors.
 */
namespace JalviTec.Standard.Models
{
    public static class RestfulResultCode
    {
        public const string Error = "ERROR";

        public const string SUCCESS = "SUCCESS";

        public const string Exception = "EXP";
    }
}
