namespace JalviTec.Standard.Logs;

/// <summary>
/// 日志配置接口
/// 符合JSON序列化要求：支持从JSON文件反序列化
/// </summary>
public interface ILogConfiguration
{
    /// <summary>
    /// 日志文件存储路径
    /// </summary>
    string FilePath { get; set; }

    /// <summary>
    /// 日志文件名
    /// </summary>
    string FileName { get; set; }

    /// <summary>
    /// 最低日志级别
    /// </summary>
    LogLevel MinimumLevel { get; set; }
}
