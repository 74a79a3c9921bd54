/*
 * Client of the Syvetix update feed. Wire format: SOAP 1.1, HTTP POST to the address in the
 * UpdateServiceUrl appSetting, Content-Type "text/xml; charset=utf-8", body elements in the
 * namespace http://www.syvetix.com/webservices/gsservice/ (SOAPAction = namespace + operation).
 *
 * GetFileInfos3
 *   <GetFileInfos3><updateKeys><string>PayrollInspector\Literals</string>...</updateKeys>
 *     <dbname>TWO</dbname><parentCompanyID>0</parentCompanyID><updateMode>Standard</updateMode></GetFileInfos3>
 *   -> <GetFileInfos3Response><GetFileInfos3Result>
 *        <SerFileInfo><UpdateKey>PayrollInspector\Literals</UpdateKey><FileName>X.xml</FileName>
 *          <MD5>hex MD5 of the file</MD5><Transparent>true</Transparent></SerFileInfo> ...
 *      </GetFileInfos3Result></GetFileInfos3Response>
 *   Every file the feed holds under each requested update key (a folder name; updateMode picks
 *   the channel, e.g. Standard or Internal). Transparent: the file may be replaced without
 *   asking the user.
 * GetUpdatedFile
 *   <GetUpdatedFile><updateKey>..</updateKey><fileName>..</fileName><updateMode>..</updateMode></GetUpdatedFile>
 *   -> <GetUpdatedFileResponse><GetUpdatedFileResult>base64 of the file</GetUpdatedFileResult></GetUpdatedFileResponse>
 * Errors come back as a SOAP Fault (HTTP 500) whose faultstring is reported.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// Finds which local files differ from the update feed (missing, or another MD5) and
	/// replaces them.
	/// </summary>
	public class Transmit
	{
		public class FileInfoRequestCollection
		{
			internal readonly List<KeyValuePair<string, string>> Requests = new List<KeyValuePair<string, string>>();

			/// <summary>
			/// Compares localFolder with the feed's folder remoteName.
			/// </summary>
			public void AddFileRequest(string localFolder, string remoteName)
			{
				Requests.Add(new KeyValuePair<string, string>(localFolder, remoteName));
			}
		}

		public class FileInfo : NeededUpdate
		{
		}

		private static readonly XNamespace ns = SoapCall.Namespace;
		private static string serviceUrl;

		internal static string ServiceUrl
		{
			get
			{
				if (serviceUrl == null)
					serviceUrl = ConfigurationManager.AppSettings["UpdateServiceUrl"];
				if (string.IsNullOrWhiteSpace(serviceUrl))
					throw new InvalidOperationException("No update service address is configured (appSetting UpdateServiceUrl).");
				return serviceUrl;
			}
			set { serviceUrl = value; }
		}

		public static UpdateCollection GetNeededUpdates(string localPath, string remoteFolder, string dbname)
		{
			var reqs = new FileInfoRequestCollection();
			reqs.AddFileRequest(localPath, remoteFolder);
			return GetNeededUpdates2(reqs, dbname);
		}

		public static UpdateCollection GetNeededUpdates2(FileInfoRequestCollection reqs, string dbname = null)
		{
			return GetNeededUpdates3(reqs, dbname, 0, "Standard");
		}

		public static UpdateCollection GetNeededUpdates3(FileInfoRequestCollection reqs, string dbname, int parentCompanyId, string updateMode)
		{
			var updates = new UpdateCollection();
			var requests = reqs.Requests.Where(r => !string.IsNullOrEmpty(r.Key) && !string.IsNullOrEmpty(r.Value)).ToList();
			foreach (var skipped in reqs.Requests.Except(requests))
				Logger.WriteToLog(string.Format("Skipping update request without a folder: '{0}' -> '{1}'", skipped.Key, skipped.Value));
			if (requests.Count == 0)
				return updates;

			XElement result = SoapCall.Call(ServiceUrl, "GetFileInfos3",
				new XElement(ns + "updateKeys", requests.Select(r => r.Value).Distinct(StringComparer.OrdinalIgnoreCase)
					.Select(k => new XElement(ns + "string", k))),
				new XElement(ns + "dbname", dbname ?? string.Empty),
				new XElement(ns + "parentCompanyID", parentCompanyId),
				new XElement(ns + "updateMode", updateMode ?? "Standard"));

			foreach (XElement info in result.Elements(ns + "SerFileInfo"))
			{
				string key = (string)info.Element(ns + "UpdateKey");
				string fileName = (string)info.Element(ns + "FileName");
				string md5 = (string)info.Element(ns + "MD5");
				bool transparent = (bool?)info.Element(ns + "Transparent") ?? false;
				foreach (var request in requests.Where(r => string.Equals(r.Value, key, StringComparison.OrdinalIgnoreCase)))
				{
					string localFile = Path.Combine(request.Key, fileName);
					if (File.Exists(localFile) && string.Equals(FileMD5(localFile), md5, StringComparison.OrdinalIgnoreCase))
						continue;
					updates.Add(new FileInfo
					{
						UpdateKey = key,
						FileName = fileName,
						LocalFolder = request.Key,
						MD5 = md5,
						Transparent = transparent,
						UpdateMode = updateMode ?? "Standard"
					});
				}
			}
			return updates;
		}

		/// <summary>
		/// Downloads each update into its folder. A file that is in use is moved aside to
		/// "name.old" so the new one can take its place. With continueOnError a failed file is
		/// logged and the rest still applied.
		/// </summary>
		public static void ApplyUpdates(UpdateCollection updates, bool continueOnError)
		{
			foreach (FileInfo update in updates)
			{
				try
				{
					XElement result = SoapCall.Call(ServiceUrl, "GetUpdatedFile",
						new XElement(ns + "updateKey", update.UpdateKey),
						new XElement(ns + "fileName", update.FileName),
						new XElement(ns + "updateMode", update.UpdateMode));
					ReplaceFile(Path.Combine(update.LocalFolder, update.FileName), Convert.FromBase64String(result.Value));
					Logger.WriteToLog("Updated " + Path.Combine(update.LocalFolder, update.FileName));
				}
				catch (Exception ex)
				{
					if (!continueOnError)
						throw;
					Logger.WriteToLog(ex, "Could not apply the update of " + update.FileName);
				}
			}
		}

		private static void ReplaceFile(string target, byte[] content)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			string incoming = target + ".new";
			File.WriteAllBytes(incoming, content);
			if (File.Exists(target))
			{
				try
				{
					File.Delete(target);
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
				{
					string old = target + ".old";
					if (File.Exists(old))
						File.Delete(old);
					File.Move(target, old);
				}
			}
			File.Move(incoming, target);
		}

		private static string FileMD5(string path)
		{
			using (var md5 = MD5.Create())
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
		}
	}
}
