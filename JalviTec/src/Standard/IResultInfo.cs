namespace JalviTec.Standard
{
    /// <summary>
    /// 统一的结果信息
    /// </summary>
    public interface IResultInfo
    {
        /// <summary>
        /// 响应状态码
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///响应信息
        /// </summary>
        string Msg { get; set; }
    }
}
