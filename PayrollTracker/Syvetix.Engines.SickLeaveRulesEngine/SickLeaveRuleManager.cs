using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Syvetix.Engines.SickLeaveRulesEngine
{
    /// <summary>
    /// Splits the sick leave rules from the web service into the ones this company has set up
    /// (a row in GS_SickLeaveRuleSettings) and the ones still available to add.
    /// </summary>
    public class SickLeaveRuleManager
    {
        private string connectionString;

        public List<SickLeaveRule> ActiveSickLeaveRules { get; private set; }
        public List<SickLeaveRule> AvailableSickLeaveRules { get; private set; }

        public SickLeaveRuleManager(string connectionString)
        {
            this.connectionString = connectionString;
            refreshManager();
        }

        /// <summary>
        /// Rereads the company's rule names; both lists are sorted by rule name.
        /// </summary>
        public void refreshManager()
        {
            HashSet<string> setUpRuleNames = new HashSet<string>();
            using (SqlConnection con = new SqlConnection(connectionString))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("SELECT DISTINCT RuleName FROM GS_SickLeaveRuleSettings", con))
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        setUpRuleNames.Add(reader.GetString(0).Trim());
                    }
                }
            }

            List<SickLeaveRule> allRules = SickLeaveEngine.GetAllSickLeaveRules();
            ActiveSickLeaveRules = allRules.Where(r => setUpRuleNames.Contains(r.RuleName)).OrderBy(r => r).ToList();
            AvailableSickLeaveRules = allRules.Where(r => !setUpRuleNames.Contains(r.RuleName)).OrderBy(r => r).ToList();
        }
    }
}
