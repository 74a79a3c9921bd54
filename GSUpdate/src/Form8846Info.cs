/*
 * Describes Form 8846 Tip Credit to the updater. Its folder comes from the InstallPath value under
 * the "FORM8846" registry subkey. Its file request is keyed under CustomApps\Form8846 rather than
 * the bare product name. The registry is read again on each call to GetUpdateDirs or
 * GetNeededUpdates.
 */
using System;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.Windows.Forms;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Form 8846 Tip Credit: installed where its "FORM8846" registry key's InstallPath points.
	/// </summary>
	public class Form8846Info : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			get { return SupportedProductType.Application; }
		}

		public string ID
		{
			get { return "FORM8846"; }
		}

		public string ProductName
		{
			get { return "Form 8846 Tip Credit"; }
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
			return new string[]{"Form8846"};
		}

		public string[] GetUpdateDirs()
		{
			string appPath = InstallPath();
			// An unknown path yields zero folders rather than a null entry.
			return appPath == null ? new string[0] : new string[]{appPath};
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			// When the registry gives no path, the local side of the request uses the updater's
			// startup folder, so the check still runs.
			reqs.AddFileRequest(InstallPath() ?? Application.StartupPath, "CustomApps\\Form8846");
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			// Paired with the Hourly unit above.
			get { return 36; }
		}
		#endregion

		private string InstallPath()
		{
			try
			{
				return (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("FORM8846").GetValue("InstallPath");
			}
			catch(Exception exc)
			{
				// Logged and swallowed, so a broken or absent key never escapes to the updater;
				// callers see null.
				Logger.WriteToLog(exc, "Could not determine the Form 8846 Tip Credit install directory.");
				return null;
			}
		}
	}
}
