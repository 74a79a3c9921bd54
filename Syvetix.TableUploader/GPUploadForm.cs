/*
 * Lists the given tables, and the Upload button runs the upload on a worker task while both
 * buttons are disabled. The worker opens one SQL connection and starts a batch on the service. It
 * then reads each table into a DataTable, writes it as XML with its schema, zips it and uploads it
 * under the batch ID, updating that table's status and the progress bar. Last, it counts distinct
 * key values and marks the batch complete with the elapsed seconds, the table count and a summary,
 * which the status label then shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix.TableUploader
{
	/// <summary>
	/// Uploads copies of the listed Dynamics GP tables to Syvetix through the GS service, as one
	/// upload batch with one zipped XML file (data and schema) per table.
	/// </summary>
	public partial class GPUploadForm : Form
	{
		/// <summary>
		/// Passed as the first argument of every service call.
		/// </summary>
		private const string webkey = "YOUR_WEB_KEY";

		private readonly string applicationPath;
		private readonly string connectionString;
		private readonly List<string> tables;
		private readonly int parentCompanyID;
		private readonly string keyTable;
		private readonly string keyColumn;

		/// <param name="keyTable">The table whose distinct keyColumn values the upload reports as its count, e.g. the employees of UPR00100.</param>
		public GPUploadForm(string applicationPath, string connectionString, List<string> tables, int parentCompanyID, string keyTable, string keyColumn)
		{
			InitializeComponent();

			this.applicationPath = applicationPath;
			this.connectionString = connectionString;
			this.tables = tables;
			this.parentCompanyID = parentCompanyID;
			this.keyTable = keyTable;
			this.keyColumn = keyColumn;

			foreach (var table in tables)
				lvTables.Items.Add(new ListViewItem(new[] { table, "" }));
			// Kept at least 1; Value counts finished tables, so it reaches Maximum when all are
			// done.
			progUpload.Maximum = Math.Max(1, tables.Count);
		}

		private async void bUpload_Click(object sender, EventArgs e)
		{
			bUpload.Enabled = bClose.Enabled = false;
			progUpload.Value = 0;
			labStatus.Text = "Uploading...";
			try
			{
				// Upload runs off the UI thread. The await resumes here on the UI thread, so the
				// label can be set directly.
				labStatus.Text = "Upload complete: " + await Task.Run(() => Upload());
			}
			catch (Exception ex)
			{
				Logger.WriteToLog(ex, "Error uploading Dynamics GP tables.");
				labStatus.Text = "The upload failed: " + ex.Message;
			}
			finally
			{
				bUpload.Enabled = bClose.Enabled = true;
			}
		}

		private string Upload()
		{
			var watch = Stopwatch.StartNew();
			var gs = new GSClientSecurityCommon.GSSecureService.GSService("");
			// The second client reuses the first one's binding, address and client certificate, so
			// both talk to the same endpoint.
			var client = new PayrollComplete_GP_Setup.PeldaDor.GSServiceSoapClient(gs.Endpoint.Binding, gs.Endpoint.Address);
			client.ClientCredentials.ClientCertificate.Certificate = gs.ClientCredentials.ClientCertificate.Certificate;
			try
			{
				using (var con = new SqlConnection(connectionString))
				{
					con.Open();
					string companyDir = parentCompanyID.ToString();
					// A 14-digit local timestamp names the batch folder; the same value goes to
					// StartUploadBatch and to every file upload.
					string postDateFolder = DateTime.Now.ToString("yyyyMMddHHmmss");
					int batchID = client.StartUploadBatch(webkey, companyDir, postDateFolder);

					for (int i = 0; i < tables.Count; i++)
					{
						ShowTableStatus(i, "Uploading", i);
						var data = new DataTable(tables[i]);
						// Table and column names cannot be SQL parameters, so they are
						// bracket-quoted by Quote.
						using (var adapter = new SqlDataAdapter("select * from " + Quote(tables[i]), con))
							adapter.Fill(data);
						byte[] xml;
						using (var stream = new MemoryStream())
						{
							data.WriteXml(stream, XmlWriteMode.WriteSchema);
							xml = stream.ToArray();
						}
						// Each table is sent as "<table>.zip", holding one entry "<table>.xml".
						string result = client.UploadOneFileForBatch(webkey, Environment.UserName, con.Database, companyDir, batchID.ToString(), "Uploaded from " + applicationPath,
							tables[i] + ".zip", ZipUtils.ZipUtility.ZipFile(xml, tables[i] + ".xml"), true, postDateFolder);
						Logger.WriteToLog("Uploaded " + tables[i] + " (" + data.Rows.Count + " rows): " + result);
						ShowTableStatus(i, data.Rows.Count.ToString("N0") + " rows uploaded", i + 1);
					}

					int keys;
					using (var cmd = new SqlCommand("select count(distinct " + Quote(keyColumn) + ") from " + Quote(keyTable), con))
						keys = Convert.ToInt32(cmd.ExecuteScalar());
					string content = tables.Count + " tables of " + con.Database + ", " + keys.ToString("N0") + " " + keyColumn + " in " + keyTable;
					client.MarkUploadAsCompleted(webkey, batchID, (int)watch.Elapsed.TotalSeconds, tables.Count, content);
					return content;
				}
			}
			finally
			{
				// Runs whether the upload succeeded or threw, so neither client is left open.
				client.Abort();
				gs.Abort();
			}
		}

		private static string Quote(string name)
		{
			// A closing bracket is doubled, e.g. a]b becomes [a]]b].
			return "[" + name.Replace("]", "]]") + "]";
		}

		private void ShowTableStatus(int index, string status, int tablesDone)
		{
			// Called from the worker thread, so the controls are changed through Invoke, which
			// waits until the UI thread has done it.
			Invoke((MethodInvoker)(() =>
			{
				lvTables.Items[index].SubItems[1].Text = status;
				progUpload.Value = tablesDone;
			}));
		}

		private void bClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
