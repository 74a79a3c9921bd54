/*
 * Describes GO Connector RC Service to the updater, marked as a service rather than an
 * application. Its folder and file request come from the InstallPath value under the
 * "GOConnectorRCService" registry subkey, read fresh on each call. The request is keyed under
 * GOConnector\RCService, next to the other GO Connector parts.
 */
using System;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.Windows.Forms;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// GO Connector RC Service: installed where its "GOConnectorRCService" registry key's InstallPath points.
	/// </summary>
	public class GOConnectorRCServiceInfo : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			// Service type, unlike the application entries such as GOConnectorInfo.
			get { return SupportedProductType.Service; }
		}

		public string ID
		{
			get { return "GOCONNECTORRCSERVICE"; }
		}

		public string ProductName
		{
			get { return "GO Connector RC Service"; }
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
			return new string[]{"GOConnectorRCService"};
		}

		public string[] GetUpdateDirs()
		{
			string appPath = InstallPath();
			// No readable path means an empty array, never an array holding null.
			return appPath == null ? new string[0] : new string[]{appPath};
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			// Uses the updater's startup folder when the registry has no usable path, whereas
			// GetUpdateDirs returns no folder then.
			reqs.AddFileRequest(InstallPath() ?? Application.StartupPath, "GOConnector\\RCService");
			return Transmit.GetNeededUpdates2(reqs, dbname);
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			// Interpreted in the Hourly unit returned above.
			get { return 36; }
		}
		#endregion

		private string InstallPath()
		{
			try
			{
				return (string)GeneralProperties.SyvetixRegistryKey.OpenSubKey("GOConnectorRCService").GetValue("InstallPath");
			}
			catch(Exception exc)
			{
				// Registry failures of any kind are logged here and become null.
				Logger.WriteToLog(exc, "Could not determine the GO Connector RC Service install directory.");
				return null;
			}
		}
	}
}
