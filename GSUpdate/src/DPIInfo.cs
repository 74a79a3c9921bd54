/*
 * Describes Payroll Inspector to the updater without any registry lookup: every path comes from
 * GeneralProperties.PayrollInspectorPath. GetUpdateDirs builds the install folder plus its
 * Resources and Literals subfolders. GetNeededUpdates sends one file request per folder, together
 * with the parent company ID and update mode held by MainClass. StartOnFinish names the executable
 * in the same folder.
 */
using System.IO;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Payroll Inspector: its install folder (as the program records it) with the Resources and
	/// Literals folders, the same three folders the program's own update check requests.
	/// </summary>
	public class DPIInfo : ISupportedProductInfo
	{
		#region ISupportedProductInfo Members
		public SupportedProductType ProductType
		{
			get { return SupportedProductType.Application; }
		}

		public string ID
		{
			get { return "DPI"; }
		}

		public string ProductName
		{
			get { return "Payroll Inspector"; }
		}

		public string StartUpArgs
		{
			get { return null; }
		}

		public string StartOnFinish
		{
			// This is the only product in this set with a finish target, and its path is rebuilt
			// from the shared install path on every read.
			get { return Path.Combine(GeneralProperties.PayrollInspectorPath, "PayrollInspector.exe"); }
		}

		public string[] GetAppsToClose()
		{
			return new string[]{"PayrollInspector"};
		}

		public string[] GetUpdateDirs()
		{
			string path = GeneralProperties.PayrollInspectorPath;
			// The order matters because GetNeededUpdates reads index 0, 1 and 2 by position. For
			// example, C:\PI gives C:\PI, C:\PI\Resources and C:\PI\Literals.
			return new string[]{path, path + "\\Resources", path + "\\Literals"};
		}

		public UpdateCollection GetNeededUpdates(string dbname)
		{
			string[] dirs = GetUpdateDirs();
			FileInfoRequestCollection reqs = new FileInfoRequestCollection();
			reqs.AddFileRequest(dirs[0], "PayrollInspector");
			reqs.AddFileRequest(dirs[1], "PayrollInspector\\Resources");
			reqs.AddFileRequest(dirs[2], "PayrollInspector\\Literals");
			// Unlike the registry-based products, this request also carries
			// MainClass.ParentCompanyID and MainClass.UpdateMode.
			return Transmit.GetNeededUpdates3(reqs, dbname, MainClass.ParentCompanyID, MainClass.UpdateMode);
		}

		public UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks
		{
			get { return UpdateHistoryCollection.TimeInterval.Hourly; }
		}

		public int IntervalToWaitBetweenSilentUpdateChecks
		{
			// Read with the Hourly unit above.
			get { return 36; }
		}
		#endregion
	}
}
