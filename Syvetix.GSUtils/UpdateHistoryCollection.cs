using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// When each product last checked for updates in the background, kept in UpdateHistory.xml
	/// beside the updater.
	/// </summary>
	public class UpdateHistoryCollection
	{
		public enum TimeInterval
		{
			Hourly
		}

		private static string historyFile;

		internal static string HistoryFile
		{
			get { return historyFile ?? Path.Combine(Application.StartupPath, "UpdateHistory.xml"); }
			set { historyFile = value; }
		}

		/// <summary>
		/// False while the product's last check is less than interval units old; otherwise the
		/// check is recorded now and true returned.
		/// </summary>
		public static bool ShouldICheck(string productId, int interval, TimeInterval unit)
		{
			return ShouldICheck(productId, interval, unit, DateTime.UtcNow);
		}

		internal static bool ShouldICheck(string productId, int interval, TimeInterval unit, DateTime utcNow)
		{
			XDocument history = File.Exists(HistoryFile) ? XDocument.Load(HistoryFile) : new XDocument(new XElement("UpdateHistory"));
			XElement check = history.Root.Elements("Check")
				.FirstOrDefault(c => string.Equals((string)c.Attribute("Product"), productId, StringComparison.OrdinalIgnoreCase));

			TimeSpan wait = TimeSpan.FromHours(interval);
			if (check != null && utcNow - ((DateTime)check.Attribute("Time")).ToUniversalTime() < wait)
			{
				Logger.WriteToLog(string.Format("{0} last checked for updates at {1:u}; not checking again yet.", productId, (DateTime)check.Attribute("Time")));
				return false;
			}

			if (check == null)
			{
				check = new XElement("Check", new XAttribute("Product", productId));
				history.Root.Add(check);
			}
			check.SetAttributeValue("Time", utcNow);
			history.Save(HistoryFile);
			return true;
		}
	}
}
