/*
 * Filters employees by department. Its possible values are a leading "[Blank]" entry followed by
 * every department code from UPR40300, trimmed and sorted. The base class builds the NOT IN
 * fragment against column DEPRTMNT.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Syvetix;

namespace Syvetix.PayrollInspector.Trackers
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
            _possibleLimitingValues = new List<string>();
            _possibleLimitingValues.Add("[Blank]");
            string sql = "select DEPRTMNT from UPR40300 order by DEPRTMNT";
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // Trimming drops padding so codes match the trimmed values read back as
                        // active filter values.
                        _possibleLimitingValues.Add(r.GetString("DEPRTMNT").Trim());
                    }
                }
            }
        }
    }
}
