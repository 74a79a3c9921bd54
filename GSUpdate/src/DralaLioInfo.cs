/*
 * Describes DralaLio Payroll Utilities, whose install folder comes from the InstallPath value
 * under the CQ PAYROLL UTILITIES registry subkey. GetNeededUpdates sends that folder to
 * Transmit.GetNeededUpdates2 under the CustomApps\DralaLio key, or the updater's startup folder
 * when the value cannot be read. GetUpdateDirs reads the same value but returns an empty array on
 * failure instead.
 */
using System;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for DralaLioInfo.
	/// </summary>
	public class DralaLioInfo : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members

		public SupportedProductType ProductType
		{
			get
			{
				return SupportedProductType.Application;
			}
		}

		public string StartUpArgs
		{
			get { return null; }
		}

		public DralaLioInfo()
		{
		}

		public string ID
		{
			get { return "DRALALIO"; }
		}

		public string[] GetAppsToClose()
		{
			return new string[]{"DralaLio"};
		}

		public string StartOnFinish
		{
			get { return null; }
		}

		/// <summary>
		/// The DralaLio install path is read from the "CQ PAYROLL UTILITIES" registry key.
		/// </summary>
		public UpdateCollection GetNeededUpdates(string dbname)
		{
			string appPath = null;
			try
			{
				appPath = (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("CQ PAYROLL UTILITIES").GetValue("InstallPath");
			}
			catch(Exception exc)
			{
				Logger.WriteToLog(exc, "Could not determine DralaLio install directory so that we could perform updates.");
			}
			finally
			{
				// The finally block covers both failure shapes. A missing subkey throws and is
				// logged; a missing value just leaves appPath null.
				if(appPath == null)
					appPath = Application.StartupPath;
			}

			FileInfoRequestCollection reqs = new FileInfoRequestCollection();

			reqs.AddFileRequest(appPath, "CustomApps\\DralaLio");
		
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			get { return 36; }
		}

		public string ProductName
		{
			get { return "DralaLio Payroll Utilities"; }
		}

		public string[] GetUpdateDirs()
		{
			string appPath = null;
			try
			{
				appPath = (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("CQ PAYROLL UTILITIES").GetValue("InstallPath");
				// A key that exists without an InstallPath value yields a one-element array
				// holding null, since no startup-folder fallback applies here.
				return new string[]{appPath};
			}
			catch(Exception exc)
			{
				Logger.WriteToLog(exc, "Could not determine DralaLio install directory so that we could perform updates.");
			}
			return new string[0];
		}
		#endregion
	}
}
