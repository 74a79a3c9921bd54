/*
 * Builds per-user SQL filters that exclude employees from a tracker's employee view, and stores
 * them in GS_DPITrackerFilters keyed by tracker name, filter type and EntityID. Each subclass sets
 * a column name and filter type and supplies the values a user may choose, while the active
 * (excluded) values are read back from the table on demand. SaveActiveFilters replaces a tracker's
 * stored rows for the current EntityID. ApplyTrackerFilters reads those rows back, refills
 * GS_ActiveEmployees for the view name, then drops and recreates a view that joins UPR00100 to
 * those rows and ANDs each filter's NOT IN clause. The commands here run on the SqlConnection they
 * are given and do not open it themselves.
 */
using Syvetix.GSUtils;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Syvetix.PayrollInspector.Filtering
{
    /// <summary>
    /// Base for one kind of exclusion filter: a subclass sets columnName and filterType in its
    /// constructor and overrides FillPossibleLimitingValues to load its choices.
    /// </summary>
    public abstract class LimitingFactorFilter
    {
        protected SqlConnection connection;
        protected string columnName;
        protected string tableName;
        protected string trackerName;
        protected string filterType;

        /// <summary>
        /// Choices offered to the user, filled lazily by PossibleLimitingValues.
        /// </summary>
        protected List<string> _possibleLimitingValues;        
        /// <summary>
        /// Values whose employees are excluded; null until first read, then loaded from the
        /// database.
        /// </summary>
        protected List<string> _activeLimitingValues;

        /// <summary>
        /// Selects which query FillActiveEmployees uses to decide who counts as an active employee.
        /// </summary>
        public enum ActiveEmployeeDeterminingFactor
        {
            EmployeeTableActiveBit,
            MostRecentPaystubDate,
            PayStubAnyTimeThisYearOrLast,
        }

        public LimitingFactorFilter(string trackerName, SqlConnection con)
        {
            this.connection = con;
            this.trackerName = trackerName;
            columnName = "";
            filterType = "";
        }

        /// <summary>
        /// Per-user view name: tracker "T1" and EntityID "user1" give "GS_T1Employees_user1", so
        /// each user gets a separate view for the same tracker.
        /// </summary>
        public static string GetFilteredEmployeesViewName(string trackerID)
        {
            return string.Format("GS_{0}Employees_{1}",trackerID, EntityID);
        }

        public string FilterType
        {
            get { return filterType; }
        }

        //Possible values will be retrieved if there are no limiting values yet
        public virtual List<string> PossibleLimitingValues()
        {
            // A null or empty list triggers a refill, so with the base fill, which always leaves
            // the list empty, every call queries again.
            if (this._possibleLimitingValues == null || this._possibleLimitingValues.Count == 0)
            {
                this.FillPossibleLimitingValues();
            }
            return this._possibleLimitingValues;
        }

        public List<string> ActiveLimitingValues 
        {
            get
            {
                // Only null triggers a load, so an empty result from the database stays cached
                // until ResetActiveValues or another fill.
                if (_activeLimitingValues == null)
                {
                    FillActiveLimitingValues();
                }
                return _activeLimitingValues;
            }
        }

        public void ResetActiveValues()
        {
            // Clearing first empties the old list object, which any caller still holding it will
            // see. The list then becomes a copy of the possible values, so later edits to active
            // values leave the possible values as they are.
            this.ActiveLimitingValues.Clear();
            this._activeLimitingValues = new List<string>(this.PossibleLimitingValues());
        }

        public void AddActiveValue(string valueToAdd)
        {
            // The Contains check keeps duplicates out, so SaveActiveFilters never inserts the same
            // value twice for one filter.
            if (!ActiveLimitingValues.Contains(valueToAdd))
                ActiveLimitingValues.Add(valueToAdd);
        }

        public bool RemoveActiveValue(string valueToRemove)
        {
            return ActiveLimitingValues.Remove(valueToRemove);
        }

        /// <summary>
        /// Equality depends only on FilterType, so two filters of one kind compare equal whatever
        /// their tracker or active values.
        /// </summary>
        public override bool Equals(object obj)
        {
            LimitingFactorFilter temp = obj as LimitingFactorFilter;
            return (temp != null) && (temp.FilterType == this.FilterType);
        }

        internal virtual void FillActiveLimitingValues()
        {
            _activeLimitingValues = new List<string>();
            // Loads this user's stored values for this filter type and replaces any in-memory
            // edits; each value is trimmed.
            using (var cmd = new SqlCommand("select * FROM GS_DPITrackerFilters WHERE TrackerName = @TrackerName and FilterType = @FilterType and EntityID = @EntityID", connection))
            {
                cmd.Parameters.Add("@TrackerName", System.Data.SqlDbType.VarChar, 50).Value = this.trackerName;
                cmd.Parameters.Add("@FilterType", System.Data.SqlDbType.VarChar, 50).Value = this.filterType;
                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.VarChar, 50).Value = EntityID;
                using (var reader = (GSSqlDataReader) cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        _activeLimitingValues.Add(reader.GetString("FilterValue").Trim());
                    }
            }
        }

        internal virtual void FillPossibleLimitingValues()
        {
            _possibleLimitingValues = new List<string>();
        }

        /// <summary>
        /// Builds a clause such as e.LOCATNID NOT IN ('A','a''b') from the active values quoted by
        /// SqlStringPrep, where e is the UPR00100 alias in the view; with no active values it
        /// returns an empty string, which CreateTrackerEmployeesView skips.
        /// </summary>
        public virtual string GetSqlFilterTextWithoutWHERE()
        {
            string result = "";
            List<string> modifiedLimitingValues = new List<string>();
            
            if (ActiveLimitingValues.Count > 0)
            {
                foreach (string s in ActiveLimitingValues)
                    modifiedLimitingValues.Add(SqlStringPrep(s));
                result = String.Format("e.{0} NOT IN ({1})", this.columnName, String.Join(",", modifiedLimitingValues.ToArray()));
            }
            return result;
        }

        public static string EntityID
        {
            get
            {
                // Truncates the user name to 50 characters, then drops every character that is not
                // an ASCII letter or digit, so "dom.user-1" becomes "domuser1"; the result never
                // exceeds the 50-character parameters it fills, and it is recomputed on every
                // read.
                Regex rgx = new Regex("[^a-zA-Z0-9]");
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
        /// Returns a new list on each read, so a caller that changes it does not affect later
        /// readers.
        /// </summary>
        public static List<string> TrackersThatShouldAlwaysIncludeTerminatedEmployees
        {
            get
            {
                return new List<string>() {"EligibilityStatusTracker", "AcaEmployeeCoverageTracker"};
            }
        }

        /// <summary>
        /// Quotes a value as a SQL literal: null or blank becomes '', surrounding spaces are
        /// trimmed and single quotes are doubled, so "  a'b " becomes 'a''b'.
        /// </summary>
        public static string SqlStringPrep(string s)
        {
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

        /// <summary>
        /// Creates seven new, unloaded filters in a fixed order; the passed connection is shared by
        /// all of them.
        /// </summary>
        public static List<LimitingFactorFilter> GetPossibleFilters(string trackerName, SqlConnection con)
        {
            return new List<LimitingFactorFilter>()
            {
                new LimitingFactorDepartment(trackerName, con), 
                new LimitingFactorDivision(trackerName, con), 
                new LimitingFactorEmployeeClass(trackerName, con), 
                new LimitingFactorEmployeeType(trackerName, con), 
                new LimitingFactorWorkLocation(trackerName, con), 
                new LimitingFactorWorkLocationState(trackerName, con), 
                new LimitingFactorEmployeeID(trackerName, con)
            };
        }

        

        /// <summary>
        /// Deletes every stored row for this tracker and the current EntityID, then inserts two
        /// setting rows followed by one row per active value of each filter.
        /// </summary>
        public static void SaveActiveFilters(string trackerName, List<LimitingFactorFilter> activeFilters, bool includeInactiveEmployees, ActiveEmployeeDeterminingFactor activeEmployeeDeterminingFactor, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand("", con))
            {
                cmd.CommandText = "DELETE FROM GS_DPITrackerFilters WHERE TrackerName = @trackerName and EntityID = @entityID";
                cmd.Parameters.AddWithValue("@trackerName", trackerName);
                cmd.Parameters.AddWithValue("@entityID", EntityID);
                cmd.ExecuteNonQuery();

                cmd.CommandText = @"INSERT into GS_DPITrackerFilters (TrackerName, FilterType, FilterValue, EntityID) values (@trackerName, @filterType, @filterValue, @entityID)";

                // The command is reused, so @trackerName and @entityID stay bound, and @filterType
                // and @filterValue are added once here and then reassigned by name.
                cmd.Parameters.AddWithValue("@filterType", "IncludeInactiveEmployees");
                // When an employee ID filter is among the filters, IncludeInactiveEmployees is
                // stored as "True" whatever the argument says.
                if (activeFilters.Any(x => x is LimitingFactorEmployeeID))
                {
                    cmd.Parameters.AddWithValue("@filterValue", "True");
                }
                else
                {
                    cmd.Parameters.AddWithValue("@filterValue", includeInactiveEmployees.ToString());
                }
                cmd.ExecuteNonQuery();
                cmd.CommandText =
                    @"INSERT into GS_DPITrackerFilters (TrackerName, FilterType, FilterValue, EntityID) values (@trackerName, @filterType, @filterValue, @entityID)";

                cmd.Parameters["@filterType"].Value = "ActiveEmployeeDeterminingFactor";
                cmd.Parameters["@filterValue"].Value = activeEmployeeDeterminingFactor.ToString();
                cmd.ExecuteNonQuery();

                // A filter with no active values writes no rows, so GetAllActiveFilters will not
                // return it later.
                foreach (LimitingFactorFilter fil in activeFilters)
                {
                    cmd.Parameters["@filterType"].Value = fil.FilterType;
                    foreach (string value in fil.ActiveLimitingValues)
                    {
                        cmd.Parameters["@filterValue"].Value = value;
                        cmd.ExecuteNonQuery();
                    }
                }
            }

        }

        /// <summary>
        /// Returns the possible filters whose type appears in the stored rows; setting rows such as
        /// IncludeInactiveEmployees match no filter and are dropped. Instances passed in
        /// possibleFilters are themselves returned and refilled.
        /// </summary>
        public static List<LimitingFactorFilter> GetAllActiveFilters(string trackerName, SqlConnection con, List<LimitingFactorFilter> possibleFilters = null)
        {
            if (possibleFilters == null)
            {
                possibleFilters = GetPossibleFilters(trackerName, con);
            }
            List<LimitingFactorFilter> activeFilters = new List<LimitingFactorFilter>();
            // The filter types are selected for every EntityID of the tracker, but each filter's
            // values are then loaded only for the current EntityID.
            using (var cmd = new SqlCommand("SELECT DISTINCT FilterType FROM GS_DPITrackerFilters WHERE TrackerName = @TrackerName order by FilterType", con))
            {
                cmd.Parameters.Add("@TrackerName", System.Data.SqlDbType.VarChar, 50).Value = trackerName;
                using (var reader = (GSSqlDataReader) cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        var type = reader.GetString("FilterType");
                        var existing = activeFilters.Where(f => f.FilterType == type).FirstOrDefault();
                        if (existing == null)
                        {
                            existing = possibleFilters.Where(f => f.FilterType == type).FirstOrDefault();
                            if (existing != null)
                                activeFilters.Add(existing);
                        }
                    }
                // Values are loaded after the reader is disposed, because a SqlConnection without
                // multiple active result sets cannot run another command while a reader is open on
                // it.
                if (activeFilters.Count > 0)
                    activeFilters.ForEach((f) => f.FillActiveLimitingValues());
            }
            return activeFilters;
        }

        /// <summary>
        /// True only when a row with FilterValue 'True' exists for this tracker and user; a missing
        /// row gives false.
        /// </summary>
        public static bool IncludeInactiveEmployees(string trackerName, SqlConnection con)
        {
            using (var cmd = new SqlCommand("IF EXISTS(SELECT * from GS_DPITrackerFilters where TrackerName = @trackerName and FilterType = 'IncludeInactiveEmployees' and FilterValue = 'True' and EntityID = @entityID) SELECT 'True' ELSE SELECT 'False'", con))
            {
                cmd.Parameters.AddWithValue("@trackerName", trackerName);
                cmd.Parameters.AddWithValue("@entityID", EntityID);
                return ((string)cmd.ExecuteScalar() == "True");
            }
        }

        /// <summary>
        /// Falls back to EmployeeTableActiveBit when no row exists, and also when parsing fails,
        /// since TryParse then sets the enum's zero value, which is that same member.
        /// </summary>
        public static ActiveEmployeeDeterminingFactor GetActiveBitDeterminingFactor(string trackerName, SqlConnection con)
        {
            ActiveEmployeeDeterminingFactor returnFactor = ActiveEmployeeDeterminingFactor.EmployeeTableActiveBit;
            using (var cmd = new SqlCommand("SELECT FilterValue from GS_DPITrackerFilters where TrackerName = @trackerName and FilterType = 'ActiveEmployeeDeterminingFactor' and EntityID = @entityID", con))
            {
                cmd.Parameters.AddWithValue("@trackerName", trackerName);
                cmd.Parameters.AddWithValue("@entityID", EntityID);
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        Enum.TryParse<ActiveEmployeeDeterminingFactor>(reader.GetString(0), out returnFactor);
                    }
                }
            }
            return returnFactor;
        }

        /// <summary>
        /// Reads the stored filters and both settings, then rebuilds the user's view from them.
        /// </summary>
        public static void ApplyTrackerFilters(string trackerID, int yearToIncludeTermedEmployees, SqlConnection con)
        {
            List<LimitingFactorFilter> activeFilters = GetAllActiveFilters(trackerID, con);
            bool includeInactiveEmployees = IncludeInactiveEmployees(trackerID, con);
            ActiveEmployeeDeterminingFactor determiningFactor = GetActiveBitDeterminingFactor(trackerID, con);

            CreateTrackerEmployeesView(GetFilteredEmployeesViewName(trackerID), 
                                       activeFilters, includeInactiveEmployees, 
                                       yearToIncludeTermedEmployees, determiningFactor, con);
        }

        /// <summary>
        /// Replaces the GS_ActiveEmployees rows tagged with the view name by one row per employee
        /// the chosen rule accepts.
        /// </summary>
        private static void FillActiveEmployees(string trackerEmployeesViewName, ActiveEmployeeDeterminingFactor determiningFactor, bool includeInactiveEmployees, int includeEmployeesTerminatedThisYear, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand("", con))
            {
                cmd.CommandText = "DELETE FROM GS_ActiveEmployees WHERE TrackerEntity = @trackerViewName";
                cmd.Parameters.AddWithValue("@trackerViewName", trackerEmployeesViewName);
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO GS_ActiveEmployees ";
                // A view name containing "coverage" in any letter case uses the year rule whatever
                // factor was stored; the first two rules ignore the inactive and terminated-year
                // arguments.
                if (determiningFactor == ActiveEmployeeDeterminingFactor.PayStubAnyTimeThisYearOrLast || trackerEmployeesViewName.ToLower().Contains("coverage"))
                {
                    cmd.CommandText += "SELECT DISTINCT @trackerViewName, c.EMPLOYID FROM UPR00100 c \n                        LEFT JOIN UPR00900 e on e.EMPLOYID = c.EMPLOYID WHERE e.YEAR1 >= (YEAR(GETDATE()) - 1) OR YEAR(STRTDATE) >= (YEAR( GETDATE()) - 1)";
                }
                else if(determiningFactor == ActiveEmployeeDeterminingFactor.MostRecentPaystubDate)
                {
                    // GETDATE() - 60 subtracts 60 days, so this keeps employees paid or started
                    // within the last 60 days.
                    cmd.CommandText += "SELECT DISTINCT @trackerViewName, c.EMPLOYID FROM UPR00100 c \n                        LEFT JOIN UPR00900 e on e.EMPLOYID = c.EMPLOYID WHERE LSTPCKDT > (GETDATE() - 60) OR STRTDATE > (GETDATE() - 60)";
                }
                else
                {
                    // WHERE 1 = 1 lets the optional conditions below be appended with AND or OR.
                    cmd.CommandText += "SELECT @trackerViewName, EMPLOYID from UPR00100 WHERE 1 = 1";

                    if (!includeInactiveEmployees)
                        cmd.CommandText += " AND INACTIVE = 0 ";
                    if (includeEmployeesTerminatedThisYear > 0)
                    {
                        // Because AND binds tighter than OR, this keeps active employees or those
                        // whose last year of work is after the parameter; when the AND was not
                        // appended, the 1 = 1 makes every employee pass. For a year Y the
                        // parameter is Y - 1, so years Y and later qualify, and the inactive date
                        // stands in when the last-worked date is 1900-1-1.
                        cmd.CommandText += " OR CASE WHEN LASTDAYWORKED_I = '1900-1-1' THEN YEAR(DEMPINAC) ELSE YEAR(LASTDAYWORKED_I) END  > @IncludeEmployeesTerminatedThisYear";
                        cmd.Parameters.Add("@IncludeEmployeesTerminatedThisYear", System.Data.SqlDbType.Int).Value = includeEmployeesTerminatedThisYear - 1;
                    }
                }

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Static, so view rebuilds are serialized across every caller in this process.
        /// </summary>
        private static object viewCreationLock = new object();

        public static void CreateTrackerEmployeesView(string trackerEmployeesViewName, List<LimitingFactorFilter> activeFilters, bool includeInactiveEmployees, int includeTerminatedEmployeesForThisYear, ActiveEmployeeDeterminingFactor activeDeterminer, SqlConnection con)
        {
            lock (viewCreationLock)
            {

            
            // INFORMATION_SCHEMA.TABLES also lists views, so this drops the existing view of that
            // name; a failure is logged and the rebuild goes on.
            var dropViewStatement = string.Format("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '{0}') DROP VIEW {0}", trackerEmployeesViewName);
            try
            {

                SqlUtils.ExecuteNonQuery(dropViewStatement, con);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error while dropping employees tracker view with name: " + trackerEmployeesViewName, ex);
            }

            // GS_ActiveEmployees must be refilled before the view is created, since the view reads
            // the rows tagged with its name.
            FillActiveEmployees(trackerEmployeesViewName, activeDeterminer, includeInactiveEmployees, includeTerminatedEmployeesForThisYear, con);
            // Despite its name, the variable now holds the CREATE VIEW text; filter clauses refer
            // to the employee table through the alias e.
            dropViewStatement = ("CREATE VIEW dbo." + trackerEmployeesViewName + @" AS
                SELECT e.* from UPR00100 e (NOLOCK)
                JOIN GS_ActiveEmployees a (NOLOCK) on a.EmployeeID = e.EMPLOYID
                JOIN GSCompanyView c (NOLOCK) on c.INTERID = DB_NAME()
                LEFT JOIN SY00600 l (NOLOCK) on l.LOCATNID = e.LOCATNID and l.CMPANYID = c.CMPANYID ");
            // Limits the view to the employees written for this view name.
            string filterText = "WHERE a.TrackerEntity = '" + trackerEmployeesViewName + "' ";
            if(activeFilters.Count > 0)
            {
                filterText += "and ";
                foreach (LimitingFactorFilter fil in activeFilters)
                {
                    if (!string.IsNullOrEmpty(fil.GetSqlFilterTextWithoutWHERE()))
                    {
                        filterText += fil.GetSqlFilterTextWithoutWHERE() + " and ";
                    }
                }
                // Turns '[Blank]' into '', so choosing the [Blank] entry excludes employees whose
                // column value is empty.
                filterText = filterText.Replace("[Blank]", "");
                // Cuts off the trailing "and "; if every filter returned an empty clause, this
                // removes the "and " added above and leaves only the tracker condition.
                filterText = filterText.Substring(0, filterText.LastIndexOf("and"));
            }

            dropViewStatement += filterText;
            try
            {
                // A creation error is logged and not rethrown, so the caller is not told whether
                // the view exists.
                SqlUtils.ExecuteNonQuery(dropViewStatement, con);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error while creating employees tracker view with name: " + trackerEmployeesViewName, ex);
            }

            }
        }

    }
}
