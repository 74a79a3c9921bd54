/*
 * Describes Syvetix CRM4 to the updater with fixed identity, process and timing values. Its update
 * folder and file request are derived from the InstallPath value under the "CRM4" registry subkey.
 * That value is looked up again by each method that needs it, not cached.
 */
using System;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.Windows.Forms;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Syvetix CRM4: installed where its "CRM4" registry key's InstallPath points.
	/// </summary>
	public class CRM4Info : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			get { return SupportedProductType.Application; }
		}

		public string ID
		{
			get { return "CRM4"; }
		}

		public string ProductName
		{
			get { return "Syvetix CRM4"; }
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
			return new string[]{"CRM4"};
		}

		public string[] GetUpdateDirs()
		{
			string appPath = InstallPath();
			// A null path becomes an empty array, so callers never receive a null folder entry.
			return appPath == null ? new string[0] : new string[]{appPath};
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			// Falls back to the updater's startup folder when no install path is found, whereas
			// GetUpdateDirs returns nothing in that case.
			reqs.AddFileRequest(InstallPath() ?? Application.StartupPath, "CRM4");
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			// Counted in the Hourly unit given above.
			get { return 36; }
		}
		#endregion

		private string InstallPath()
		{
			try
			{
				return (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("CRM4").GetValue("InstallPath");
			}
			catch(Exception exc)
			{
				// Every failure on the registry read ends here and is reported as null, not
				// rethrown.
				Logger.WriteToLog(exc, "Could not determine the Syvetix CRM4 install directory.");
				return null;
			}
		}
	}
}
