using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Syvetix.GSUtils;

namespace Syvetix.GSLocalTaxUpdater
{
	/// <summary>
	/// Applies a product's SQL updates from the update feed (the GS service's GetSqlUpdates at the
	/// UpdateServiceUrl appSetting) to a database, in update ID order. The last applied ID is kept
	/// in the database's GSHASH under LastSqlUpdateID~{Product}~{Type}.
	/// </summary>
	public class SqlUpdater
	{
		public enum DatabaseType
		{
			Payroll
		}

		private static readonly Regex goLine = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
		private SqlConnection connection;
		private bool closeWhenDone;
		private List<KeyValuePair<int, string>> unapplied;

		public string Product { get; set; }
		public DatabaseType Type { get; set; }
		public bool ShowPermissionsWarning { get; set; }

		public void SetConnection(SqlConnection connection, bool closeWhenDone)
		{
			this.connection = connection;
			this.closeWhenDone = closeWhenDone;
			unapplied = null;
		}

		/// <summary>
		/// Whether the login owns the database (the updates create and alter objects).
		/// </summary>
		public bool HasEnoughPermissions
		{
			get
			{
				GreatPlains.OpenIfClosed(connection);
				bool owner;
				using (var cmd = new SqlCommand("SELECT IS_MEMBER('db_owner')", connection))
					owner = Convert.ToInt32(cmd.ExecuteScalar() ?? 0) == 1;
				if (!owner && ShowPermissionsWarning)
					VisualUtils.ShowError("The SQL login does not have the permissions needed to apply the " + Product + " database updates to " + connection.Database + ".", "Insufficient Permissions");
				return owner;
			}
		}

		public int UnappliedCount
		{
			get { return Unapplied.Count; }
		}

		/// <summary>
		/// Runs each unapplied update (its batches end at GO lines) and records its ID; with
		/// continueOnError a failed update is logged and the next one tried, otherwise it throws.
		/// </summary>
		public void ApplyAllUpdates(bool continueOnError)
		{
			try
			{
				foreach (var update in Unapplied.ToList())
				{
					try
					{
						foreach (string batch in goLine.Split(update.Value).Where(b => b.Trim().Length > 0))
						{
							using (var cmd = new SqlCommand(batch, connection))
							{
								cmd.CommandTimeout = 600;
								cmd.ExecuteNonQuery();
							}
						}
						SaveLastAppliedID(update.Key);
						Unapplied.Remove(update);
						Logger.WriteToLog(string.Format("Applied SQL update {0} of {1} to {2}.", update.Key, Product, connection.Database));
					}
					catch (Exception ex)
					{
						if (!continueOnError)
							throw;
						Logger.WriteToLog(ex, string.Format("SQL update {0} of {1} failed.", update.Key, Product));
					}
				}
			}
			finally
			{
				if (closeWhenDone)
					connection.Close();
			}
		}

		private string HashKey
		{
			get { return "LastSqlUpdateID~" + Product + "~" + Type; }
		}

		private List<KeyValuePair<int, string>> Unapplied
		{
			get
			{
				if (unapplied == null)
				{
					XNamespace ns = SoapCall.Namespace;
					XElement result = SoapCall.Call(Transmit.ServiceUrl, "GetSqlUpdates",
						new XElement(ns + "webKey", string.Empty),
						new XElement(ns + "product", Product),
						new XElement(ns + "lastUpdateID", LastAppliedID()));
					unapplied = result.Elements(ns + "SqlUpdate")
						.Select(u => new KeyValuePair<int, string>((int)u.Element(ns + "UpdateID"), (string)u.Element(ns + "Script")))
						.Where(u => u.Key > LastAppliedID())
						.OrderBy(u => u.Key)
						.ToList();
				}
				return unapplied;
			}
		}

		private int LastAppliedID()
		{
			GreatPlains.OpenIfClosed(connection);
			using (var cmd = new SqlCommand("SELECT [VALUE] FROM GSHASH WHERE [KEY] = @KEY", connection))
			{
				cmd.Parameters.AddWithValue("@KEY", HashKey);
				int id;
				return int.TryParse(GreatPlains.Trimmed(cmd.ExecuteScalar()), out id) ? id : 0;
			}
		}

		private void SaveLastAppliedID(int id)
		{
			using (var cmd = new SqlCommand("DELETE FROM GSHASH WHERE [KEY] = @KEY; INSERT INTO GSHASH ([KEY], [VALUE]) VALUES (@KEY, @VALUE);", connection))
			{
				cmd.Parameters.AddWithValue("@KEY", HashKey);
				cmd.Parameters.AddWithValue("@VALUE", id.ToString());
				cmd.ExecuteNonQuery();
			}
		}
	}
}
