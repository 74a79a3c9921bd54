/*
 * Describes the DOL Pay Group Report, taking its install folder from the InstallPath value under
 * the DOLPAYGROUP registry subkey. GetNeededUpdates and GetUpdateDirs each read that value and
 * differ on failure: the update check falls back to the updater's own folder, while the directory
 * list comes back empty.
 */
using System;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for DOLPayGroupInfo.
	/// </summary>
	public class DOLPayGroupInfo : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			get
			{
				return SupportedProductType.Application;
			}
		}
		public string ID
		{
			get { return "DOLPAYGROUP"; }
		}

		public string[] GetAppsToClose()
		{
			return new string[]{"DOLPayGroupReport"};
		}

		public string StartOnFinish
		{
			get { return null; }
		}

		public string StartUpArgs
		{
			get { return null; }
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			string appPath = null;
			try
			{
				appPath = (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("DOLPAYGROUP").GetValue("InstallPath");
			}
			catch(Exception exc)
			{
				Logger.WriteToLog(exc, "Could not determine DOL Pay Group Report install directory so that we could perform updates.");
			}
			finally
			{
				// This runs after the catch as well, so the startup folder is used in two cases:
				// when a missing subkey makes the read throw, and when the key exists but has no
				// InstallPath value.
				if(appPath == null)
					appPath = Application.StartupPath;
			}			
			// The single path and server key go through the three-argument
			// Transmit.GetNeededUpdates rather than a request collection.
			return Transmit.GetNeededUpdates(appPath, "CustomApps\\DOLPayGroup", dbname);
		}

		public string ProductName
		{
			get { return "DOL Pay Group Report"; }
		}

		public string[] GetUpdateDirs()
		{
			string appPath = null;
			try
			{
				appPath = (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("DOLPAYGROUP").GetValue("InstallPath");
				// If the key exists but lacks InstallPath, this array holds one null entry,
				// because there is no fallback here.
				return new string[]{appPath};
			}
			catch(Exception exc)
			{
				Logger.WriteToLog(exc, "Could not determine DOL Pay Group Report install directory so that we could perform updates.");
			}
			return new string[0];
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			get { return 36; }
		}

		#endregion
	}
}
