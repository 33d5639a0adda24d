namespace JalviTec.NetCore.CommonUtils
{
    [System.Serializable]
    public class ResultInfoData:ResultInfo, IResultData
    {
        /// <summary>
        /// Leaves Data null and runs the base class's parameterless constructor.
        /// </summary>
        public ResultInfoData()
        {

        }
        public ResultInfoData(string code, string msg) : base(code, msg)
        {
        }
        /// <summary>
        /// Untyped payload, null until set; readers must cast it to the expected type.
        /// </summary>
        public object Data { get; set; }
    }
}
