using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// The Act 32 (Pennsylvania PSD) and work-location jurisdiction settings, kept as
	/// [Name]/[Value] rows of the company's GSACT32HASH table. Work-location keys have the form
	/// WORKLOC{TYPE}JUR{n}:{LOCATNID}, for example WORKLOCSTATEJUR1:MAIN.
	/// </summary>
	public static class Act32Utils
	{
		public class EEPSDFieldOption
		{
			public EEPSDFieldOption(string friendlyName, string dbTableAndFieldName)
			{
				FriendlyName = friendlyName;
				DBTableAndFieldName = dbTableAndFieldName;
			}

			public string FriendlyName { get; private set; }
			public string DBTableAndFieldName { get; private set; }
		}

		/// <summary>
		/// The GP fields an employee's resident PSD code can be kept in.
		/// </summary>
		public static IList<EEPSDFieldOption> EEPSDFieldOptions
		{
			get
			{
				var options = new List<EEPSDFieldOption>
				{
					new EEPSDFieldOption("User Defined 1", "UPR00100.USERDEF1"),
					new EEPSDFieldOption("User Defined 2", "UPR00100.USERDEF2"),
					new EEPSDFieldOption("Home Address 2", "UPR00102.ADDRESS2"),
					new EEPSDFieldOption("Home Address 3", "UPR00102.ADDRESS3")
				};
				for (int i = 1; i <= 8; i++)
					options.Add(new EEPSDFieldOption("Internet Field " + i, "SY01200.INET" + i));
				return options;
			}
		}

		private static readonly Regex workLocationJurKey = new Regex("^WORKLOC(?<type>.+)JUR(?<n>[0-9]+):(?<loc>.*)$");

		/// <summary>
		/// Null when the name has no row.
		/// </summary>
		public static string GetValueFromAct32Hash(string key, SqlConnection con)
		{
			GreatPlains.OpenIfClosed(con);
			using (var cmd = new SqlCommand("SELECT [Value] FROM GSACT32HASH WHERE [Name] = @Name", con))
			{
				cmd.Parameters.AddWithValue("@Name", key);
				return GreatPlains.Trimmed(cmd.ExecuteScalar());
			}
		}

		/// <summary>
		/// Replaces the name's row; a null value only removes it.
		/// </summary>
		public static void SetValueForAct32Hash(string key, string value, SqlConnection con)
		{
			GreatPlains.OpenIfClosed(con);
			using (var cmd = new SqlCommand("DELETE FROM GSACT32HASH WHERE [Name] = @Name;", con))
			{
				cmd.Parameters.AddWithValue("@Name", key);
				if (value != null)
				{
					cmd.CommandText += "INSERT INTO GSACT32HASH ([Name],[Value]) VALUES (@Name, @Value);";
					cmd.Parameters.AddWithValue("@Value", value);
				}
				cmd.ExecuteNonQuery();
			}
		}

		public static Dictionary<string, string> GetAllStatesFromAct32Hash(SqlConnection con)
		{
			return ValuesByLocation("WORKLOCSTATEJUR1:", con);
		}

		public static Dictionary<string, string> GetAllCoutriesFromAct32Hash(SqlConnection con)
		{
			return ValuesByLocation("WORKLOCCOUNTRYJUR1:", con);
		}

		public static Dictionary<string, string> GetAllLocalJur1sFromAct32Hash(SqlConnection con)
		{
			return ValuesByLocation("WORKLOCLOCALJUR1:", con);
		}

		public static Dictionary<string, string> GetAllLocalJur2sFromAct32Hash(SqlConnection con)
		{
			return ValuesByLocation("WORKLOCLOCALJUR2:", con);
		}

		/// <summary>
		/// The reciprocity keys (RCPRCTY:US-{home}:US-{work}) whose stored "{bool}~{utc}" value
		/// says the employees signed the agreement.
		/// </summary>
		public static List<string> GetAllStateReciprocitiesFromAct32Hash(SqlConnection con)
		{
			bool signed;
			return ReadRows("RCPRCTY:", con)
				.Where(r => r.Value != null && bool.TryParse(r.Value.Split('~')[0], out signed) && signed)
				.Select(r => r.Key)
				.ToList();
		}

		/// <summary>
		/// The Act 32 names recorded as edited by hand (GS_EEGeocodeWorkLocationsManuallyUpdated);
		/// each contains its location ID.
		/// </summary>
		public static List<string> GetAllManuallyUpdatedWorkLocations(SqlConnection con)
		{
			GreatPlains.OpenIfClosed(con);
			var names = new List<string>();
			using (var cmd = new SqlCommand("SELECT WorkLocationID FROM GS_EEGeocodeWorkLocationsManuallyUpdated WHERE manuallyUpdated = 1", con))
			using (var reader = cmd.ExecuteReader())
			{
				while (reader.Read())
					names.Add(GreatPlains.Trimmed(reader[0]));
			}
			return names;
		}

		/// <summary>
		/// Every stored work-location jurisdiction, grouped by location ID.
		/// </summary>
		public static Dictionary<string, List<WorkLocationJurInfo>> GetWorkLocationsAndJurs(SqlConnection con)
		{
			var result = new Dictionary<string, List<WorkLocationJurInfo>>();
			foreach (var row in ReadRows("WORKLOC", con))
			{
				Match m = workLocationJurKey.Match(row.Key);
				if (!m.Success)
					continue;
				string location = m.Groups["loc"].Value;
				if (!result.ContainsKey(location))
					result.Add(location, new List<WorkLocationJurInfo>());
				result[location].Add(new WorkLocationJurInfo
				{
					WorkLocationID = location,
					JurisdictionType = m.Groups["type"].Value,
					Jurisdiction = row.Value
				});
			}
			return result;
		}

		/// <summary>
		/// Removes the rows whose name starts with prefix and belongs to one of the given
		/// locations, keeping the explicit WORKLOCPSD entries.
		/// </summary>
		public static void ClearValuesFromAct32HashByLocationsToDeleteExceptExplicitWorkLocPSD(string prefix, List<string> locationsToDelete, SqlConnection con)
		{
			var names = ReadRows(prefix, con)
				.Select(r => r.Key)
				.Where(n => !n.StartsWith("WORKLOCPSD:", StringComparison.OrdinalIgnoreCase)
					&& n.Contains(":") && locationsToDelete.Contains(n.Substring(n.IndexOf(':') + 1)))
				.ToList();
			foreach (string name in names)
			{
				using (var cmd = new SqlCommand("DELETE FROM GSACT32HASH WHERE [Name] = @Name", con))
				{
					cmd.Parameters.AddWithValue("@Name", name);
					cmd.ExecuteNonQuery();
				}
			}
		}

		private static Dictionary<string, string> ValuesByLocation(string prefix, SqlConnection con)
		{
			var result = new Dictionary<string, string>();
			foreach (var row in ReadRows(prefix, con))
			{
				string location = row.Key.Substring(prefix.Length);
				if (!result.ContainsKey(location))
					result.Add(location, row.Value);
			}
			return result;
		}

		private static List<KeyValuePair<string, string>> ReadRows(string prefix, SqlConnection con)
		{
			GreatPlains.OpenIfClosed(con);
			var rows = new List<KeyValuePair<string, string>>();
			using (var cmd = new SqlCommand("SELECT [Name], [Value] FROM GSACT32HASH WHERE [Name] LIKE @Prefix", con))
			{
				cmd.Parameters.AddWithValue("@Prefix", prefix + "%");
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						string name = GreatPlains.Trimmed(reader[0]);
						if (name != null && name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
							rows.Add(new KeyValuePair<string, string>(name, GreatPlains.Trimmed(reader[1])));
					}
				}
			}
			return rows;
		}
	}
}
