/*
 * Exception carrying an integer Code that defaults to -1 and a Msg equal to the message; Code_Str
 * stays "ERROR" unless it is set afterwards.
 */
using System;

namespace JalviTec.Standard.Exceptions
{
    public class CommonException : Exception
    {
        public string Msg { get; set; }
        public int Code { get; set; } = -1;
        public string Code_Str { get; set; } = "ERROR";
        public CommonException(string message) : base(message)
        {
            Msg = message;
        }

        public CommonException(int code, string message) : base(message)
        {
            Code = code;
            Msg = message;
        }

    }
}
