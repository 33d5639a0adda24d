/*
 * Exception with an integer ErrorCode and a separate ErrorMsg; Message returns ErrorMsg instead of
 * the base text whenever ErrorMsg is not blank.
 */
using System;

namespace JalviTec.DogSdk
{
    public class DogSdkException : Exception
    {
        protected int errorCode;
        protected string errorMsg;

        /// <summary>
        /// For example, code 404 with message missing gives a base message of 404:missing, but
        /// Message returns just missing.
        /// </summary>
        public override string Message
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(errorMsg))
                {
                    return errorMsg;
                }
                return base.Message;
            }
        }

        public DogSdkException() { }

        /// <summary>
        /// ErrorMsg stays null here, so Message falls back to the base text and ErrorCode is -1;
        /// the parameterless constructor leaves ErrorCode at 0.
        /// </summary>
        public DogSdkException(string message) : base(message)
        {
            errorCode = -1;

        }

        protected DogSdkException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        { }

        public DogSdkException(string message, Exception innerException) : base(message, innerException)
        {
            errorCode = -1;
            errorMsg = message;
        }

        /// <summary>
        /// innerException must not be null, because its Message is read for both the base text and
        /// ErrorMsg.
        /// </summary>
        public DogSdkException(int errorCode, Exception innerException) : base(errorCode.ToString() + ":" + innerException.Message, innerException)
        {
            this.errorCode = errorCode;
            this.errorMsg = innerException.Message;
        }

        public DogSdkException(int errorCode, string msg, Exception innerException) : base(errorCode.ToString() + ":" + msg, innerException)
        {
            this.errorCode = errorCode;
            this.errorMsg = msg;
        }

        public DogSdkException(int errorCode, string errorMsg) : base(errorCode.ToString() + ":" + errorMsg)
        {
            this.errorCode = errorCode;
            this.errorMsg = errorMsg;
        }

        public int ErrorCode { get { return this.errorCode; } }

        public string ErrorMsg { get { return this.errorMsg; } }
    }
}
