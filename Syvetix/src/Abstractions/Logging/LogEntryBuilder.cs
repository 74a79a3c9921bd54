using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.Abstractions.Logging
{
    /// <summary>
    /// A builder for a log entry.
    /// </summary>
    class LogEntryBuilder : ILogEntryBuilder
    {
        /// <summary>
        /// Creates a new instance of the log entry builder.
        /// </summary>
        public LogEntryBuilder(ILogger logger)
        {
            Logger = logger;
            // Each builder owns one entry, and every call on the builder changes that same entry.
            LogEntry = new LogEntry();
        }

        /// <summary>
        /// The log entry being created.
        /// </summary>
        public LogEntry LogEntry { get; }

        /// <summary>
        /// The logger.
        /// </summary>
        private ILogger Logger { get; }
        
        /// <summary>
        /// Formats a string with its arguments or returns the string if there are no format arguments.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        private static string FormatString(string s, object[] parameters)
        {
            // Formatting is skipped when no parameters are passed, so a literal message with
            // braces is not rejected by string.Format.
            if (parameters != null && parameters.Length > 0)
            {
                s = string.Format(s, parameters);
            }
            return s;
        }

        /// <summary>
        /// Logs a message at the <see cref="LogLevel.Debug"/> log level.
        /// </summary>
        /// <param name="message">The message or message format.</param>
        /// <param name="messageParameters">Any parameters to use to format the message.</param>
        public void Debug(string message, params object[] messageParameters)
        {
            Log(LogLevel.Debug, message, messageParameters);
        }

        /// <summary>
        /// Logs a message at the <see cref="LogLevel.Error"/> log level.
        /// </summary>
        /// <param name="message">The message or message format.</param>
        /// <param name="messageParameters">Any parameters to use to format the message.</param>
        public void Error(string message, params object[] messageParameters)
        {
            Log(LogLevel.Error, message, messageParameters);
        }

        /// <summary>
        /// Logs a message at the <see cref="LogLevel.Fatal"/> log level.
        /// </summary>
        /// <param name="message">The message or message format.</param>
        /// <param name="messageParameters">Any parameters to use to format the message.</param>
        public void Fatal(string message, params object[] messageParameters)
        {
            Log(LogLevel.Fatal, message, messageParameters);
        }

        /// <summary>
        /// Logs a message at the <see cref="LogLevel.Info"/> log level.
        /// </summary>
        /// <param name="message">The message or message format.</param>
        /// <param name="messageParameters">Any parameters to use to format the message.</param>
        public void Info(string message, params object[] messageParameters)
        {
            Log(LogLevel.Info, message, messageParameters);
        }

        /// <summary>
        /// Logs a message at the <see cref="LogLevel.Warn"/> log level.
        /// </summary>
        /// <param name="message">The message or message format.</param>
        /// <param name="messageParameters">Any parameters to use to format the message.</param>
        public void Warn(string message, params object[] messageParameters)
        {
            Log(LogLevel.Warn, message, messageParameters);
        }

        /// <summary>
        /// Adds context information to the log entry.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>The current log entry builder</returns>
        public ILogEntryBuilder WithContext(Dictionary<string, object> context)
        {
            // A later key replaces an earlier one, so calling WithContext twice merges the two
            // contexts and the last value wins.
            foreach (var keyValuePair in context)
            {
                LogEntry.Context[keyValuePair.Key] = keyValuePair.Value;
            }
            return this;
        }

        /// <summary>
        /// Adds context information to the log entry.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>The current log entry builder</returns>
        public ILogEntryBuilder WithContext(object context)
        {
            var contextDictionary = new Dictionary<string, object>();
            // Indexers are skipped because GetValue cannot read them without index arguments. A
            // type with Id and Name properties adds two keys, "Id" and "Name".
            var properties = context.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0);
            foreach (var property in properties)
            {
                // Property getters run here, so a getter that throws makes this call throw.
                contextDictionary[property.Name] = property.GetValue(context);
            }
            return WithContext(contextDictionary);
        }
        
        /// <summary>
        /// Adds exception information to the log entry.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <returns>The current log entry builder</returns>
        public ILogEntryBuilder WithException(Exception ex)
        {
            LogEntry.Exception = ex;
            return this;
        }

        /// <summary>
        /// Adds the module name to the log entry.
        /// </summary>
        /// <param name="module">The module name.</param>
        /// <returns>The current log entry builder.</returns>
        public ILogEntryBuilder WithModule(string module)
        {
            LogEntry.Module = module;
            return this;
        }

        /// <summary>
        /// Adds the priority to the log entry.
        /// </summary>
        /// <param name="priority">The priority.</param>
        /// <returns>The current log entry builder.</returns>
        public ILogEntryBuilder WithPriority(Priority priority)
        {
            LogEntry.Priority = priority;
            return this;
        }

        /// <summary>
        /// Adds the security classification to the log entry.
        /// </summary>
        /// <param name="classification">The security classification.</param>
        /// <returns>The current log entry builder.</returns>
        public ILogEntryBuilder WithSecurityClassification(SecurityClassification classification)
        {
            LogEntry.SecurityClassification = classification;
            return this;
        }

        /// <summary>
        /// Adds a title to the log entry.
        /// </summary>
        /// <param name="title">The title or title format.</param>
        /// <param name="titleParameters">Any parameters to use to format the title..</param>
        /// <returns>The current log entry builder.</returns>
        public ILogEntryBuilder WithTitle(string title, params object[] titleParameters)
        {
            // The title goes through the same formatting as the message. For example, "Order {0}"
            // with 42 gives "Order 42".
            LogEntry.Title = FormatString(title, titleParameters);
            return this;
        }
        
        /// <summary>
        /// Logs a log entry with the specified log level and messages.
        /// </summary>
        /// <param name="logLevel">The log level.</param>
        /// <param name="message">The message or message format.</param>
        /// <param name="messageParameters">The message format parameters.</param>
        private void Log(LogLevel logLevel, string message, object[] messageParameters)
        {
            // A null logger leaves nowhere to send the entry, so this throws instead of failing
            // later.
            if (Logger == null)
            {
                throw new Exception("A LogEntryBuilder cannot log without a Logger.  This should never happen.");
            }
            if (Logger.Configuration == null)
            {
                // A missing configuration is logged as an error and the entry is still written,
                // only without a logger name.
                Logger.Log(new LogEntry
                {
                    LogLevel = LogLevel.Error,
                    Timestamp = DateTimeOffset.Now,
                    Message = "Unable to add LoggerName to the LogEntry because the Configuration is null.  This should never happen."
                });
            }
            else
            {
                LogEntry.LoggerName = Logger.Configuration.LoggerName;
            }
            LogEntry.LogLevel = logLevel;
            // The timestamp is set when the entry is logged, replacing the time when the entry was
            // created.
            LogEntry.Timestamp = DateTimeOffset.Now;
            LogEntry.Message = FormatString(message, messageParameters);
            // The same LogEntry object is passed on, so calling a level method twice on one
            // builder logs the same entry object twice.
            Logger.Log(LogEntry);
        }
    }
}
