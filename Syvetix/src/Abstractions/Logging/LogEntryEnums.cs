/*
 * Levels, priorities and security classes for log entries; each enum's default value is its first
 * member: Undefined, Low and Confidential.
 */
namespace Syvetix.Abstractions.Logging {
    public enum LogLevel {
        Undefined,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
    }

    public enum Priority {
        Low,
        Normal,
        High,
        Critical,
    }

    public enum SecurityClassification {
        Confidential,
        Regulated,
        TopSecret,
    }
}
