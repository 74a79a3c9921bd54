/*
 * Filters by employee ID, offering "[Blank]" plus every ID from UPR00100. Unlike the base
 * fragment, it keeps only the employees whose IDs are active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Syvetix;

namespace Syvetix.PayrollInspector.Trackers
{
    public class LimitingFactorEmployeeID : LimitingFactorFilter
    {
        public LimitingFactorEmployeeID(string trackerName, SqlConnection con)
            : base(trackerName, con)
        {
            columnName = "EMPLOYID";
            filterType = "EmployeeID";
        }

        internal override void FillPossibleLimitingValues()
        {
            _possibleLimitingValues = new List<string>();
            _possibleLimitingValues.Add("[Blank]");
            string sql = "select EMPLOYID from UPR00100 order by EMPLOYID";
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        _possibleLimitingValues.Add(r.GetString("EMPLOYID").Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Builds an IN list rather than NOT IN, quoting each value through SqlStringPrep: active
        /// "A1" and "B'2" give e.EMPLOYID IN ('A1','B''2'). With no active values it returns an
        /// empty string and adds no condition.
        /// </summary>
        public override string GetSqlFilterTextWithoutWHERE()
        {
            string ret = "";
            //format the values and parameters for our where if statement
            List<string> valuesList = new List<string>();
            // Count reads through ActiveLimitingValues, which loads the stored values on first
            // use.
            if (ActiveLimitingValues.Count > 0)
            {
                foreach (string value in ActiveLimitingValues)
                {
                    valuesList.Add(SqlStringPrep(value));
                }
                ret = string.Format("e.{0} IN ({1})", columnName, string.Join(",", valuesList.ToArray()));
            }

            return ret;
        }
    }
}
