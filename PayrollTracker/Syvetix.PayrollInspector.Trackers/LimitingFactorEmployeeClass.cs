/*
 * Filters employees by class in column EMPLCLAS, offering "[Blank]" followed by every class code
 * from UPR41200 in sorted order. The base class loads the active values and builds the NOT IN
 * fragment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Syvetix;

namespace Syvetix.PayrollInspector.Trackers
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
            _possibleLimitingValues = new List<string>();
            _possibleLimitingValues.Add("[Blank]");
            string sql = "select EMPLCLAS from UPR41200 order by EMPLCLAS";
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // Trimmed so codes compare equal to the trimmed active values read back
                        // from GS_DPITrackerFilters.
                        _possibleLimitingValues.Add(r.GetString("EMPLCLAS").Trim());
                    }
                }
            }
        }
    }
}
