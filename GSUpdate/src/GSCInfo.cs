/*
 * Describes the GSC product to the updater: a core folder plus accounting-package component
 * folders. Components come from ComponentsInfo.xml in the core folder when that file exists, and
 * otherwise from the SyvetixCenter\Components registry subkey, one subkey per component.
 * GetNeededUpdates also reads MainClass.ExtraArgs, ParentCompanyID and UpdateMode, so MainClass
 * must have parsed the arguments first. ProductName comes from the global theme, not a fixed
 * string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Collections;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using System.IO;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for GSCInfo.
	/// </summary>
	public class GSCInfo : ISupportedProductInfo
	{
		public SupportedProductType ProductType
		{
			get
			{
				return SupportedProductType.Application;
			}
		}
		public GSCInfo()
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
				return "GSC";
			}
		}

		public string[] GetAppsToClose()
		{
			return new string[]{"SyvetixCenter", "UpdatePro", "GSSolLI"};
		}

		public string StartOnFinish
		{
			get
			{
				return null;
			}
		}
		#region ISupportedProductInfo Members

		public string ProductName
		{
			get { return GeneralProperties.GlobalThemeInfo.ProductName; }
		}

		/// <summary>
		/// The core and NewFormsLite paths are added before the try, so they stay in the list when
		/// the component lookup fails; such a failure is only logged.
		/// </summary>
		public string[] GetUpdateDirs()
		{
			System.Collections.ArrayList dirs = new System.Collections.ArrayList();
			dirs.Add(GeneralProperties.GSCCorePath);
			dirs.Add(GeneralProperties.NewFormsLitePath);
			try
			{
				string componentsPath = GeneralProperties.GSCCorePath + "\\ComponentsInfo.xml";
				if (File.Exists(componentsPath))
				{
					string comppath = GeneralProperties.GetXmlValue(componentsPath, "Path");
					string UpdateKey = GeneralProperties.GetXmlValue(componentsPath, "UpdateKey");

					// A path containing "solomon", in any letter case, is replaced by the folder
					// that GSUtils.Solomon.GetSolomonCompsPath reports.
					if (comppath.ToLower().Contains("solomon"))
						comppath = GSUtils.Solomon.GetSolomonCompsPath();

					if (comppath.Length > 0)
					{
						GSUtils.Logger.WriteToLog("Found update dir in GetUpdateDirs().  Adding to list path:" + comppath);
						dirs.Add(comppath);
					}
				}
				else 
				{
					RegistryKey UpdateProComps = GeneralProperties.SyvetixRegistryKey.OpenSubKey(@"SyvetixCenter\Components");
					if(UpdateProComps != null)
					{
						foreach(string subkey in UpdateProComps.GetSubKeyNames())
						{
							RegistryKey curComp = UpdateProComps.OpenSubKey(subkey);
							// The raw registry value is added, so a component without a Path adds
							// a null entry. An exception here leaves the loop, and later
							// components are skipped.
							dirs.Add( curComp.GetValue("Path") );
							curComp.Close();
						}
					}
				}
			}
			catch(Exception exc)
			{
				Logger.WriteToLog("Error while getting Update Directories for updatepro from gu for gsc", exc);
			}
			return (string[])dirs.ToArray(typeof(string));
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

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			reqs.AddFileRequest(GeneralProperties.GSCCorePath, "SyvetixCenter\\Core");
			// MainClass leaves null in the ExtraArgs slots it used for PCID: and UpdateMode:, so
			// the empty check skips them. Every other extra argument becomes an update key checked
			// against the core folder.
			foreach(var arg in MainClass.ExtraArgs)
			{
				if(!string.IsNullOrEmpty(arg))
				{
					reqs.AddFileRequest(GeneralProperties.GSCCorePath, arg);
					Logger.WriteToLog(string.Format("Adding file request for update key found in MainClass.ExtraArgs: " + arg));
				}
			}
			
			string componentsPath = GeneralProperties.GSCCorePath + "\\ComponentsInfo.xml";
			if (File.Exists(componentsPath))
			{
				string comppath = GeneralProperties.GetXmlValue(componentsPath, "Path");
				string UpdateKey = GeneralProperties.GetXmlValue(componentsPath, "UpdateKey");

				// Here the UpdateKey, not the path, is tested for "solomon". The request is added
				// only when both path and key are non-empty.
				if (UpdateKey.ToLower().Contains("solomon"))
					comppath = GSUtils.Solomon.GetSolomonCompsPath();

				if (comppath.Length > 0 && UpdateKey.Length > 0)
				{
					GSUtils.Logger.WriteToLog("Found component for file request in GetNeededUpdates().  Adding to list compsPath:" + comppath + "...updateKey" + UpdateKey);
					reqs.AddFileRequest(comppath, UpdateKey);
				}
			}
			else{ 
				RegistryKey UpdateProComps = GeneralProperties.SyvetixRegistryKey.OpenSubKey(@"SyvetixCenter\Components");
				if(UpdateProComps == null)
				{
					Logger.WriteToLog("No Accounting Package Components found in the registry.  No files in AP directories will be checked for updates (GPComps).");
				}
				else
					foreach(string subkey in UpdateProComps.GetSubKeyNames())
					{
						// Each component has its own try, so one bad subkey is logged and skipped
						// while the rest still get requests under a SyvetixCenter\ prefix.
						try
						{
							RegistryKey curComp = UpdateProComps.OpenSubKey(subkey);
							string path = curComp.GetValue("Path").ToString();
							string updatekey = curComp.GetValue("UpdateKey").ToString();
							reqs.AddFileRequest(path, "SyvetixCenter\\" + updatekey);
						}
						catch(Exception exc)
						{
							Logger.WriteToLog(exc, "Error while getting updates for " + subkey);
						}
					}
			}
			
			// Passes the parsed PCID and UpdateMode to the service, as DPIInfo does.
			return Transmit.GetNeededUpdates3(reqs, dbname, MainClass.ParentCompanyID, MainClass.UpdateMode);
		}

		
	}
}
