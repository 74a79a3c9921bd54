/*
 * Filters by employment type: the database stores types as the integers 1 to 6, but the user picks
 * from their names. The dictionary maps each number to its name, and the filter fragment turns the
 * active names back into numbers for a NOT IN list.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Syvetix;

namespace Syvetix.PayrollInspector.Trackers
{
    public class LimitingFactorEmployeeType : LimitingFactorFilter
    {
        Dictionary<int, string> dbValueToNameMapping;
        public LimitingFactorEmployeeType(string trackerName, SqlConnection con)
            : base(trackerName, con)
        {
            columnName = "EMPLOYMENTTYPE";
            filterType = "EmployeeType";
            //Constant values are hard coded here and in the emp search.
            dbValueToNameMapping = new Dictionary<int, string>();
            dbValueToNameMapping.Add(1, "Full Time Regular");
            dbValueToNameMapping.Add(2, "Full Time Temp");
            dbValueToNameMapping.Add(3, "Part Time Regular");
            dbValueToNameMapping.Add(4, "Part Time Temp");
            dbValueToNameMapping.Add(5, "Intern");
            dbValueToNameMapping.Add(6, "Other");
        }


        internal override void FillPossibleLimitingValues()
        {
            // These names must match the dictionary values exactly, since the fragment looks each
            // one up by value.
            _possibleLimitingValues = new List<string>();
            //Constant values are hard coded here and in the emp search.
            _possibleLimitingValues.Add("Full Time Regular");
            _possibleLimitingValues.Add("Full Time Temp");
            _possibleLimitingValues.Add("Part Time Regular");
            _possibleLimitingValues.Add("Part Time Temp");
            _possibleLimitingValues.Add("Intern");
            _possibleLimitingValues.Add("Other");            
        }

        public override string GetSqlFilterTextWithoutWHERE()
        {
            string ret = "";

            //format the values and parameters for our where if statement
            List<int> valuesList = new List<int>();
            if (ActiveLimitingValues.Count > 0)
            {
                foreach (string unformattedValue in ActiveLimitingValues)
                {
                    // Names absent from the dictionary are skipped, and the numbers are written
                    // unquoted as plain integers: active "Intern" and "Other" give
                    // e.EMPLOYMENTTYPE NOT IN (5,6).
                    if (dbValueToNameMapping.ContainsValue(unformattedValue))
                    {
                        // Reverse lookup that scans the pairs for the first whose name matches and
                        // takes its key.
                        valuesList.Add(dbValueToNameMapping.Where(kv => kv.Value == unformattedValue).First().Key);
                    }
                }
                ret = string.Format("e.{0} NOT IN ({1})", columnName, string.Join(",", valuesList.ToArray()));
            }

            return ret;
        }
    }
}
