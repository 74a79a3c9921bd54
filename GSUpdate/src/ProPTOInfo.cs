/*
 * Describes Professional PTO: a client folder from GeneralProperties.PTOClientPath (or the
 * updater's startup folder), the PTOWebPath folder, and one folder per package in
 * GeneralProperties.PTOPackages. GetUpdateDirs and GetNeededUpdates walk this same set of folders
 * separately, so a folder added to one belongs in the other too.
 */
using System;
using static Syvetix.GSUtils.Transmit;
using Syvetix.GSUtils;
using Microsoft.Win32;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for ProPTOInfo.
	/// </summary>
	public class ProPTOInfo : ISupportedProductInfo
	{
		public SupportedProductType ProductType
		{
			get
			{
				return SupportedProductType.Application;
			}
		}
		public ProPTOInfo()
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
				return "PROPTO";
			}
		}

		public string[] GetAppsToClose()
		{
			return new string[]{"PTOClient"};
		}

		public string StartOnFinish
		{
			get
			{
				return null;
			}
		}

		public string ProductName
		{
			get
			{
				return "Professional PTO";
			}
		}

		public string[] GetUpdateDirs()
		{
			System.Collections.ArrayList dirs = new System.Collections.ArrayList();
			string ptoClientPath = GeneralProperties.PTOClientPath;
			if(ptoClientPath == null)
				ptoClientPath = System.Windows.Forms.Application.StartupPath;
			dirs.Add(ptoClientPath);
			dirs.Add(GeneralProperties.PTOWebPath);
			foreach(InstallPackage package in GeneralProperties.PTOPackages)
			{
				dirs.Add(package.Path);
			}
			return (string[])dirs.ToArray(typeof(string));
		}
		public UpdateCollection GetNeededUpdates(string dbname)
		{
			string ptoClientPath = GeneralProperties.PTOClientPath;
			if(ptoClientPath == null)
				ptoClientPath = System.Windows.Forms.Application.StartupPath;
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			reqs.AddFileRequest(ptoClientPath, "PTO\\Client");
			foreach(InstallPackage package in GeneralProperties.PTOPackages)
			{
				try
				{
					// The key uses only the first character of the package version's string form;
					// a version printing as "10.0" gives "PTO\GP1". A package that fails is logged
					// and skipped.
					reqs.AddFileRequest(package.Path, "PTO\\GP" + package.Version.ToString()[0]);
				}
				catch(Exception exc)
				{
					Logger.WriteToLog(exc, "Error while trying to get updates for a specific PTO package: " + package.LongString);
				}
			}
			// The web portal request is added after the package loop. Unlike the client path, it
			// has no startup-folder fallback when null.
			reqs.AddFileRequest(GeneralProperties.PTOWebPath, "PTO\\WebPortal");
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
	}
}
