/*
 * Describes Syvetix Garnishments: a core folder from GeneralProperties.GarnishmentClientPath, or
 * the updater's startup folder when that is null, plus one folder per subkey of the
 * Garnishments\Components registry key. GetNeededUpdates builds the requests and records each
 * folder it adds in allpaths. GetUpdateDirs only returns that list, so it depends on
 * GetNeededUpdates having run first.
 */
using System;
using static Syvetix.GSUtils.Transmit;
using Syvetix.GSUtils;
using Microsoft.Win32;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for GarnishmentsInfo.
	/// </summary>
	public class GarnishmentsInfo : ISupportedProductInfo
	{
		/// <summary>
		/// Filled only by GetNeededUpdates and rebuilt on each call. It stays null until the first
		/// call.
		/// </summary>
		System.Collections.ArrayList allpaths;
		public SupportedProductType ProductType
		{
			get
			{
				return SupportedProductType.Application;
			}
		}
		public GarnishmentsInfo()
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
			get
			{
				return "GARNISHMENTS";
			}
		}
		public string ProductName
		{
			get
			{
				return "Syvetix Garnishments";
			}
		}
		public string StartOnFinish
		{
			get
			{
				return null;
			}
		}
		public UpdateCollection GetNeededUpdates(string dbname)
		{
			allpaths = new System.Collections.ArrayList();
			string corePath = GeneralProperties.GarnishmentClientPath;
			if(corePath == null)
				corePath = System.Windows.Forms.Application.StartupPath;
			allpaths.Add(corePath);
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			reqs.AddFileRequest(corePath, "Garnishments\\Core");
			RegistryKey comps = GeneralProperties.SyvetixRegistryKey.OpenSubKey(@"Garnishments\Components");
			if(comps == null)
			{
				Logger.WriteToLog("No Garnishments Components installed to update.");
			}
			else
			{
				foreach(string subkey in comps.GetSubKeyNames())
				{
					try
					{
						RegistryKey curComp = comps.OpenSubKey(subkey);
						string path = curComp.GetValue("Path").ToString();
						string updatekey = curComp.GetValue("UpdateKey").ToString();
						// The path is recorded before the request is added, so an AddFileRequest
						// that throws still leaves it in allpaths. A missing Path or UpdateKey
						// throws earlier, and that component is then left out of both.
						allpaths.Add(path);
						reqs.AddFileRequest(path, "Garnishments\\" + updatekey);
					}
					catch(Exception exc)
					{
						Logger.WriteToLog(exc, "Error while getting updates for " + subkey);
					}
				}
			}
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}

		public string[] GetAppsToClose()
		{
			return new string[]{"Garnishments", "Syvetix Garnishments"};
		}

		public string[] GetUpdateDirs()
		{
			return (string[])allpaths.ToArray(typeof(string));
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			get { return 36; }
		}
	}
}
