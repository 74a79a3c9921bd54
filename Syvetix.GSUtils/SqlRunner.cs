/*
 * Runs the typed SQL on the connection string given to the constructor and shows the first result
 * set in the grid. The other arguments only form the title.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// A support window that runs typed SQL on a connection and shows the first result set.
	/// </summary>
	public partial class SqlRunner : Form
	{
		private readonly string connectionString;

		public SqlRunner(string server, string catalog, string user, string password, string connectionString)
		{
			InitializeComponent();
			this.connectionString = connectionString;
			Text = "SQL Runner - " + server + "." + catalog + " (" + user + ")";
		}

		private void bRun_Click(object sender, EventArgs e)
		{
			try
			{
				using (var con = new SqlConnection(connectionString))
				using (var cmd = new SqlCommand(txtSql.Text, con))
				{
					con.Open();
					var table = new DataTable();
					using (SqlDataReader reader = cmd.ExecuteReader())
					{
						table.Load(reader);
						// No columns means no result set was returned, so the affected row count
						// is shown instead.
						labStatus.Text = table.Columns.Count > 0
							? table.Rows.Count + " row(s) returned."
							: reader.RecordsAffected + " row(s) affected.";
					}
					dgvResults.DataSource = table;
				}
			}
			catch (Exception ex)
			{
				// Any failure, including a SQL error, is shown in the status label.
				labStatus.Text = ex.Message;
			}
		}
	}
}
