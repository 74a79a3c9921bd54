using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// Helpers for the Dynamics GP databases: connections, the system database and the company
	/// and location master tables.
	/// </summary>
	public static class GreatPlains
	{
		public class PackageLocation
		{
			public string LocationID { get; set; }
			public string LocationName { get; set; }
			public string StreetAddress1 { get; set; }
			public string City { get; set; }
			public string State { get; set; }
			public string ZipFive { get; set; }
			public string ZipExtension { get; set; }
			/// <summary>
			/// Display marker of the location's geocode state ("! ", "? ", "~"); set by the work
			/// location screens.
			/// </summary>
			public string Prefix { get; set; }
			public string PrefixStatus { get; set; }
		}

		/// <summary>
		/// GP's EMPLOYMENTTYPE codes.
		/// </summary>
		public enum EmploymentType
		{
			None = 0,
			FullTimeRegular = 1,
			FullTimeTemp = 2,
			PartTimeRegular = 3,
			PartTimeTemp = 4,
			Intern = 5,
			Other = 6
		}

		/// <summary>
		/// GP's PAYTYPE codes (UPR40600); code 1, which GP calls hourly, is the regular pay type.
		/// </summary>
		public enum PayType
		{
			Regular = 1,
			Salary = 2,
			Piecework = 3,
			Commission = 4,
			BusinessExpense = 5,
			Overtime = 6,
			DoubleTime = 7,
			Vacation = 8,
			Sick = 9,
			Holiday = 10,
			Pension = 11,
			Other = 12,
			EarnedIncomeCredit = 13,
			ChargedTips = 14,
			ReportedTips = 15,
			MinimumWageBalance = 16
		}

		private const string DefaultSystemDatabase = "DYNAMICS";
		private static readonly ConcurrentDictionary<string, string> systemDatabases = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public static SqlConnection GetSqlConnection(string server, string catalog, string user, string password)
		{
			return GetSqlConnection(server, catalog, user, password, false, false);
		}

		/// <summary>
		/// Returns an opened connection. The password stays in ConnectionString, because callers
		/// build further connections from it.
		/// </summary>
		public static SqlConnection GetSqlConnection(string server, string catalog, string user, string password, bool multipleActiveResultSets, bool isWindowsAuth)
		{
			var builder = new SqlConnectionStringBuilder();
			builder.DataSource = server;
			builder.InitialCatalog = catalog;
			if (isWindowsAuth)
			{
				builder.IntegratedSecurity = true;
			}
			else
			{
				builder.UserID = user ?? string.Empty;
				builder.Password = password ?? string.Empty;
			}
			builder.PersistSecurityInfo = true;
			builder.MultipleActiveResultSets = multipleActiveResultSets;

			var con = new SqlConnection(builder.ConnectionString);
			con.Open();
			return con;
		}

		/// <summary>
		/// The name of GP's system database for a company, from the company's SY00100.DBNAME;
		/// DYNAMICS when the company does not name one.
		/// </summary>
		public static string GetSystemDB(string companyDatabase, SqlConnection con)
		{
			string key = con.DataSource + "|" + companyDatabase;
			string systemDatabase;
			if (systemDatabases.TryGetValue(key, out systemDatabase))
				return systemDatabase;

			systemDatabase = DefaultSystemDatabase;
			OpenIfClosed(con);
			try
			{
				using (var cmd = new SqlCommand("SELECT TOP 1 DBNAME FROM " + Bracket(companyDatabase) + "..SY00100", con))
				{
					var name = cmd.ExecuteScalar() as string;
					if (!string.IsNullOrWhiteSpace(name))
						systemDatabase = name.Trim();
				}
			}
			catch (SqlException ex)
			{
				Logger.WriteToLog("Could not read the system database name of " + companyDatabase + "; using " + DefaultSystemDatabase + ".", ex);
			}
			systemDatabases[key] = systemDatabase;
			return systemDatabase;
		}

		/// <summary>
		/// The company master table (SY01500) qualified with the system database, ready to be
		/// placed after FROM or JOIN.
		/// </summary>
		public static string GetMasterCompaniesTableWithPrefix(SqlConnection con)
		{
			return GetSystemDB(con.Database, con) + "..SY01500";
		}

		public static string GPCompanyName(SqlConnection con)
		{
			OpenIfClosed(con);
			using (var cmd = new SqlCommand("SELECT CMPNYNAM FROM " + GetMasterCompaniesTableWithPrefix(con) + " WHERE INTERID = @INTERID", con))
			{
				cmd.Parameters.AddWithValue("@INTERID", con.Database);
				return (cmd.ExecuteScalar() as string)?.Trim();
			}
		}

		/// <summary>
		/// The company's GP locations (SY00600), or only the one with locationID, or only the
		/// company's headquarters location (SY01500.LOCATNID).
		/// </summary>
		public static List<PackageLocation> GetGPLocations(SqlConnection con, string locationID, bool headquartersOnly)
		{
			OpenIfClosed(con);
			if (headquartersOnly)
			{
				using (var cmd = new SqlCommand("SELECT LOCATNID FROM " + GetMasterCompaniesTableWithPrefix(con) + " WHERE INTERID = @INTERID", con))
				{
					cmd.Parameters.AddWithValue("@INTERID", con.Database);
					locationID = (cmd.ExecuteScalar() as string)?.Trim() ?? string.Empty;
				}
			}

			var locations = new List<PackageLocation>();
			using (var cmd = new SqlCommand("SELECT LOCATNID, LOCATNNM, ADDRESS1, CITY, STATE, ZIPCODE FROM SY00600", con))
			{
				if (locationID != null)
				{
					cmd.CommandText += " WHERE LOCATNID = @LOCATNID";
					cmd.Parameters.AddWithValue("@LOCATNID", locationID);
				}
				cmd.CommandText += " ORDER BY LOCATNID";
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						string zip, zip4;
						Conversions.FixZip(Trimmed(reader["ZIPCODE"]), out zip, out zip4);
						locations.Add(new PackageLocation
						{
							LocationID = Trimmed(reader["LOCATNID"]),
							LocationName = Trimmed(reader["LOCATNNM"]),
							StreetAddress1 = Trimmed(reader["ADDRESS1"]),
							City = Trimmed(reader["CITY"]),
							State = Trimmed(reader["STATE"]),
							ZipFive = zip,
							ZipExtension = zip4
						});
					}
				}
			}
			return locations;
		}

		internal static void OpenIfClosed(SqlConnection con)
		{
			if (con.State == ConnectionState.Closed)
				con.Open();
		}

		/// <summary>
		/// GP pads its char columns; values are read back trimmed, and NULL as null.
		/// </summary>
		internal static string Trimmed(object value)
		{
			return value == null || value == DBNull.Value ? null : value.ToString().Trim();
		}

		private static string Bracket(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}
	}
}
