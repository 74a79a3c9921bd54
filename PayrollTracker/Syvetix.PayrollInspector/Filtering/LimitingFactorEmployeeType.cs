/*
 * Limits tracker results by employment type, which is stored as a number in EMPLOYMENTTYPE. The
 * user picks from six fixed names, and the filter text maps the chosen names back to their numbers
 * through dbValueToNameMapping.
 */
using System.Data.SqlClient;
using Syvetix.PayrollInspector;
using System.Collections.Generic;
using System.Linq;


namespace Syvetix.PayrollInspector.Filtering
{
    public class LimitingFactorEmployeeType : LimitingFactorFilter
    {
        /// <summary>
        /// Maps the stored numbers 1 to 6 to display names; these must match the names added in
        /// FillPossibleLimitingValues exactly, because the lookup uses ordinal string equality.
        /// </summary>
        Dictionary<int, string> dbValueToNameMapping;
        public LimitingFactorEmployeeType(string trackerName, SqlConnection con)
            : base(trackerName, con)
        {
            columnName = "EMPLOYMENTTYPE";
            filterType = "EmployeeType";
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
            _possibleLimitingValues = new List<string>();
            _possibleLimitingValues.Add("Full Time Regular");
            _possibleLimitingValues.Add("Full Time Temp");
            _possibleLimitingValues.Add("Part Time Regular");
            _possibleLimitingValues.Add("Part Time Temp");
            _possibleLimitingValues.Add("Intern");
            _possibleLimitingValues.Add("Other");
        }


        /// <summary>
        /// Each active name found in the mapping is turned back into its key by scanning the pairs,
        /// and names that are not found are skipped. With Intern and Other selected, the result is
        /// e.EMPLOYMENTTYPE NOT IN (5,6), so rows of those types are left out. With no active
        /// values, the result is an empty string.
        /// </summary>
        public override string GetSqlFilterTextWithoutWHERE()
        {
            string retVal = "";
            List<int> sqlLimitingVals = new List<int>();
            if (ActiveLimitingValues.Count > 0)
            {

                foreach (string s in ActiveLimitingValues)
                {
                    if (this.dbValueToNameMapping.ContainsValue(s))
                        sqlLimitingVals.Add(this.dbValueToNameMapping.Where(kv => kv.Value == s).First().Key);
                }
                retVal = string.Format("e.{0} NOT IN ({1})", columnName, string.Join<int>(",", sqlLimitingVals.ToArray()));
            }
            return retVal;
        }

    }
}
