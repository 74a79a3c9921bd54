/*
 * Extension methods that start a log call on any ILogger by creating a new LogEntryBuilder for it.
 * The level methods (Debug, Error, Fatal, Info, Warn) format the message and send the entry at
 * once. The With methods return the builder, so more With calls can be chained before a level
 * method logs the built entry.
 */
using System;
using System.Collections.Generic;

namespace Syvetix.Abstractions.Logging
{
    public static class ILoggerExtensions
    {
        /// <summary>
        /// Each call builds a new entry, so settings from earlier With chains never carry over; the
        /// message goes through string.Format only when parameters are given.
        /// </summary>
        public static void Debug(this ILogger logger, string message, params object[] messageParameters)
        {
            new LogEntryBuilder(logger).Debug(message, messageParameters);
        }

        public static void Error(this ILogger logger, string message, params object[] messageParameters)
        {
            new LogEntryBuilder(logger).Error(message, messageParameters);
        }

        public static void Fatal(this ILogger logger, string message, params object[] messageParameters)
        {
            new LogEntryBuilder(logger).Fatal(message, messageParameters);
        }

        public static void Info(this ILogger logger, string message, params object[] messageParameters)
        {
            new LogEntryBuilder(logger).Info(message, messageParameters);
        }

        public static void Warn(this ILogger logger, string message, params object[] messageParameters)
        {
            new LogEntryBuilder(logger).Warn(message, messageParameters);
        }

        /// <summary>
        /// Copies the values of the object's public properties that take no index parameters into
        /// the entry context by name, so an anonymous object works as a context bag.
        /// </summary>
        public static ILogEntryBuilder WithContext(this ILogger logger, object context)
        {
            return new LogEntryBuilder(logger).WithContext(context);
        }

        /// <summary>
        /// Keys already in the entry context are overwritten by the new values.
        /// </summary>
        public static ILogEntryBuilder WithContext(this ILogger logger, Dictionary<string, object> context)
        {
            return new LogEntryBuilder(logger).WithContext(context);
        }

        public static ILogEntryBuilder WithException(this ILogger logger, Exception ex)
        {
            return new LogEntryBuilder(logger).WithException(ex);
        }

        public static ILogEntryBuilder WithModule(this ILogger logger, string module)
        {
            return new LogEntryBuilder(logger).WithModule(module);
        }

        public static ILogEntryBuilder WithPriority(this ILogger logger, Priority priority)
        {
            return new LogEntryBuilder(logger).WithPriority(priority);
        }

        public static ILogEntryBuilder WithSecurityClassification(this ILogger logger, SecurityClassification classification)
        {
            return new LogEntryBuilder(logger).WithSecurityClassification(classification);
        }

        /// <summary>
        /// The title is formatted right away by the same rule as messages: string.Format only when
        /// titleParameters is non-empty.
        /// </summary>
        public static ILogEntryBuilder WithTitle(this ILogger logger, string title, params object[] titleParameters)
        {
            return new LogEntryBuilder(logger).WithTitle(title, titleParameters);
        }
    }
}
