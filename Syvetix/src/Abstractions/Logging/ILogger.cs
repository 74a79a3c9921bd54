/*
 * Minimal logger that writes a finished LogEntry and exposes its configuration.
 */
namespace Syvetix.Abstractions.Logging {
    public interface ILogger {
        ILoggerConfiguration Configuration { get; }

        void Log(LogEntry entry);
    }
}
