using System;
using System.IO;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// Application-wide log file. Nothing is written until StartLoggingIfNot names the file;
	/// a failed write is dropped so that logging never breaks the caller.
	/// </summary>
	public static class Logger
	{
		private static readonly object logLock = new object();
		private static string logFilePath;

		public static void StartLoggingIfNot(string logFilePath)
		{
			lock (logLock)
			{
				if (Logger.logFilePath == null)
					Logger.logFilePath = logFilePath;
			}
		}

		public static void WriteToLog(string message)
		{
			lock (logLock)
			{
				if (logFilePath == null)
					return;
				try
				{
					File.AppendAllText(logFilePath, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}{2}", DateTime.Now, message, Environment.NewLine));
				}
				catch
				{
				}
			}
		}

		public static void WriteToLog(Exception ex, string message)
		{
			WriteToLog(message + Environment.NewLine + ex);
		}

		public static void WriteToLog(string message, Exception ex)
		{
			WriteToLog(ex, message);
		}
	}
}
