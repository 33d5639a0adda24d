/*
 * Guard helpers throw a MessageException with a string code and a formatted message when a
 * condition holds. MessageException keeps the code, and a copy of the message in Msg.
 */
using System;

namespace JalviTec.Standard.Exceptions
{
    /// <summary>
    /// 业务异常类
    /// </summary>
    public static class Ex
    {
        /// <summary>
        /// 当传入的条件为真时，抛出MessageException异常
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public static void Throw(bool condition, string code, string message, params string[] args)
        {
            if (condition)
            {
                // string.Format runs only when the condition is true, so the arguments are not
                // formatted when the check passes.
                throw new MessageException(code, string.Format(message, args));
            }
        }

        public static void Throw(bool condition, string message, params string[] args)
        {
            if (condition)
            {
                // Without a code argument the exception carries "ERROR".
                throw new MessageException("ERROR", string.Format(message, args));
            }
        }

    }
    public class MessageException : Exception
    {
        public string Msg { get; set; }
        public string Code { get; set; } = "ERROR";
        public MessageException(string code, string message) : base(message)
        {
            Code = code;
            Msg = message;
        }

    }
}
