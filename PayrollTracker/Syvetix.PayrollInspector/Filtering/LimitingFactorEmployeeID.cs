/*
 * Limits tracker results by employee ID: the choice list is [Blank] plus every EMPLOYID from
 * UPR00100, and this class builds its own filter text that matches the chosen IDs with an IN list.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Syvetix.PayrollInspector.Filtering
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
            using (SqlCommand cmd = new SqlCommand("select EMPLOYID from UPR00100 order by EMPLOYID", connection))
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
        /// Returns an empty string when no value is active; otherwise each active value passes
        /// through SqlStringPrep and the results are joined by commas, so two active IDs give
        /// e.EMPLOYID IN (p1,p2), with p1 and p2 their prepared forms.
        /// </summary>
        public override string GetSqlFilterTextWithoutWHERE()
        {
            string retVal = "";
            List<string> sqlLimitingVals = new List<string>();
            if (ActiveLimitingValues.Count > 0)
            {

                foreach (string s in ActiveLimitingValues)
                {
                    sqlLimitingVals.Add(LimitingFactorFilter.SqlStringPrep(s));
                }
                // The column is qualified with alias e, so the query this text is placed into must
                // name its employee table e.
                retVal = string.Format("e.{0} IN ({1})", columnName, String.Join(",", sqlLimitingVals.ToArray()));
            }
            return retVal;
        }
       
    }
}
