/*
 * Fluent builder for a LogEntry: each With method returns a builder so calls chain, while Debug,
 * Info, Warn, Error and Fatal return nothing and so end the chain. Context can be given as a ready
 * dictionary or as any object.
 */
using System;
using System.Collections.Generic;

namespace Syvetix.Abstractions.Logging {
    public interface ILogEntryBuilder {
        LogEntry LogEntry { get; }

        void Debug(string message, params object[] messageParameters);

        void Error(string message, params object[] messageParameters);

        void Fatal(string message, params object[] messageParameters);

        void Info(string message, params object[] messageParameters);

        void Warn(string message, params object[] messageParameters);

        ILogEntryBuilder WithContext(Dictionary<string, object> context);

        ILogEntryBuilder WithContext(object context);

        ILogEntryBuilder WithException(Exception ex);

        ILogEntryBuilder WithModule(string module);

        ILogEntryBuilder WithPriority(Priority priority);

        ILogEntryBuilder WithSecurityClassification(SecurityClassification classification);

        /// <summary>
        /// The title takes its own format parameters, separate from those of the message.
        /// </summary>
        ILogEntryBuilder WithTitle(string title, params object[] titleParameters);
    }
}
