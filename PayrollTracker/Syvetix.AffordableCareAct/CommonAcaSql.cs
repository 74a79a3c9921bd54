/*
 * Builds SQL text and reads and writes integer settings in GS_AcaEligibilitySettings, a table of
 * Name and Value rows. The query builders only return SQL, and one of them may fill a parameter
 * collection; the caller runs the command. The integer getter and setter both go through
 * WithOpenConnection, so they work whether or not the caller has already opened the connection,
 * and they leave it in the state they found it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// SQL and settings access shared by the ACA trackers (GS_AcaEligibilitySettings and the
    /// measurement group tables).
    /// </summary>
    public static class CommonAcaSql
    {
        /// <summary>
        /// The three name queries return every column of the settings rows with that Name and leave
        /// the reading of their values to the caller.
        /// </summary>
        public static string GetFullTimeNewHireEmployeeClassesSql()
        {
            return @"SELECT * FROM GS_AcaEligibilitySettings where Name = 'FullTimeEmployeeClasses'";
        }

        public static string GetFullTimeNewHireEmploymentTypeSql()
        {
            return @"SELECT * FROM GS_AcaEligibilitySettings where Name = 'FullTimeEmploymentType'";
        }

        public static string GetDynamicsUpdateLocationSql()
        {
            return @"SELECT * FROM GS_AcaEligibilitySettings where Name = 'DynamicsUpdateLocation'";
        }

        /// <summary>
        /// The measurement groups of a company with one row per group value. With an aggregate
        /// group, only the company's copies of that group's aggregate measurement groups.
        /// </summary>
        public static string GetMeasurementGroupSetupSql(SqlParameterCollection parameters = null, DynamicsAcaAggregateGroup group = null)
        {
            // The aggregate query is used only when both a group and a collection are passed; with
            // either one missing, the company-only query is returned and the collection is left
            // untouched.
            if (group != null && parameters != null)
            {
                // Any earlier parameters are removed, so the collection holds only @AggGroupID for
                // this query.
                parameters.Clear();
                parameters.Add("@AggGroupID", SqlDbType.Int).Value = group.AggGroupID;

                // The system database name is wrapped in brackets with each "]" doubled, so the
                // name stays a single identifier.
                return $"SELECT g.*, v.ValueCategory, v.Value from GS_AcaMeasurementGroups g JOIN GS_AcaMeasurementGroupValues v on v.GroupID = g.GroupID JOIN [{group.DynamicsSystemDatabase.Replace("]", "]]")}]..GS_AcaAggMeasurementGroups agg on agg.AggMeasurementGroupID = g.AggMeasurementGroupID WHERE agg.AggGroupID = @AggGroupID";
            }
            // The company query keeps only groups that are not copies of an aggregate group, where
            // AggMeasurementGroupID is NULL or 0.
            return @"SELECT g.*, gv.ValueCategory, gv.Value FROM GS_AcaMeasurementGroups g JOIN GS_AcaMeasurementGroupValues gv on gv.GroupID = g.GroupID WHERE AggMeasurementGroupID IS NULL OR AggMeasurementGroupID = 0";
        }

        public static int? GetIntFromDBACASettings(SqlConnection con, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return WithOpenConnection(con, () =>
            {
                using (var command = new SqlCommand("select [Value] from GS_AcaEligibilitySettings WHERE [Name] = @name", con))
                {
                    command.Parameters.AddWithValue("@name", name);
                    // A missing row gives null from ExecuteScalar and DBNull gives an empty
                    // string; both then fail to parse and return null, as does text that is not an
                    // integer.
                    return int.TryParse(Convert.ToString(command.ExecuteScalar()), out int value) ? value : (int?)null;
                }
            });
        }

        public static void SetIntFromDBACASettings(SqlConnection con, string name, int value)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            WithOpenConnection(con, () =>
            {
                // Deleting first keeps one row per Name; the value is stored as text, so 42 is
                // saved as "42".
                using (var command = new SqlCommand("DELETE FROM GS_AcaEligibilitySettings WHERE [Name] = @name; INSERT INTO GS_AcaEligibilitySettings ([Name],[Value]) VALUES (@name, @value)", con))
                {
                    command.Parameters.AddWithValue("@name", name);
                    command.Parameters.AddWithValue("@value", value.ToString());
                    command.ExecuteNonQuery();
                }
                return 0;
            });
        }

        /// <summary>
        /// Runs the action on the connection, opening it first when it is closed and closing it
        /// again afterwards in that case.
        /// </summary>
        private static T WithOpenConnection<T>(SqlConnection con, Func<T> action)
        {
            var opened = false;
            // The connection is opened only when it is not already open, and the flag records this
            // so that the finally block closes only a connection opened here.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
                opened = true;
            }
            try
            {
                return action();
            }
            finally
            {
                if (opened)
                {
                    con.Close();
                }
            }
        }
    }
}
