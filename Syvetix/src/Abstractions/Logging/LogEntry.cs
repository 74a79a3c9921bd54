using System;
using System.Collections.Generic;

namespace Syvetix.Abstractions.Logging
{
    /// <summary>
    /// Describes a log entry.
    /// </summary>
    public class LogEntry
    {
        /// <summary>
        /// Creates an empty LogEntry.
        /// </summary>
        public LogEntry()
        {
            // These defaults apply to every entry that the builder does not override.
            LogLevel = LogLevel.Info;
            Timestamp = DateTimeOffset.Now;
            Title = string.Empty;
            Message = string.Empty;
            LoggerName = string.Empty;
            Module = null;
            Exception = null;
            EventId = null;
            Context = new Dictionary<string, object>();
            Priority = Priority.Normal;
            // Entries are Confidential unless a caller lowers the classification on purpose.
            SecurityClassification = SecurityClassification.Confidential;
            BaseProperties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Creates a copy of a LogEntry.
        /// </summary>
        /// <param name="other">The other LogEntry.</param>
        public LogEntry(LogEntry other)
        {
            // This copy is shallow. Context, BaseProperties and Exception stay shared with the
            // other entry, so changing them in one changes the other.
            LogLevel = other.LogLevel;
            Timestamp = other.Timestamp;
            Title = other.Title;
            Message = other.Message;
            LoggerName = other.LoggerName;
            Module = other.Module;
            Exception = other.Exception;
            EventId = other.EventId;
            Context = other.Context;
            ExceptionString = other.ExceptionString;
            Priority = other.Priority;
            SecurityClassification = other.SecurityClassification;
            BaseProperties = other.BaseProperties;
        }

        /// <summary>
        /// The log level.
        /// </summary>
        public LogLevel LogLevel { get; set; }

        /// <summary>
        /// The timestamp with timezone info.
        /// </summary>
        public DateTimeOffset Timestamp { get; set; }

        /// <summary>
        /// The log entry title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The log entry message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The name of the logger that logged this log entry.
        /// </summary>
        public string LoggerName { get; set; }

        /// <summary>
        /// The exception for the log entry, if any.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// The string representation of the exception for a log entry, if (and only if) the exception for a log entry
        /// could not be serialized, and the LogEntry was serialized and the deserialized.
        /// </summary>
        public string ExceptionString { get; set; }

        /// <summary>
        /// The event ID, if any.
        /// </summary>
        public int? EventId { get; set; }

        /// <summary>
        /// The module name, if any.
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// The log entry priority.
        /// </summary>
        public Priority Priority { get; set; }

        /// <summary>
        /// The security classification for the log entry.
        /// </summary>
        public SecurityClassification SecurityClassification { get; set; }

        /// <summary>
        /// The log entry context.
        /// </summary>
        public Dictionary<string, object> Context { get; set; }

        /// <summary>
        /// The log entry base properties.
        /// </summary>
        public Dictionary<string, string> BaseProperties { get; set; }
    }
}
