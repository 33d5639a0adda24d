/*
 * Appends each log entry as one line to a single file and drops entries below the configured
 * minimum level. The sync and async method for each level both go through Write or WriteAsync,
 * which share one SemaphoreSlim so that appends from this instance run one at a time.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace JalviTec.Standard.Logs;

/// <summary>
/// 文件日志：每条一行(时间、级别、消息、异常)，追加到 FilePath/FileName
/// </summary>
public class FileLogger : ILogger
{
    /// <summary>
    /// A lock statement cannot contain an await, so one semaphore with a single slot guards both
    /// the blocking path and the awaited path.
    /// </summary>
    private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);

    public FileLogger(ILogConfiguration configuration)
    {
        Configuration = configuration;
    }

    public ILogConfiguration Configuration { get; }

    public void Debug(string message) => Write(LogLevel.Debug, message, null);
    public Task DebugAsync(string message) => WriteAsync(LogLevel.Debug, message, null);
    public void Info(string message) => Write(LogLevel.Info, message, null);
    public Task InfoAsync(string message) => WriteAsync(LogLevel.Info, message, null);
    public void Warning(string message) => Write(LogLevel.Warning, message, null);
    public Task WarningAsync(string message) => WriteAsync(LogLevel.Warning, message, null);
    public void Error(string message, Exception exception = null) => Write(LogLevel.Error, message, exception);
    public Task ErrorAsync(string message, Exception exception = null) => WriteAsync(LogLevel.Error, message, exception);
    public void Fatal(string message, Exception exception = null) => Write(LogLevel.Fatal, message, exception);
    public Task FatalAsync(string message, Exception exception = null) => WriteAsync(LogLevel.Fatal, message, exception);

    private void Write(LogLevel level, string message, Exception exception)
    {
        // Levels compare as ordered enum values: with MinimumLevel Warning, Debug and Info return
        // here before the lock is taken.
        if (level < Configuration.MinimumLevel) return;
        _lock.Wait();
        try
        {
            File.AppendAllText(Prepare(), Line(level, message, exception));
        }
        finally
        {
            _lock.Release();
        }
    }

    private async Task WriteAsync(LogLevel level, string message, Exception exception)
    {
        if (level < Configuration.MinimumLevel) return;
        await _lock.WaitAsync();
        try
        {
            await File.AppendAllTextAsync(Prepare(), Line(level, message, exception));
        }
        finally
        {
            _lock.Release();
        }
    }

    private string Prepare()
    {
        // Runs on every write, so a removed folder is made again.
        Directory.CreateDirectory(Configuration.FilePath);
        return Path.Combine(Configuration.FilePath, Configuration.FileName);
    }

    private static string Line(LogLevel level, string message, Exception exception)
    {
        var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}";
        // Line breaks in the exception text, stack trace included, become spaces so that each
        // entry stays on one line.
        return (exception == null ? line : line + " " + exception.ToString().ReplaceLineEndings(" ")) + Environment.NewLine;
    }

    public void Dispose()
    {
        // After this, writes at or above the minimum level throw ObjectDisposedException from the
        // semaphore.
        _lock.Dispose();
    }
}
