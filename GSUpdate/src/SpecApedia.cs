/*
 * Describes SpecApedia to the updater with fixed identity, process and timing values. Its folder
 * and file request are derived from the InstallPath value under the "SpecApedia" registry subkey,
 * which is read on every call rather than cached.
 */
using System;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.Windows.Forms;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// SpecApedia: installed where its "SpecApedia" registry key's InstallPath points.
	/// </summary>
	public class SpecApedia : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			get { return SupportedProductType.Application; }
		}

		public string ID
		{
			get { return "SPECAPEDIA"; }
		}

		public string ProductName
		{
			get { return "SpecApedia"; }
		}

		public string StartUpArgs
		{
			get { return null; }
		}

		public string StartOnFinish
		{
			get { return null; }
		}

		public string[] GetAppsToClose()
		{
			return new string[]{"SpecApedia"};
		}

		public string[] GetUpdateDirs()
		{
			string appPath = InstallPath();
			// A missing path gives an empty array, so callers can iterate without checking for
			// null.
			return appPath == null ? new string[0] : new string[]{appPath};
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			// When the registry yields no path, the updater's startup folder is used, so the
			// request is still sent.
			reqs.AddFileRequest(InstallPath() ?? Application.StartupPath, "SpecApedia");
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			// Applies in the Hourly unit above.
			get { return 36; }
		}
		#endregion

		private string InstallPath()
		{
			try
			{
				return (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("SpecApedia").GetValue("InstallPath");
			}
			catch(Exception exc)
			{
				// All lookup failures are logged and reported as null instead of propagating.
				Logger.WriteToLog(exc, "Could not determine the SpecApedia install directory.");
				return null;
			}
		}
	}
}
