/*
 * Lazy creates the logger once, thread-safely, on the first read of Instance; later reads share
 * it.
 */
using System;

namespace JalviTec.Standard.Logs;

/// <summary>
/// 日志工厂：进程内唯一的日志，首次使用时按默认配置创建
/// </summary>
public static class LogFactory
{
    private static readonly Lazy<ILogger> _instance = new Lazy<ILogger>(() => new FileLogger(new LogConfiguration()));

    public static ILogger Instance => _instance.Value;
}
