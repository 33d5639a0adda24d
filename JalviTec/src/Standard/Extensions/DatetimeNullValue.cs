namespace JalviTec.Standard.Extensions
{
    /// <summary>
    /// 处理空值时间的分类
    /// </summary>
    public enum DatetimeNullValue
    {
        /// <summary>
        /// 为空返回最小值
        /// </summary>
        MinValue,

        /// <summary>
        /// 为空返回最大值
        /// </summary>
        MaxValue,

        /// <summary>
        /// 为空返回当前时间
        /// </summary>
        Now
    }
}
