/*
 * Supplies what FileLogger reads on every write; any setting can be changed to move the file or
 * filter levels.
 */
using System;
using System.IO;

namespace JalviTec.Standard.Logs;

/// <summary>
/// 日志配置(默认：程序目录下的logs/jalvitec.log，最低级别Info)
/// </summary>
public class LogConfiguration : ILogConfiguration
{
    public string FilePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "logs");

    public string FileName { get; set; } = "jalvitec.log";

    public LogLevel MinimumLevel { get; set; } = LogLevel.Info;
}
