/*
 * Describes GO Connector Sync Service to the updater, typed as a service. Its folder and file
 * request come from the InstallPath value under the "GOConnectorSyncService" registry subkey,
 * looked up again on each call. The request is keyed under GOConnector\SyncService, a sibling of
 * the Client and RCService keys used by the other GO Connector entries.
 */
using System;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.Windows.Forms;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// GO Connector Sync Service: installed where its "GOConnectorSyncService" registry key's InstallPath points.
	/// </summary>
	public class GOConnectorSyncServiceInfo : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			// Service type, like GOConnectorRCServiceInfo.
			get { return SupportedProductType.Service; }
		}

		public string ID
		{
			get { return "GOCONNECTORSYNCSERVICE"; }
		}

		public string ProductName
		{
			get { return "GO Connector Sync Service"; }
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
			return new string[]{"GOConnectorSyncService"};
		}

		public string[] GetUpdateDirs()
		{
			string appPath = InstallPath();
			// An unreadable path produces an empty folder list rather than a null element.
			return appPath == null ? new string[0] : new string[]{appPath};
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			// If the path lookup fails, the updater's startup folder is used as the local side of
			// the request.
			reqs.AddFileRequest(InstallPath() ?? Application.StartupPath, "GOConnector\\SyncService");
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			// Measured in the Hourly unit above.
			get { return 36; }
		}
		#endregion

		private string InstallPath()
		{
			try
			{
				return (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("GOConnectorSyncService").GetValue("InstallPath");
			}
			catch(Exception exc)
			{
				// Every exception from the lookup is logged and converted to null, so neither
				// caller has to catch.
				Logger.WriteToLog(exc, "Could not determine the GO Connector Sync Service install directory.");
				return null;
			}
		}
	}
}
