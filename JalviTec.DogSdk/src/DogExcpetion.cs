/*
 * Exception that carries a business Code and Msg alongside the standard Message; Code stays ERROR
 * unless a constructor receives an explicit code.
 */
using System.Runtime.Serialization;
using JalviTec.Standard;

namespace JalviTec.DogSdk
{
    public class DogExcpetion : Exception , IResultInfo
    {
        public const string ERROR = "ERROR";

        public string Code { get; set; } = ERROR;
        public string Msg { get; set; } = "";


        public DogExcpetion() { }

        public DogExcpetion(string message) : base(message)
        {
            this.Code = DogExcpetion.ERROR;
            this.Msg=message;
        }

        protected DogExcpetion(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        /// <summary>
        /// Keeps the default ERROR code and copies the message into Msg.
        /// </summary>
        public DogExcpetion(string message, Exception innerException) : base(message, innerException)
        {
            this.Msg= message;
        }

        /// <summary>
        /// Message joins both parts, so code E1 with message bad gives E1:bad, while Code and Msg
        /// keep them separate.
        /// </summary>
        public DogExcpetion(string errorCode, string errorMsg, Exception innerException)
            : base(errorCode + ":" + errorMsg, innerException)
        {
            this.Code = errorCode;
            this.Msg = errorMsg;
        }


        public DogExcpetion(string errorCode, string errorMsg)
            : base(errorCode + ":" + errorMsg)
        {
            Code = errorCode;
            Msg = errorMsg;
        }
    }
}
