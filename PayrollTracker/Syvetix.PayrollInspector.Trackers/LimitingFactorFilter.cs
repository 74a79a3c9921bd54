/*
 * Defines the shared behaviour of tracker employee filters. Each subclass sets a column name and
 * filter type and supplies the values a user can pick. This base class loads the chosen (active)
 * values from GS_DPITrackerFilters for the current tracker and user, and turns them into a SQL
 * WHERE fragment. Both lists load lazily through the connection passed in, so that connection must
 * be open when they are first read. SaveActiveFilters rewrites all stored rows for a tracker and
 * user, and the two static readers return the extra settings it stores alongside the filter
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Syvetix.PayrollInspector.Trackers
{
    public abstract class LimitingFactorFilter
    {
        /// <summary>
        /// Stored by enum name and parsed back by GetActiveBitDeterminingFactor, so renaming a
        /// member makes saved rows fall back to EmployeeTableActiveBit.
        /// </summary>
        public enum ActiveEmployeeDeterminingFactor
        {
            EmployeeTableActiveBit = 0,
            MostRecentPaystubDate = 1,
            PayStubAnyTimeThisYearOrLast = 2,
        }

        protected SqlConnection connection;
        protected String columnName;
        protected String tableName;
        protected String trackerName;
        protected String filterType;
        protected List<string> _possibleLimitingValues;
        protected List<string> _activeLimitingValues;
        /// <summary>
        /// A static object, so the lock in SaveActiveFilters serializes saves only among threads of
        /// this process.
        /// </summary>
        private static readonly object createEEViewLock = new object();
        public LimitingFactorFilter(string trackerName, SqlConnection con)
        {
            connection = con;
            this.trackerName = trackerName;
            columnName = "";
            filterType = "";
        }

        public string FilterType
        {
            get { return filterType; }
        }

        /// <summary>
        /// Names a per-user object for a tracker: trackerID "Late" run by user "ab.c" gives
        /// GS_LateEmployees_abc.
        /// </summary>
        public static string GetFilteredEmployeesViewName(string trackerID)
        {
            return string.Format("GS_{0}Employees_{1}", trackerID, EntityID);
        }

        public virtual List<string> PossibleLimitingValues()
        {
            // An empty list counts as not loaded, so a subclass whose source yields no values
            // queries again on every call.
            if (_possibleLimitingValues == null || _possibleLimitingValues.Count == 0)
            {
                FillPossibleLimitingValues();
            }
            return _possibleLimitingValues;
        }

        public List<string> ActiveLimitingValues
        {
            get
            {
                // Loaded once; unlike the possible values, an empty loaded list is kept and not
                // read again.
                if (_activeLimitingValues == null)
                {
                    FillActiveLimitingValues();
                }
                return _activeLimitingValues;
            }
        }

        /// <summary>
        /// After this the active list is a copy of the possible list, so later adds and
        /// removes change only the active list.
        /// </summary>
        public void ResetActiveValues()
        {
            // Reading through the property first loads the stored values if they were never read;
            // the cleared list is then replaced.
            ActiveLimitingValues.Clear();
            _activeLimitingValues = new List<string>(PossibleLimitingValues());
        }

        /// <summary>
        /// Actually inclusive. Add an Active value so it will be included.
        /// </summary>
        /// <param name="valueToAdd"></param>
        public void AddActiveValue(string valueToAdd)
        {
            // Duplicates are ignored, so each value is stored at most once when saved.
            if (!ActiveLimitingValues.Contains(valueToAdd))
            {
                ActiveLimitingValues.Add(valueToAdd);
            }
        }

        /// <summary>
        /// To remove the value from the "Active" list and thus exclude it. (defaults to all values included).
        /// </summary>
        /// <param name="valueToRemove"></param>
        /// <returns>True iff the value was actually in the list and was removed.</returns>
        public bool RemoveActiveValue(string valueToRemove)
        {
            return ActiveLimitingValues.Remove(valueToRemove);
        }

        public override bool Equals(object obj)
        {
            // Two filters are equal when their FilterType matches, whatever their tracker or
            // values. As a result, list lookups such as Contains treat any two filters of one type
            // as the same.
            LimitingFactorFilter filterToCompare = (obj as LimitingFactorFilter);
            return (filterToCompare != null) && filterToCompare.FilterType == this.FilterType;
        }


        internal virtual void FillActiveLimitingValues()
        {
            _activeLimitingValues = new List<string>();
            // Rows are keyed by tracker name, filter type and the current user's EntityID, so each
            // user keeps separate values for the same tracker.
            using (SqlCommand cmd = new SqlCommand("select * FROM GS_DPITrackerFilters WHERE TrackerName = @TrackerName and FilterType = @FilterType and EntityID = @EntityID", connection))
            {
                cmd.Parameters.Add("@TrackerName", SqlDbType.VarChar, 50).Value = trackerName;
                cmd.Parameters.Add("@FilterType", SqlDbType.VarChar, 50).Value = filterType;
                cmd.Parameters.Add("@EntityID", SqlDbType.VarChar, 50).Value = EntityID;
                using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // Values are trimmed as they load, matching the trimmed possible values.
                        _activeLimitingValues.Add(r.GetString("FilterValue").Trim());
                    }
                }
            }
        }


        internal virtual void FillPossibleLimitingValues()
        {
            // Subclasses override this to supply their own values.
            _possibleLimitingValues = new List<string>();
        }
        /// <summary>
        /// every where filter starts with e.SOMETHING IN () so we need to do NOT IN and remove where
        /// </summary>
        public virtual String GetSqlFilterTextWithoutWHERE()
        {
            string ret = "";

            //format the values and parameters for our where if statement
            List<string> valuesList = new List<string>();
            // Excludes every employee whose column matches an active value: active "SALES" and " "
            // on DEPRTMNT give e.DEPRTMNT NOT IN ('SALES',''). No active values gives an empty
            // string and so no condition.
            if (ActiveLimitingValues.Count > 0)
            {
                foreach (string value in ActiveLimitingValues)
                {
                    valuesList.Add(SqlStringPrep(value));
                }
                ret = string.Format("e.{0} NOT IN ({1})", columnName, string.Join(",", valuesList.ToArray()));
            }

            return ret;
        }

        public static string EntityID
        {
            get
            {
                //used for our ID in the db and for our TempDB script name, clean UserName for this.
                Regex rgx = new Regex("[^a-zA-Z0-9]");
                // Truncates to 50 characters before stripping every character outside A-Z, a-z and
                // 0-9. The result therefore fits the 50-character parameter used for EntityID:
                // user "ab.c-1" gives "abc1".
                if (Environment.UserName.Length > 50)
                {
                    return rgx.Replace(Environment.UserName.Substring(0, 50), "");
                }
                else
                {
                    return rgx.Replace(Environment.UserName, "");
                }
            }
        }
        /// <summary>
        /// This method returns a string that is appropriated for the SQL string we create. Mainly when we need to build a statement with a variable number of arguments,
        /// and add quotes around the values. NOTE: we are going to trim the result, so don't do that in the calling function.
        /// </summary>
        public static string SqlStringPrep(string s)
        {
            // Null becomes empty and the value is trimmed. Embedded single quotes are then doubled
            // and the whole value is wrapped in quotes: " it's " gives 'it''s', and blank input
            // gives ''.
            if (s == null)
            {
                s = string.Empty;
            }
            s = s.Trim();
            if (s == string.Empty)
            {
                return "''";
            }
            return "'" + s.Replace("'", "''") + "'";
        }

        public static List<LimitingFactorFilter> GetPossibleFilters(string trackerName, SqlConnection con)
        {
            // Creates a fresh instance of each filter on every call; nothing is read from the
            // database until a list is first used.
            return new List<LimitingFactorFilter>{
                new LimitingFactorDepartment(trackerName, con), 
                new LimitingFactorDivision(trackerName, con),
                new LimitingFactorEmployeeClass(trackerName, con),
                new LimitingFactorEmployeeType(trackerName, con),
                new LimitingFactorWorkLocation(trackerName, con),
                new LimitingFactorWorkLocationState(trackerName, con),
                new LimitingFactorEmployeeID(trackerName, con)
            };
        }

        public static void SaveActiveFilters(string trackerName, List<LimitingFactorFilter> activeFilters, bool includeInactiveEmployees,
            ActiveEmployeeDeterminingFactor activeEmployeeDeterminingFactor, SqlConnection con)
        {
            // Keeps concurrent filter configurations from being saved at the same time.
            lock (createEEViewLock)
            {
                // Load any values not yet read, before their stored rows are deleted.
                foreach (LimitingFactorFilter filter in activeFilters)
                {
                    _ = filter.ActiveLimitingValues;
                }
                // One command is reused. The two parameters added for the DELETE stay bound for
                // every INSERT, and the extra two are added once and afterwards only have their
                // values changed.
                using (SqlCommand cmd = new SqlCommand("", con))
                {
                    cmd.CommandText = "DELETE FROM GS_DPITrackerFilters WHERE TrackerName = @trackerName and EntityID = @entityID";
                    cmd.Parameters.AddWithValue("@trackerName", trackerName);
                    cmd.Parameters.AddWithValue("@entityID", EntityID);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT into GS_DPITrackerFilters (TrackerName, FilterType, FilterValue, EntityID) values (@trackerName, @filterType, @filterValue, @entityID)";
                    cmd.Parameters.AddWithValue("@filterType", "IncludeInactiveEmployees");
                    // Any EmployeeID filter in the list forces this setting to True. Otherwise
                    // bool.ToString gives "True" or "False", matching the 'True' test in
                    // IncludeInactiveEmployees.
                    cmd.Parameters.AddWithValue("@filterValue", activeFilters.Any(x => x is LimitingFactorEmployeeID) ? "True" : includeInactiveEmployees.ToString());
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT into GS_DPITrackerFilters (TrackerName, FilterType, FilterValue, EntityID) values (@trackerName, @filterType, @filterValue, @entityID)";
                    cmd.Parameters["@filterType"].Value = "ActiveEmployeeDeterminingFactor";
                    cmd.Parameters["@filterValue"].Value = activeEmployeeDeterminingFactor.ToString();
                    cmd.ExecuteNonQuery();
                    foreach (LimitingFactorFilter activeFilter in activeFilters)
                    {
                        // Writes one row per active value. A filter with no active values writes
                        // none, so it reads back as an empty list and adds no SQL condition.
                        cmd.Parameters["@filterType"].Value = activeFilter.FilterType;
                        foreach (string activeValue in activeFilter.ActiveLimitingValues)
                        {
                            cmd.Parameters["@filterValue"].Value = activeValue;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        public static bool IncludeInactiveEmployees(string trackerName, SqlConnection con)
        {
            // The IF EXISTS form always yields a single 'True' or 'False' scalar, so a missing row
            // reads as false.
            using (SqlCommand cmd = new SqlCommand("IF EXISTS(SELECT * from GS_DPITrackerFilters where TrackerName = @trackerName and FilterType = 'IncludeInactiveEmployees' and FilterValue = 'True' and EntityID = @entityID) SELECT 'True' ELSE SELECT 'False'", con))
            {
                cmd.Parameters.AddWithValue("@trackerName", trackerName);
                cmd.Parameters.AddWithValue("@entityID", EntityID);
                var returnedValue = (string)cmd.ExecuteScalar();
                return returnedValue == "True";
            }
        }

        public static ActiveEmployeeDeterminingFactor GetActiveBitDeterminingFactor(string trackerName, SqlConnection con)
        {
            var toReturn = ActiveEmployeeDeterminingFactor.EmployeeTableActiveBit;
            using (SqlCommand cmd = new SqlCommand("SELECT FilterValue from GS_DPITrackerFilters where TrackerName = @trackerName and FilterType = 'ActiveEmployeeDeterminingFactor' and EntityID = @entityID", con))
            {
                cmd.Parameters.AddWithValue("@trackerName", trackerName);
                cmd.Parameters.AddWithValue("@entityID", EntityID);
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    // Only the first matching row is used. With no row, or text that fails to
                    // parse, the result is EmployeeTableActiveBit, since TryParse writes the
                    // enum's default, zero, on failure.
                    if (r.Read())
                    {
                        Enum.TryParse<ActiveEmployeeDeterminingFactor>(r.GetString(0), out toReturn);
                    }
                }
            }

            return toReturn;
        }
    }
}
