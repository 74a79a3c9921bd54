/*
 * Holds one sick leave rule's tracking settings and writes them to SQL Server tables keyed by rule
 * name. SaveToDatabase replaces the rule's rows in the settings, accrual code and local or
 * location tables, then runs a stored procedure that rebuilds views. DeleteSettings clears the
 * same four tables and runs that procedure too. Both reuse one command on the caller's connection,
 * which must already be open, and clear its parameters between steps. CompareTo reports whether
 * two settings objects hold the same values, and the list properties create empty lists on first
 * read so readers never get null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace Syvetix.Engines.SickLeaveRulesEngine
{
    public class SickLeaveRuleApplicationSettings : IComparable<SickLeaveRuleApplicationSettings>
    {
        public SickLeaveRuleApplicationSettings()
        {

        }

        public SickLeaveRuleApplicationSettings(SqlConnection con)
        {
		}

        /// <summary>
        /// Assigns each argument through its property setter, so a null list passed here is
        /// replaced by an empty list when that property is next read; timeOffCode is stored as
        /// given and is later dereferenced by SaveToDatabase and CompareTo.
        /// </summary>
        public SickLeaveRuleApplicationSettings(bool trackThis, bool enforceCalYearMax, bool enforceCarryOverMax, TimeOffCode timeOffCode, 
            int calYearMax, int carryOverMax, List<TimeOffCode> accrualCodes, List<LocalCodeForCalculatingHoursWorked> includedLocalCodes,
            List<WorkLocationForCalculatingHoursWorked> includedWorkLocations, SickLeaveRule rule)
        {
            Rule = rule;
            TrackThisRule = trackThis;
            EnforceCalendarYearMaximum = enforceCalYearMax;
            EnforceCarryOverMaximum = enforceCarryOverMax;
            SickLeaveCode = timeOffCode;
            TimeOffCodesToIncludeInAccrualCalc = accrualCodes;
            SickLeaveLocalCodes = includedLocalCodes;
            SickLeaveWorkLocations = includedWorkLocations;
            CalYearMaxAmount = calYearMax;
            CarryOverMaxAmount = carryOverMax;
        }

        SickLeaveRule rule { get; set; }
        /// <summary>
        /// Never returns null: a missing rule is replaced by a new SickLeaveRule on first read,
        /// which SaveToDatabase, DeleteSettings and CompareTo rely on when they read RuleName.
        /// </summary>
        public SickLeaveRule Rule
        {
            get
            {
                if (rule == null)
                {
                    rule = new SickLeaveRule();
                }
                return rule;
            }
            set
            {
                rule = value;
            }
        }

        public bool EnforceCalendarYearMaximum { get; set; }
        public bool EnforceCarryOverMaximum { get; set; }

        /// <summary>
        /// Not created on demand like the lists, so it must be set before SaveToDatabase or
        /// CompareTo reads its Code.
        /// </summary>
        public TimeOffCode SickLeaveCode { get; set; }
        public bool TrackThisRule { get; set; }
        public int CalYearMaxAmount { get; set; }
        public int CarryOverMaxAmount { get; set; }

        List<LocalCodeForCalculatingHoursWorked> sickLeaveLocalCodes { get; set; }
        /// <summary>
        /// Same lazy pattern as Rule: reading after assigning null yields a new empty list, so the
        /// Count checks in SaveToDatabase never meet null.
        /// </summary>
        public List<LocalCodeForCalculatingHoursWorked> SickLeaveLocalCodes
        {
            get
            {
                if (sickLeaveLocalCodes == null)
                {
                    sickLeaveLocalCodes = new List<LocalCodeForCalculatingHoursWorked>();
                }
                return sickLeaveLocalCodes;
            }
            set
            {
                sickLeaveLocalCodes = value;
            }
        }

        List<WorkLocationForCalculatingHoursWorked> sickLeaveWorkLocations { get; set; }
        public List<WorkLocationForCalculatingHoursWorked> SickLeaveWorkLocations
        {
            get
            {
                if (sickLeaveWorkLocations == null)
                {
                    sickLeaveWorkLocations = new List<WorkLocationForCalculatingHoursWorked>();
                }
                return sickLeaveWorkLocations;
            }
            set
            {
                sickLeaveWorkLocations = value;
            }
        }

        List<TimeOffCode> timeOffCodesToIncludeInAccrualCalc { get; set; }
        public List<TimeOffCode> TimeOffCodesToIncludeInAccrualCalc
        {
            get
            {
                if (timeOffCodesToIncludeInAccrualCalc == null)
                {
                    timeOffCodesToIncludeInAccrualCalc = new List<TimeOffCode>();
                }
                return timeOffCodesToIncludeInAccrualCalc;
            }
            set
            {
                timeOffCodesToIncludeInAccrualCalc = value;
            }
        }
        
        /// <summary>
        /// Replaces everything stored under Rule.RuleName: each table's rows for that name are
        /// deleted before the new rows are inserted, so saving twice leaves one copy, not two. The
        /// steps run as separate statements on one shared command, and the stored procedure runs
        /// last because it switches that command to StoredProcedure mode.
        /// </summary>
        public void SaveToDatabase(SqlConnection con)
        {
            // Local codes and work locations are mutually exclusive ways of choosing which hours
            // count; with both filled the method throws before any delete runs, so the stored data
            // is left as it was.
            if (SickLeaveLocalCodes.Count > 0 && SickLeaveWorkLocations.Count > 0)
            {
                throw new Exception("Invalid Setup: Local Codes and Work Locations collections both have data.");
            }

            using (SqlCommand self = new SqlCommand("DELETE FROM GS_SickLeaveRuleSettings WHERE RuleName = @rulename", con))
            {
                self.Parameters.AddWithValue("@rulename", Rule.RuleName);
                self.ExecuteNonQuery();

                // Cleared so the @rulename parameter from the delete does not stay on the command
                // while the insert helper adds its own parameter set.
                self.Parameters.Clear();
                SqlParameter[] par = new SqlParameter[]
                    {
                        new SqlParameter("RuleName", Rule.RuleName), new SqlParameter("Tracking", TrackThisRule),
                        new SqlParameter("EnforceCalendarYearMax", EnforceCalendarYearMaximum), new SqlParameter("CalendarYearMaxAmount", CalYearMaxAmount),
                        new SqlParameter("EnforceCarryOverMax", EnforceCarryOverMaximum), new SqlParameter("CarryOverMaxAmount", CarryOverMaxAmount),
                        new SqlParameter("SickLeaveCode", SickLeaveCode.Code), new SqlParameter("SickLeaveCodeSource", SickLeaveCode.CodeSource),
                        new SqlParameter("EffectiveDate", Rule.EffectiveDate)
                    };
                // One settings row per rule: the delete above removed any earlier row for this
                // RuleName, and SickLeaveCode supplies both the Code and CodeSource columns.
                SqlUtils.TableInsert("GS_SickLeaveRuleSettings", par, self);

                //accrual codes
                self.Parameters.Clear();
                // CommandText is set explicitly rather than relying on whatever text the previous
                // insert left on the shared command.
                self.CommandText = "DELETE FROM GS_SickLeaveRuleAccrualCodes WHERE RuleName = @rulename";
                self.Parameters.AddWithValue("@rulename", Rule.RuleName);
                self.ExecuteNonQuery();

                foreach (TimeOffCode accuralTimeCode in TimeOffCodesToIncludeInAccrualCalc)
                {
                    // Only codes flagged UsedForAccrualCalc are written, so the table can hold
                    // fewer codes than the list does.
                    if (accuralTimeCode.UsedForAccrualCalc == true)
                    {
                        self.Parameters.Clear();
                        List<SqlParameter> list = new List<SqlParameter>();
                        list.Add(new SqlParameter("RuleName", Rule.RuleName));
                        list.Add(new SqlParameter("TimeCode", accuralTimeCode.Code));
                        list.Add(new SqlParameter("TimeCodeSource", accuralTimeCode.CodeSource));
                        list.Add(new SqlParameter("IsMainSickLeaveCode", accuralTimeCode.IsMainSickLeaveCode));
                        SqlUtils.TableInsert("GS_SickLeaveRuleAccrualCodes", list.ToArray(), self);
                    }
                }

                //locals and locations
                self.Parameters.Clear();
                // Both selection tables are cleared, not just the one about to be filled, so
                // switching a rule from local codes to work locations leaves no old rows in the
                // other table.
                self.CommandText = "\n" +
                    "DELETE FROM GS_SickLeaveLocals WHERE RuleName = @rulename;" +
                    "\nDELETE FROM GS_SickLeaveLocations WHERE RuleName = @rulename;";
                self.Parameters.AddWithValue("@rulename", Rule.RuleName);
                self.ExecuteNonQuery();

                // At most one branch writes rows, since the check at the top rejects both lists
                // being filled; with both empty, neither table gets rows.
                if (SickLeaveLocalCodes.Count > 0)
                {
                    foreach (LocalCodeForCalculatingHoursWorked userSelectedLocale in SickLeaveLocalCodes)
                    {
                        self.Parameters.Clear();
                        List<SqlParameter> list = new List<SqlParameter>();
                        list.Add(new SqlParameter("RuleName", Rule.RuleName));
                        list.Add(new SqlParameter("LocalCode", userSelectedLocale.LocalCode));
                        SqlUtils.TableInsert("GS_SickLeaveLocals", list.ToArray(), self);
                    }
                }
                else if (SickLeaveWorkLocations.Count > 0)
                {
                    foreach (WorkLocationForCalculatingHoursWorked userSelectedLocation in SickLeaveWorkLocations)
                    {
                        self.Parameters.Clear();
                        List<SqlParameter> list = new List<SqlParameter>();
                        list.Add(new SqlParameter("RuleName", Rule.RuleName));
                        list.Add(new SqlParameter("WorkLocationID", userSelectedLocation.WorkLocationID));
                        SqlUtils.TableInsert("GS_SickLeaveLocations", list.ToArray(), self);
                    }
                }

                //create views
                self.Parameters.Clear();
                // Switching to StoredProcedure makes any CommandText be read as a procedure name,
                // so this step has to stay after all the plain SQL statements.
                self.CommandType = System.Data.CommandType.StoredProcedure;
                self.CommandText = "GS_CreateSickPayCodesViews";
                self.ExecuteNonQuery();
            }
        }

        public void DeleteSettings(SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand("\n" +
                            "DELETE FROM GS_SickLeaveRuleSettings WHERE RuleName = @rulename;" +
                            "\nDELETE FROM GS_SickLeaveRuleAccrualCodes WHERE RuleName = @rulename;" +
                            "\nDELETE FROM GS_SickLeaveLocals WHERE RuleName = @rulename;" +
                            "\nDELETE FROM GS_SickLeaveLocations WHERE RuleName = @rulename;", con))
            {
                cmd.Parameters.AddWithValue("@rulename", Rule.RuleName);
                cmd.ExecuteNonQuery();

                cmd.Parameters.Clear();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "GS_CreateSickPayCodesViews";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Acts as an equality check rather than an ordering: it returns 0 when every compared
        /// setting matches and 1 on the first difference or a null argument, never a negative
        /// value, and it throws for an object of another type. CodeSource, IsMainSickLeaveCode,
        /// UsedForAccrualCalc and the descriptive fields are not compared.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            SickLeaveRuleApplicationSettings ruleSettings = obj as SickLeaveRuleApplicationSettings;

            if (ruleSettings == null)
            {
                throw new Exception("Object is not a SickLeaveRuleApplicationSettings.");
            }

            // Rules are matched by name only, read through the lazily created Rule on both sides.
            if (Rule.RuleName != ruleSettings.Rule.RuleName)
            {
                return 1;
            }

            // Each enforce flag is checked together with its amount, so a changed amount counts as
            // a difference even when enforcement is off.
            if (EnforceCalendarYearMaximum != ruleSettings.EnforceCalendarYearMaximum
                || CalYearMaxAmount != ruleSettings.CalYearMaxAmount)
            {
                return 1;
            }

            if (EnforceCarryOverMaximum != ruleSettings.EnforceCarryOverMaximum
                || CarryOverMaxAmount != ruleSettings.CarryOverMaxAmount)
            {
                return 1;
            }

            // Only the code string is compared; both objects must have SickLeaveCode set or this
            // line throws.
            if (SickLeaveCode.Code != ruleSettings.SickLeaveCode.Code)
            {
                return 1;
            }

            if (TrackThisRule != ruleSettings.TrackThisRule)
            {
                return 1;
            }

            // Each list is reduced to its keys and sorted before SequenceEqual, so order does not
            // matter but duplicates do: codes [B, A] and [A, B] both become [A, B] and match,
            // while [A, A] and [A] differ in length and return 1. Unlike SaveToDatabase, entries
            // with UsedForAccrualCalc false still count here.
            if (!TimeOffCodesToIncludeInAccrualCalc.Select(c=>c.Code).OrderBy(t=>t).SequenceEqual(ruleSettings.TimeOffCodesToIncludeInAccrualCalc.Select(c=>c.Code).OrderBy(t=>t)))
            {
                return 1;
            }

            if (!SickLeaveWorkLocations.Select(c=>c.WorkLocationID).OrderBy(t=>t).SequenceEqual(ruleSettings.SickLeaveWorkLocations.Select(c => c.WorkLocationID).OrderBy(t => t)))
            {
                return 1;
            }

            if (!SickLeaveLocalCodes.Select(c=>c.LocalCode).OrderBy(t=>t).SequenceEqual(ruleSettings.SickLeaveLocalCodes.Select(c=>c.LocalCode).OrderBy(t=>t)))
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// The typed entry point forwards to the object overload, so a null argument returns 1 and
        /// the same matching rules apply.
        /// </summary>
        int IComparable<SickLeaveRuleApplicationSettings>.CompareTo(SickLeaveRuleApplicationSettings other)
        {
            return CompareTo(other);
        }
    }
}
