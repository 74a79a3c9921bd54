/*
 * Limits tracker results by employee class in column EMPLCLAS, offering [Blank] and then every
 * class code from UPR41200 in sorted order as choices.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Syvetix.PayrollInspector.Filtering
{
    public class LimitingFactorEmployeeClass : LimitingFactorFilter
    {
        public LimitingFactorEmployeeClass(string trackerName, SqlConnection con)
            : base(trackerName, con)
        {
            columnName = "EMPLCLAS";
            filterType = "EmployeeClass";
        }

        internal override void FillPossibleLimitingValues()
        {
            // The list is replaced on each call rather than appended to, so calling this twice
            // gives the same choices once.
            _possibleLimitingValues = new List<string>();
            _possibleLimitingValues.Add("[Blank]");
            using (SqlCommand cmd = new SqlCommand("select EMPLCLAS from UPR41200 order by EMPLCLAS", connection))
            {
                using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // Codes are trimmed of surrounding spaces before being added, so the
                        // choices hold the bare codes.
                        _possibleLimitingValues.Add(r.GetString("EMPLCLAS").Trim());
                    }
                }
            }
        }

    }
}
