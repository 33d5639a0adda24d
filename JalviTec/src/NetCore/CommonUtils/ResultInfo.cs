/*
 * Defines a result made of a string code and a message, defaulting to the SUCCESS code with an
 * empty message, plus extension methods that set or test that code. The To methods overwrite both
 * Code and Msg on the given object and return it so calls can be chained, and the Is methods
 * compare Code with one of three fixed strings.
 */
using System;

namespace JalviTec.NetCore.CommonUtils
{
    /// <summary>
    /// 返回结果
    /// </summary>
    [Serializable]
    public class ResultInfo : IResultInfo
    {
        /// <summary>
        /// 返回编码
        /// </summary>
        public string Code { get; set; } = "SUCCESS";
        /// <summary>
        /// 返回内容
        /// </summary>
        public string Msg { get; set; } = "";

        public ResultInfo()
        {

        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="code"></param>
        /// <param name="msg"></param>
        public ResultInfo(string code, string msg)
        {
            Code = code;
            Msg = msg;
        }
    }

    /// <summary>
    /// 返回结果包含数据
    /// </summary>
    public interface IResultData : IResultInfo
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        object Data { get; set; }
    }

    /// <summary>
    /// 返回结果接口
    /// </summary>
    public interface IResultInfo
    {
        /// <summary>
        /// 返回编码
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// 返回内容
        /// </summary>
        string Msg { get; set; }
    }

    /// <summary>
    /// 返回结果扩展
    /// </summary>
    public static class ResultInfoExtension
    {
        /// <summary>
        /// Changes the instance and returns it; if T is a struct, the change lands on the copy that
        /// is returned, not on the caller's variable.
        /// </summary>
        public static T ToError<T>(this T result, string msg = "") where T : IResultInfo
        {
            result.Code = "ERROR";
            result.Msg = msg;
            return result;
        }

        public static T ToSuccess<T>(this T result, string msg = "") where T : IResultInfo
        {
            result.Code = "SUCCESS";
            result.Msg = msg;
            return result;
        }

        public static T ToFAILURE<T>(this T result, string msg = "") where T : IResultInfo
        {
            result.Code = "FAILURE";
            result.Msg = msg;
            return result;
        }

        /// <summary>
        /// The match is ordinal and case-sensitive, so a code such as "success", any other string
        /// or null makes all three checks false.
        /// </summary>
        public static bool IsSuccess(this IResultInfo result)
        {
            return result.Code == "SUCCESS";
        }

        public static bool IsFailure(this IResultInfo result)
        {
            return result.Code == "FAILURE";
        }

        public static bool IsError(this IResultInfo result)
        {
            return result.Code == "ERROR";
        }
    }
}
