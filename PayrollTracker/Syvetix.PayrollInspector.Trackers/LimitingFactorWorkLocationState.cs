/*
 * Filters by state, but the SQL condition still targets LOCATNID. Each state is mapped to the IDs
 * of its work locations. Active states are then turned into a NOT IN list of those IDs. The
 * constructor fills the map eagerly, and PossibleLimitingValues refills it only if it is null and
 * returns the state keys.
 */
using Syvetix.GSUtils;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Syvetix.PayrollInspector.Trackers
{
    public class LimitingFactorWorkLocationState : LimitingFactorFilter
    {
        /// <summary>
        /// Key is STATE as read, untrimmed; the value lists location IDs in query order.
        /// </summary>
        Dictionary<string, List<string>> statesToWorkLocationIDs;

        public LimitingFactorWorkLocationState(string trackerName, SqlConnection con) : base(trackerName, con)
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
            return statesToWorkLocationIDs.Keys.ToList();
        }

        internal override void FillPossibleLimitingValues()
        {
            // Opens the connection when needed and leaves it open after the fill.
            if (connection.State != System.Data.ConnectionState.Open)
            {
                connection.Open();
            }
            // A fresh map replaces any earlier one, so stale states disappear.
            statesToWorkLocationIDs = new Dictionary<string, List<string>>();

            using (SqlCommand command = new SqlCommand($"select l.STATE, l.LOCATNID from SY00600 l inner join GSCompanyView s on s.CMPANYID = l.CMPANYID order by l.STATE", connection))
            {
                using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string state = reader.GetString("STATE");
                        // Rows whose state comes back null are skipped and add no key.
                        if (state != null)
                        {
                            string worklocationid = reader.GetString("LOCATNID");
                            if (!statesToWorkLocationIDs.ContainsKey(state))
                            {
                                statesToWorkLocationIDs.Add(state, new List<string>());
                            }
                            statesToWorkLocationIDs[state].Add(worklocationid);

                        }
                    }
                }
            }
        }

        public override string GetSqlFilterTextWithoutWHERE()
        {
            string finalWhere = "";
            List<string> ids = new List<string>();
            // With no active states the filter text is empty, so no condition applies.
            if (ActiveLimitingValues.Count > 0)
            {
                foreach (string state in ActiveLimitingValues)
                {
                    // States missing from the map add no IDs.
                    if (statesToWorkLocationIDs.ContainsKey(state))
                    {
                        foreach (string id in statesToWorkLocationIDs[state])
                        {
                            ids.Add(SqlStringPrep(id));
                        }
                    }
                }
                // Example: active {"TX"} mapped to IDs A and B gives "e.LOCATNID NOT IN (A',B')",
                // with each ID first passed through SqlStringPrep.
                finalWhere = string.Format("e.{0} NOT IN ({1})", columnName, string.Join(",", ids.ToArray()));
            }
            return finalWhere;
        }
    }
}
