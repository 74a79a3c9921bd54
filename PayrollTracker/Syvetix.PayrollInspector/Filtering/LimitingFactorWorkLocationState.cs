/*
 * Lets the user exclude employees by the state of their work location. States are offered as
 * choices, but the SQL excludes by LOCATNID, using a map from each state to its location IDs
 * loaded from SY00600 joined to GSCompanyView. The constructor loads the map at once, opening the
 * connection if needed, so creating this filter, as GetPossibleFilters does, already runs a query.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Syvetix.PayrollInspector.Filtering
{
    public class LimitingFactorWorkLocationState : LimitingFactorFilter
    {
        /// <summary>
        /// Maps each state, as read and untrimmed, to the IDs of its work locations.
        /// </summary>
        private Dictionary<string, List<string>> statesToWorkLocationIDs;

        public LimitingFactorWorkLocationState(string trackerName, SqlConnection con)
            : base(trackerName, con)
        { 
            columnName = "LOCATNID";
            filterType = "WorkLocationState";
            FillPossibleLimitingValues();
        }

        public override List<string> PossibleLimitingValues()
        {
            if (statesToWorkLocationIDs == null)
            {
                FillPossibleLimitingValues();
            }

            // Returns a new list of the map's keys in the dictionary's enumeration order.
            return statesToWorkLocationIDs.Keys.ToList();
        }


        internal override void FillPossibleLimitingValues()
        {
            // Unlike the other queries here, this opens the connection itself when it is not open.
            if (connection.State != System.Data.ConnectionState.Open)
                connection.Open();
            statesToWorkLocationIDs = new Dictionary<string, List<string>>();

            string sqlCommand = @"select l.STATE, l.LOCATNID from SY00600 l inner join GSCompanyView s on s.CMPANYID = l.CMPANYID order by l.STATE";

            using (var cmd = new SqlCommand(sqlCommand, connection))
            using (var reader = (Syvetix.GSSqlDataReader)cmd.ExecuteReader())
                while (reader.Read())
                {
                    var state = reader.GetString("STATE");
                    // Rows with a null state are skipped, so their locations can never be excluded
                    // through this filter.
                    if (state != null)
                    {
                        var id = reader.GetString("LOCATNID");
                        if (!statesToWorkLocationIDs.ContainsKey(state))
                        {
                            statesToWorkLocationIDs.Add(state, new List<string>());
                        }
                        statesToWorkLocationIDs[state].Add(id);
                    }
                }
        }


        /// <summary>
        /// For WorkLocationState, this function replaces the provided state values with the underlying work location values to create a Sql string.
        /// </summary>
        public override string GetSqlFilterTextWithoutWHERE()
        {
            string result = "";
            List<string> modifiedLimitingValues = new List<string>();

            if (ActiveLimitingValues.Count > 0)
            {
                foreach (string s in ActiveLimitingValues)
                {
                    // A state missing from the map adds nothing; if no active state matches, the
                    // result stays empty and the view skips this filter.
                    if (statesToWorkLocationIDs.ContainsKey(s))
                    {
                        foreach (string WorkLocationID in statesToWorkLocationIDs[s])
                            modifiedLimitingValues.Add(SqlStringPrep(WorkLocationID));
                    }
                }
                // Active state "TX" mapped to locations L1 and L2 gives e.LOCATNID NOT IN
                // ('L1','L2'), with each ID trimmed and quoted by SqlStringPrep.
                if (modifiedLimitingValues.Count > 0)
                    result = string.Format("e.{0} NOT IN ({1})", columnName, string.Join(",", modifiedLimitingValues.ToArray()));
            }
            return result;
        }


    }
}
