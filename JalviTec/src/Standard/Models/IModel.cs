namespace JalviTec.Standard.Models
{
    /// <summary>
    /// 模型标记接口
    /// </summary>
    public interface IModel
    {
    }
}
