/*
 * Logger settings as read-write properties; Configuration is read-only and looks up strings by
 * key.
 */
using Syvetix.Configuration;

namespace Syvetix.Abstractions.Logging {
    public interface ILoggerConfiguration {
        string LoggerName { get; set; }
        bool EnableDebugLog { get; set; }
        bool EnableLocalLog { get; set; }
        string LocalLogPath { get; set; }
        bool UseAsyncWrapper { get; set; }
        string DebugLayout { get; set; }
        IGSConfiguration Configuration { get; }
    }
}
