/*
 * Writes log entries through NLog, using a LogFactory built once in the constructor. Each call to
 * Log passes the entry through PreProcessEntry, AddBaseProperties and AddAdditionalContext, which
 * fill gaps and add properties. WriteToBasicLog then converts the entry to a LogEventInfo and
 * writes it. The configuration always has a JSON file target and adds a coloured console target
 * only when debug logging is on. Both targets use the same level set and may be wrapped for
 * asynchronous writing.
 */
using NLog;
using NLog.Config;
using NLog.LayoutRenderers;
using NLog.Layouts;
using NLog.Targets;
using System;
using System.Linq;
using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Configuration;
using System.IO;
using Syvetix.Online.Logging;

namespace Syvetix.Abstractions.Logging
{
    public class GSLogger : ILogger, ISingletonDependency
    {
        public GSLogger(ILoggerConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            Configuration = configuration;

            // Debug mode adds Trace and Debug to Info through Fatal, giving six levels; otherwise
            // Trace and Debug events are dropped by the rules.
            if (configuration.EnableDebugLog)
            {
                LogLevels = ProductionLogLevels.Union(DebugLogLevels).ToArray();
            }
            else
            {
                LogLevels = ProductionLogLevels;
            }

            // LogLevels must be set before this call, because BuildConfig reads it for each rule.
            var config = BuildConfig();
            LoggerFactory = new LogFactory(config);
        }

        public ILoggerConfiguration Configuration { get; }

        private LogFactory LoggerFactory { get; }

        private static NLog.LogLevel[] ProductionLogLevels { get; } = { NLog.LogLevel.Info, NLog.LogLevel.Warn, NLog.LogLevel.Error, NLog.LogLevel.Fatal };

        private static NLog.LogLevel[] DebugLogLevels { get; } = { NLog.LogLevel.Trace, NLog.LogLevel.Debug };

        private NLog.LogLevel[] LogLevels { get; }

        /// <summary>
        /// This mapping never produces Trace, so Trace is enabled in the rules but no entry reaches
        /// it through Log.
        /// </summary>
        private static NLog.LogLevel ToNLogLevel(Abstractions.Logging.LogLevel level)
        {
            switch (level)
            {
                case Abstractions.Logging.LogLevel.Debug:
                    return NLog.LogLevel.Debug;

                case Abstractions.Logging.LogLevel.Warn:
                    return NLog.LogLevel.Warn;

                case Abstractions.Logging.LogLevel.Error:
                    return NLog.LogLevel.Error;

                case Abstractions.Logging.LogLevel.Fatal:
                    return NLog.LogLevel.Fatal;

                case Abstractions.Logging.LogLevel.Info:
                case Abstractions.Logging.LogLevel.Undefined:
                // Undefined and any unknown value are logged as Info.
                default:
                    return NLog.LogLevel.Info;
            }
        }

        /// <summary>
        /// The order matters: PreProcessEntry sets LoggerName before the logger is looked up, and
        /// all properties must exist before conversion copies them.
        /// </summary>
        public void Log(LogEntry entry)
        {
            PreProcessEntry(entry);
            AddBaseProperties(entry);
            AddAdditionalContext(entry);
            WriteToBasicLog(entry);
        }

        protected virtual void AddAdditionalContext(LogEntry entry)
        { }

        protected virtual void AddBaseProperties(LogEntry entry)
        {
            entry.BaseProperties.Add("Title", entry.Title);
            // The "prod" fallback applies only when EnvironmentName returns null; it is unrelated
            // to the live check in the configuration.
            entry.BaseProperties.Add("Environment", Configuration.Configuration.EnvironmentName() ?? "prod");
            entry.BaseProperties.Add("Module", entry.Module);
            entry.BaseProperties.Add("Priority", entry.Priority.ToString());
            // Lowercasing keeps this value consistent with the lowercased parts of the default log
            // path, which it fills through the event-context token.
            entry.BaseProperties.Add("SecurityClassification", entry.SecurityClassification.ToString().ToLower());
        }

        protected virtual void PreProcessEntry(LogEntry entry)
        {
            // An ExceptionString supplied by the caller is kept; it is derived only when blank.
            if (entry.Exception != null && string.IsNullOrWhiteSpace(entry.ExceptionString))
            {
                entry.ExceptionString = entry.Exception.ToString();
            }

            if (string.IsNullOrWhiteSpace(entry.LoggerName))
            {
                entry.LoggerName = Configuration.LoggerName;
            }

            // A default (zero) timestamp means unset and is replaced with the current UTC time.
            if (entry.Timestamp == default(DateTimeOffset))
            {
                entry.Timestamp = DateTimeOffset.UtcNow;
            }
        }

