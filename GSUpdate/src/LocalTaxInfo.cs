/*
 * Describes Local Tax Manager: a core folder from GeneralProperties.LocalTaxManagerPath, falling
 * back to the updater's startup folder, and component folders listed under the
 * LocalTaxManager\Components registry key. GetUpdateDirs returns only the core folder, while
 * GetNeededUpdates also asks about each component.
 */
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using Microsoft.Win32;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for LocalTaxInfo.
	/// </summary>
	public class LocalTaxInfo : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			get
			{
				return SupportedProductType.Application;
			}
		}
		public LocalTaxInfo()
		{			
		}
		public string StartUpArgs
		{
			get
			{
				return null;
			}
		}		
		public string ID
		{
			get { return "LOCALTAXMANAGER"; }
		}

		public string[] GetAppsToClose()
		{
			// Each process name is listed both with and without the .exe suffix.
			return new string[]{"LocalTaxManager", "LocalTaxUpdater", "LocalTaxManager.exe", "LocalTaxUpdater.exe"};
		}

		public string StartOnFinish
		{
			get { return null; }
		}

		public string ProductName
		{
			get { return "Local Tax Manager"; }
		}

		public string[] GetUpdateDirs()
		{
			System.Collections.ArrayList alldirs = new System.Collections.ArrayList();
			string rootdir = GeneralProperties.LocalTaxManagerPath;
            if (rootdir == null)
                rootdir = System.Windows.Forms.Application.StartupPath;
			alldirs.Add(rootdir);
			return (string[])alldirs.ToArray(typeof(string));
		}
		public UpdateCollection GetNeededUpdates(string dbname)
		{
			string corePath = GeneralProperties.LocalTaxManagerPath;
			if(corePath == null)
				corePath = System.Windows.Forms.Application.StartupPath;
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			reqs.AddFileRequest(corePath, "LocalTaxManager\\Core");
			// The outer catch covers the registry lookup, so an unreadable key still leaves the
			// core request in place. Errors at both levels are swallowed without logging.
			try
			{
				RegistryKey comps = GeneralProperties.SyvetixRegistryKey.OpenSubKey(@"LocalTaxManager\Components");
				if(comps == null)
				{
					Logger.WriteToLog("Updater could not find any accounting packages installed; package updates will not be downloaded.");
				}
				else
				foreach(string subkey in comps.GetSubKeyNames())
				{
					try
					{
						RegistryKey curComp = comps.OpenSubKey(subkey);
						// The stored UpdateKey is sent as it is, with no LocalTaxManager prefix. A
						// failure for one component is swallowed and the loop goes on to the next.
						reqs.AddFileRequest((string)curComp.GetValue("Path"), (string)curComp.GetValue("UpdateKey"));
					}
					catch{}
				}
			}
			catch{}
			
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

		#endregion
	}
}
