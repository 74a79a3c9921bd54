/*
 * Limits tracker results by department code in column DEPRTMNT; its only override fills the choice
 * list, so the filter text comes from the inherited LimitingFactorFilter.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Syvetix.PayrollInspector.Filtering
{
    public class LimitingFactorDepartment : LimitingFactorFilter
    {
        public LimitingFactorDepartment(string trackerName, SqlConnection con)
            : base(trackerName, con)
        {
            columnName = "DEPRTMNT";
            filterType = "Department";
        }

        internal override void FillPossibleLimitingValues()
        {
            // The list is rebuilt from scratch on each call, so repeated calls do not pile up
            // entries; [Blank] always comes first, ahead of the codes read from UPR40300 in sorted
            // order.
            _possibleLimitingValues = new List<string>();
            _possibleLimitingValues.Add("[Blank]");
            using (SqlCommand cmd = new SqlCommand("select DEPRTMNT from UPR40300 order by DEPRTMNT", connection))
            {
                using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        _possibleLimitingValues.Add(r.GetString("DEPRTMNT").Trim());
                    }
                }
            }
        }

    }
}
