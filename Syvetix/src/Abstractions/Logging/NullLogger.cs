using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Configuration;

namespace Syvetix.Abstractions.Logging
{
    /// <summary>
    /// A logger that discards all log entries.
    /// </summary>
    public class NullLogger : ILogger
    {
        /// <summary>
        /// Creates a dummy logger configuration.
        /// </summary>
        private NullLogger()
        {
            // The configuration is never null, so the builder's missing-configuration branch does
            // not run for this logger.
            Configuration = new EmptyLoggerConfiguration();
        }

        /// <summary>
        /// A static instance of the null logger.
        /// </summary>
        public static NullLogger Instance { get; } = new NullLogger();

        /// <summary>
        /// The configuration for this logger.
        /// </summary>
        public ILoggerConfiguration Configuration { get; }

        /// <summary>
        /// Discards a log entry.
        /// </summary>
        /// <param name="entry">The log entry.</param>
        public void Log(LogEntry entry)
        {
        }

        /// <summary>
        /// An empty logger configuration.
        /// </summary>
        private class EmptyLoggerConfiguration : ILoggerConfiguration
        {
            /// <summary>
            /// The name of the local log file.
            /// </summary>
            public string LocalLogPath { get; set; }

            /// <summary>
            /// The name of the logger.
            /// </summary>
            public string LoggerName { get; set; } = "NullLogger";

            /// <summary>
            /// <see langword="true" /> to write log entries to the debugger console; otherwise, <see langword="false" />.
            /// </summary>
            public bool EnableDebugLog { get; set; } = true;

            /// <summary>
            /// <see langword="true" /> to write log entries to the local log; otherwise, <see langword="false" />.
            /// </summary>
            public bool EnableLocalLog { get; set; } = true;

            /// <summary>
            /// The layout string for the debugger log.
            /// </summary>
            public string DebugLayout { get; set; }

            /// <summary>
            /// <see langword="true" /> to use an asynchronous wrapper for the logger.
            /// </summary>
            public bool UseAsyncWrapper { get; set; } = true;

            /// <summary>
            /// The Syvetix configuration.
            /// </summary>
            public IGSConfiguration Configuration { get; } = new GSConfiguration();
        }
    }
}
