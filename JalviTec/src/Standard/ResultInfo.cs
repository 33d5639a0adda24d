/*
 * Result objects carry a string Code of "SUCCESS", "FAILURE" or "ERROR" plus a message, and
 * ResultInfoData adds an untyped Data payload. Extension methods set the code and message in place
 * and return the same instance for chaining, test the code, or wrap a message string in a new
 * ResultInfo.
 */
using System;

namespace JalviTec.Standard
{
    /// <summary>
    /// 成功：SUCCESS
    /// 失败：FAILURE
    /// 异常：ERROR
    /// </summary>
    [Serializable]
    public class ResultInfo : IResultInfo
    {
        /// <summary>
        /// A freshly constructed result reports success until a code is set.
        /// </summary>
        public string Code { get; set; } = "SUCCESS";
        public string Msg { get; set; } = string.Empty;

        public ResultInfo()
        { }

        public ResultInfo(string code, string msg)
        {
            Code = code;
            Msg = msg;
        }
    }
    /// <summary>
    /// 成功：SUCCESS
    /// 失败：FAILURE
    /// 异常：ERROR
    /// </summary>
    [Serializable]
    public class ResultInfoData : ResultInfo, IResultData
    {
        public ResultInfoData() { }
        public ResultInfoData(string code, string msg) : base(code, msg)
        { }
        public object Data { get; set; }
    }



    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class ResultInfoExtension
    {


        /// <summary>
        /// The generic T keeps the caller's concrete type, so a ResultInfoData stays one after
        /// chaining; msg defaults to empty, which clears any earlier message.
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
        /// Comparisons are exact and case-sensitive, so a code such as "success" or "OK" makes all
        /// three checks false.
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

    public static class ResultInfoExtenstions
    {
        /// <summary>
        /// 转换成成功的结果
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static ResultInfo ToResultSuccess(this string msg)
        {
            return msg.ToResult("SUCCESS");
        }
        /// <summary>
        /// 转换成失败的结果
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static ResultInfo ToResultError(this string msg)
        {
            // This produces "ERROR", not "FAILURE", so IsFailure is false for its result.
            return msg.ToResult("ERROR");
        }
        /// <summary>
        /// 转换成结果
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static ResultInfo ToResult(this string msg, string code = "SUCCESS")
        {
            return new ResultInfo(code, msg);
        }
    }
}
