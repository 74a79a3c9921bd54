/*
 * Describes Syvetix Garnishments Configuration to the updater. Its folder and file request come
 * from the InstallPath value under the "GarnishmentsConfigure" registry subkey, read anew on each
 * call. The request is keyed under Garnishments\Configure.
 */
using System;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.Windows.Forms;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Syvetix Garnishments Configuration: installed where its "GarnishmentsConfigure" registry key's InstallPath points.
	/// </summary>
	public class GarnishmentsConfigure : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			get { return SupportedProductType.Application; }
		}

		public string ID
		{
			// This ID is spelled differently from the class name and the registry subkey name;
			// they are independent strings, so changing one does not change the others.
			get { return "GARNISHMENTCONFIGURE"; }
		}

		public string ProductName
		{
			get { return "Syvetix Garnishments Configuration"; }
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
			return new string[]{"GarnishmentsConfigure"};
		}

		public string[] GetUpdateDirs()
		{
			string appPath = InstallPath();
			// A null path is turned into an empty array, so no null folder reaches the caller.
			return appPath == null ? new string[0] : new string[]{appPath};
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			// Falls back to the updater's startup folder when the registry has no path, whereas
			// GetUpdateDirs offers nothing then.
			reqs.AddFileRequest(InstallPath() ?? Application.StartupPath, "Garnishments\\Configure");
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			// Counted in the Hourly unit above.
			get { return 36; }
		}
		#endregion

		private string InstallPath()
		{
			try
			{
				return (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("GarnishmentsConfigure").GetValue("InstallPath");
			}
			catch(Exception exc)
			{
				// Any failure while reading the key or value is logged and returned as null.
				Logger.WriteToLog(exc, "Could not determine the Syvetix Garnishments Configuration install directory.");
				return null;
			}
		}
	}
}
