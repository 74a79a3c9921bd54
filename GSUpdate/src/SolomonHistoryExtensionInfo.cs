/*
 * Describes Solomon History Extension: a core folder from
 * GeneralProperties.SolomonHistoryExtensionPath, falling back to the startup folder, plus one
 * folder per subkey of SolomonHistoryExtension\Components, each requested under a SolHist\ key.
 * GetNeededUpdates fills allpaths as it builds the requests. GetUpdateDirs only returns that list,
 * so the update check must come first.
 */
using System;
using static Syvetix.GSUtils.Transmit;
using Syvetix.GSUtils;
using Microsoft.Win32;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for SolomonHistoryExtensionInfo.
	/// </summary>
	public class SolomonHistoryExtensionInfo : ISupportedProductInfo
	{
		/// <summary>
		/// Null until GetNeededUpdates runs, then replaced with a fresh list on every call.
		/// </summary>
		System.Collections.ArrayList allpaths;
		public SupportedProductType ProductType
		{
			get
			{
				return SupportedProductType.Application;
			}
		}
		public SolomonHistoryExtensionInfo()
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
				return "SOLHIST";
			}
		}
		public string ProductName
		{
			get
			{
				return "Solomon History Extension";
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
			string corePath = GeneralProperties.SolomonHistoryExtensionPath;
			if(corePath == null)
				corePath = System.Windows.Forms.Application.StartupPath;
			allpaths.Add(corePath);
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			reqs.AddFileRequest(corePath, "SolHist\\Core");
			RegistryKey comps = GeneralProperties.SyvetixRegistryKey.OpenSubKey(@"SolomonHistoryExtension\Components");
			if(comps == null)
			{
				Logger.WriteToLog("No Solomon History Extension Components installed to update.");
			}
			else
			{
				foreach(string subkey in comps.GetSubKeyNames())
				{
					try
					{
						// Each component gets its own try. A missing Path or UpdateKey throws on
						// ToString, so that component is logged and left out of both allpaths and
						// the requests, while later ones still proceed.
						RegistryKey curComp = comps.OpenSubKey(subkey);
						string path = curComp.GetValue("Path").ToString();
						string updatekey = curComp.GetValue("UpdateKey").ToString();
						allpaths.Add(path);
						reqs.AddFileRequest(path, "SolHist\\" + updatekey);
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
			return new string[]{"SolHistory", "Syvetix"};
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
