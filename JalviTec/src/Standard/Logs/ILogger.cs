using System;
using System.Threading.Tasks;

namespace JalviTec.Standard.Logs;

/// <summary>
/// 日志接口
/// </summary>
public interface ILogger : IDisposable
{
    /// <summary>
    /// 日志配置
    /// </summary>
    ILogConfiguration Configuration { get; }

    /// <summary>
    /// 记录调试日志
    /// </summary>
    void Debug(string message);

    /// <summary>
    /// 异步记录调试日志
    /// </summary>
    Task DebugAsync(string message);

    /// <summary>
    /// 记录信息日志
    /// </summary>
    void Info(string message);

    /// <summary>
    /// 异步记录信息日志
    /// </summary>
    Task InfoAsync(string message);

    /// <summary>
    /// 记录警告日志
    /// </summary>
    void Warning(string message);

    /// <summary>
    /// 异步记录警告日志
    /// </summary>
    Task WarningAsync(string message);

    /// <summary>
    /// 记录错误日志
    /// </summary>
    void Error(string message, Exception exception = null);

    /// <summary>
    /// 异步记录错误日志
    /// </summary>
    Task ErrorAsync(string message, Exception exception = null);

    /// <summary>
    /// 记录致命错误日志
    /// </summary>
    void Fatal(string message, Exception exception = null);

    /// <summary>
    /// 异步记录致命错误日志
    /// </summary>
    Task FatalAsync(string message, Exception exception = null);
}
