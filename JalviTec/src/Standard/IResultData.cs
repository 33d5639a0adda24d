namespace JalviTec.Standard
{
    /// <summary>
    /// 结果对象 包含Data数据
    /// </summary>
    public interface IResultData : IResultInfo
    {
        /// <summary>
        ///响应结果的数据
        /// </summary>
        object Data { get; set; }
    }
}
