/*
 * Limits tracker results by division in column DIVISIONCODE_I, filling its choice list from the
 * HR2DIV02 rows whose COMPANYCODE_I equals the name of the current database.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Syvetix.PayrollInspector.Filtering
{
    public class LimitingFactorDivision : LimitingFactorFilter
    {
        public LimitingFactorDivision(string trackerName, SqlConnection con)
            : base(trackerName, con)
        {
            filterType = "Division";
            columnName = "DIVISIONCODE_I";
        }

        internal override void FillPossibleLimitingValues()
        {
            _possibleLimitingValues = new List<string>();
            // Unlike the other factors, no [Blank] entry is added and no order is set; when
            // HR2DIV02 does not exist the IF batch returns no result set, so the list stays empty.
            using (SqlCommand cmd = new SqlCommand("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'HR2DIV02') select DIVISIONCODE_I from HR2DIV02 WHERE COMPANYCODE_I = DB_Name()", connection))
            {
                using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        _possibleLimitingValues.Add(r.GetString("DIVISIONCODE_I").Trim());
                    }
                }
            }
           
        }

    }
}
