namespace JalviTec.Standard.Logs;

/// <summary>
/// 日志级别枚举
/// 定义不同的日志级别：Debug、Info、Warning、Error、Fatal
/// </summary>
public enum LogLevel
{
    /// <summary>
    /// Declaration order gives values 0 for Debug through 4 for Fatal; keep it in ascending
    /// severity.
    /// </summary>
    Debug,
    Info,
    Warning,
    Error,
    Fatal
}
