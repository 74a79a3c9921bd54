/*
 * Filters employees by division code in column DIVISIONCODE_I, listing the codes in HR2DIV02 whose
 * company code equals the current database name. Unlike the department list, it has no "[Blank]"
 * entry and no sort order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Syvetix;

namespace Syvetix.PayrollInspector.Trackers
{
    public class LimitingFactorDivision : LimitingFactorFilter
    {
        public LimitingFactorDivision(string trackerName, SqlConnection con)
            :base(trackerName, con)
        {
            filterType = "Division";
            columnName = "DIVISIONCODE_I";
        }


        internal override void FillPossibleLimitingValues()
        {
            _possibleLimitingValues = new List<string>();
            // When HR2DIV02 does not exist the batch returns no rows and the list stays empty.
            // Because the base class refills an empty list, the query then runs again on each
            // later request.
            string sql = "IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'HR2DIV02') select DIVISIONCODE_I from HR2DIV02 WHERE COMPANYCODE_I = DB_Name()";
            using (SqlCommand cmd = new SqlCommand(sql, connection))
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