        protected virtual void WriteToBasicLog(LogEntry entry)
        {
            // The logger name drives ${logger:lowercase=true} in the file name, so each distinct
            // name writes its own .log file.
            var logger = LoggerFactory.GetLogger(entry.LoggerName);
            var eventInfo = ToNLogEventInfo(entry);
            logger.Log(eventInfo);
        }

        private NLog.Config.LoggingConfiguration BuildConfig()
        {
            var config = new NLog.Config.LoggingConfiguration();
            // The renderer is registered under "gs-json" before any layout that refers to it is
            // created.
            LayoutRenderer.Register<JsonLayoutRenderer>("gs-json");
            BuildLocalLogFile(config);
            if (Configuration.EnableDebugLog)
            {
                BuildDebugConsole(config);
            }
            return config;
        }

        private void BuildDebugConsole(NLog.Config.LoggingConfiguration config)
        {
            var coloredConsoleTarget = new ColoredConsoleTarget
            {
                Name = "DebugConsole",
                Layout = Configuration.DebugLayout
            };

            var defaultRule = CreateLoggingRule(coloredConsoleTarget, LogLevels);

            Target consoleTarget = coloredConsoleTarget;
            if (Configuration.UseAsyncWrapper)
            {
                // The wrapper gets a "-async" suffix so its name differs from the inner target's
                // name.
                consoleTarget = new NLog.Targets.Wrappers.AsyncTargetWrapper($"{coloredConsoleTarget.Name}-async", coloredConsoleTarget);
            }

            config.AddTarget(consoleTarget);
            config.LoggingRules.Add(defaultRule);
        }

        private void BuildLocalLogFile(NLog.Config.LoggingConfiguration config)
        {
            var defaultTarget = CreateFileTarget("LocalLogFile", Configuration.LocalLogPath);
            var defaultRule = CreateLoggingRule(defaultTarget, LogLevels);

            config.AddTarget(defaultTarget);
            config.LoggingRules.Add(defaultRule);
        }

        private Target CreateFileTarget(string name, string directoryPath)
        {
            // Files roll over above 10485760 bytes, which is 10 × 1024 × 1024. At most 20 archives
            // are kept, and the existing file is archived, not deleted, at startup.
            var fileTarget = new FileTarget
            {
                Name = $"{name}-file",
                FileName = Path.Combine(directoryPath, "${logger:lowercase=true}.log"),
                ArchiveAboveSize = 10485760, // 10 MB
                ArchiveNumbering = ArchiveNumberingMode.DateAndSequence,
                ArchiveDateFormat = "yyyyMMdd_hhmmss",
                ArchiveOldFileOnStartup = true,
                Layout = new SimpleLayout("${gs-json}"),
                MaxArchiveFiles = 20,
                DeleteOldFileOnStartup = false,
                CreateDirs = true,
            };

            if (Configuration.UseAsyncWrapper)
            {
                // The wrapper takes the bare name and the inner target keeps "-file", so the two
                // names never clash.
                return new NLog.Targets.Wrappers.AsyncTargetWrapper(name, fileTarget);
            }
            return fileTarget;
        }

        private LoggingRule CreateLoggingRule(Target target, params NLog.LogLevel[] levels)
        {
            // The "*" pattern matches every logger name, and only the listed levels are enabled on
            // the rule.
            var rule = new LoggingRule("*", target);
            foreach (var level in levels)
            {
                rule.EnableLoggingForLevel(level);
            }
            return rule;
        }

        private LogEventInfo ToNLogEventInfo(LogEntry entry)
        {
            var eventInfo = new LogEventInfo
            {
                Level = ToNLogLevel(entry.LogLevel),
                LoggerName = entry.LoggerName,
                Message = entry.Message,
                TimeStamp = entry.Timestamp.UtcDateTime,
                Exception = entry.Exception,
            };

            foreach(var property in entry.BaseProperties)
            {
                eventInfo.Properties.Add(property.Key, property.Value);
            }
            // The whole Context object goes in as one property, beside the flat base properties
            // copied above.
            eventInfo.Properties.Add("Context", entry.Context);

            return eventInfo;
        }
    }
}
