/*
 * Describes the CRM3 product to the updater. One install folder, read from the InstallPath value
 * of the CRM3 registry subkey, is both the only directory to update and the only local path sent
 * to Transmit.GetNeededUpdates2, under the "CRM3" key.
 */
using static Syvetix.GSUtils.Transmit;
using Microsoft.Win32;
using Syvetix.GSUtils;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for CRM3Info.
	/// </summary>
	public class CRM3Info : ISupportedProductInfo
	{
		string clientpath;
		public SupportedProductType ProductType
		{
			get
			{
				return SupportedProductType.Application;
			}
		}
		public CRM3Info()
		{
			// The path is read once, at construction. If the CRM3 subkey is absent, OpenSubKey
			// returns null and the constructor throws, which MainClass's outer catch logs.
			clientpath = (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("CRM3").GetValue("InstallPath");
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
				return "CRM3";
			}
		}

		public string[] GetAppsToClose()
		{
			return new string[]{"CRM3"};
		}

		public string ProductName
		{
			get
			{
				return "Syvetix CRM3";
			}
		}

		public string[] GetUpdateDirs()
		{
			return new string[]{clientpath};
		}
		public string StartOnFinish
		{
			get
			{
				return null;
			}
		}
		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			get { return 36; }
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			reqs.AddFileRequest(clientpath, "CRM3");
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}
		
	}
}
