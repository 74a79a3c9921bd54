/*
 * Hosts the sick leave tracker's settings panel. It lists each active sick leave rule as a summary
 * row in a top-down flow panel and lets the user add a new law through a dialog. The constructor
 * loads time-off codes from the database, then InitSettings creates the rule manager and fills the
 * panel through RefreshSickLeaveControls. That method refreshes the manager, builds one
 * RuleSummaryControl per active rule with settings from GetSettings, and swaps the new controls
 * in. optionChanged saves a RuleControl's edits when it reports them, and each database step opens
 * its own connection from connectionString.
 */
using Syvetix.Engines.SickLeaveRulesEngine;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    public partial class SickLeaveTrackerSettings : UserControl
    {
        #region Public Properties
        /// <summary>
        /// Must be set before any database work, since every method here builds a new SqlConnection
        /// from it.
        /// </summary>
        public string connectionString { get; set; }
        #endregion
        #region Member Variables
        private LocalDBSettingsStore settingsHash = null;
        private Tracker myTracker = null;

        /// <summary>
        /// Stays null if the constructor cannot reach the database; it is later handed as-is to
        /// each RuleControl.
        /// </summary>
        private List<TimeOffCode> timeOffCodeInfos = null;
        private List<LocalCodeForCalculatingHoursWorked> LocalCodesForCalculatingHoursWorked = null;
        /// <summary>
        /// Created in InitSettings; if that creation throws, this stays null and the methods that
        /// use it will fail.
        /// </summary>
        private SickLeaveRuleManager slrManager;
        #endregion
        #region Ctors

        public SickLeaveTrackerSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Code loading comes before InitSettings, and a failed load is swallowed, so the panel
        /// still builds with null code lists.
        /// </summary>
        public SickLeaveTrackerSettings(string connectionString, LocalDBSettingsStore settingsHash, Tracker myTracker): this()
        {
            this.settingsHash = settingsHash;
            this.myTracker = myTracker;
            this.connectionString = connectionString;
            this.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                try
                {
                    con.Open();
                    this.timeOffCodeInfos = PackageStuffs.GetAllPossibleTimeOffCodeInfos(con);
                    this.LocalCodesForCalculatingHoursWorked = PackageStuffs.GetAllLocalCodes(con);
                }
                catch (Exception ex)
                {
                    //no big deal, form will still load
                }
            }
            // Runs even when loading the codes failed, because InitSettings logs its own failures
            // instead of throwing.
            InitSettings();
        }
        #endregion Ctors
        #region Control Event Handlers
        private void TrackerSettings_Load(object sender, EventArgs e)
        {

        }

        #endregion Control Event Handlers
        #region Member Methods
        /// <summary>
        /// Any failure here, including a rethrown connection error from CreateRuleSummaryControls,
        /// is logged and the panel is left as it was.
        /// </summary>
        private void InitSettings()
        {
            try
            {
                this.slrManager = new SickLeaveRuleManager(this.connectionString);
                this.RefreshSickLeaveControls();
            }
            catch (Exception ex)
            {
                string msg = "Exception thrown during InitSettings for SickLeaveTracker";
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null, EventInitiators.Tracker_TrackerRecommendSickLeave, "Address Tracker Settings Loaded", msg, EventReportVisibility.Everyone, null, ex);
            }
        }
        /// <summary>
        /// A failed open is logged and then rethrown wrapped, so the caller sees the original error
        /// as the inner exception.
        /// </summary>
        private List<RuleSummaryControl> CreateRuleSummaryControls(List<SickLeaveRule> rulesAvailable)
        {
            List<RuleSummaryControl> result = new List<RuleSummaryControl>();
            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                    string msg = "Cannot connect to database.";
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null, EventInitiators.Tracker_TrackerRecommendSickLeave, "Address Tracker Settings Loaded", msg, EventReportVisibility.Everyone, null, ex);
                    throw new Exception("Error trying to open connection to database.  See inner exception for more details.", ex);
                }
                foreach (SickLeaveRule rule in rulesAvailable)
                {
                    // Row colour comes from build position before sorting: the first rule (Count
                    // 0) gets AliceBlue, the second White, the third AliceBlue again.
                    RuleSummaryControl control = new RuleSummaryControl(GetSettings(rule, con), this.connectionString, ((result.Count % 2 == 0) ? Color.AliceBlue : Color.White));
                    result.Add(control);
                }
            }

            // Rows with issues come first because true sorts above false when descending. Rows are
            // then ordered by name, so "B" with an issue precedes "A" without one.
            return result.OrderByDescending(f => f.HasIssue)
                .ThenBy(f => f.RuleName).ToList();
        }
        /// <summary>
        /// Like CreateRuleSummaryControls, but each editable control also gets the local codes and
        /// work locations not yet assigned to the rule. Each control's OptionChanged is wired to
        /// optionChanged.
        /// </summary>
        private List<RuleControl> CreateRuleControls(List<SickLeaveRule> rulesAvailable)
        {
            List<RuleControl> result = new List<RuleControl>();
            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                    string msg = "Cannot connect to database";
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null, EventInitiators.Tracker_TrackerRecommendSickLeave, "Address Tracker Settings Loaded", msg, EventReportVisibility.Everyone, null, ex);
                    throw new Exception("Error trying to open connection to database.  See inner exception for more details.", ex);
                }
                foreach (SickLeaveRule rule in rulesAvailable)
                {

                    RuleControl control = new RuleControl(rule, GetSettings(rule, con), this.timeOffCodeInfos, PackageStuffs.GetAllUnassignedLocalCodes(con, rule.RuleName), PackageStuffs.GetAllUnassignedWorkLocations(con, rule.RuleName));
                    control.OptionChanged += new RuleControl.RuleOptionChanged(this.optionChanged);
                    result.Add(control);

                }
            }

            return result;
        }
        /// <summary>
        /// Builds the settings for one rule from GS_SickLeaveRuleSettings. Any exception is
        /// passed on to the caller.
        /// </summary>
        public static SickLeaveRuleApplicationSettings GetSettings(SickLeaveRule rule, SqlConnection con)
        {
            SickLeaveRuleApplicationSettings result = new SickLeaveRuleApplicationSettings();
            result.Rule = rule;
            // These three lists are read before the settings row, so they are always queried,
            // though only the stored-row branch uses them.
            List<TimeOffCode> tmpTimeOffCodes = PackageStuffs.GetTimeOffCodesForSickLeaveRule(rule, con);
            List<LocalCodeForCalculatingHoursWorked> tmpLocalCodes = PackageStuffs.GetLocalCodesForSickLeaveRule(rule, con);
            List<WorkLocationForCalculatingHoursWorked> tmpWorkLocations = PackageStuffs.GetWorkLocationsForSickLeaveRule(rule, con);
            using (SqlCommand cmd = new SqlCommand("SELECT * FROM GS_SickLeaveRuleSettings WHERE RuleName = @RuleName", con))
            {
                cmd.Parameters.Add("@RuleName", System.Data.SqlDbType.VarChar, 100).Value = rule.RuleName;
                using (GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    // Only the first matching row is read; any further rows with the same RuleName
                    // are ignored.
                    if (reader.Read())
                    {
                        result.EnforceCalendarYearMaximum = reader.GetBool("EnforceCalendarYearMax");
                        result.CalYearMaxAmount = reader.GetInt("CalendarYearMaxAmount");
                        result.EnforceCarryOverMaximum = reader.GetBool("EnforceCarryOverMax");
                        result.CarryOverMaxAmount = reader.GetInt("CarryOverMaxAmount");
                        result.TrackThisRule = reader.GetBool("Tracking");
                        // SingleOrDefault throws when more than one code is flagged main, and
                        // the exception reaches the caller. When no code is
                        // flagged, the result is null.
                        result.SickLeaveCode = tmpTimeOffCodes.Where(c => c.IsMainSickLeaveCode).SingleOrDefault();
                        // Every code flagged for accrual is kept, so this list may be empty when
                        // none are flagged.
                        result.TimeOffCodesToIncludeInAccrualCalc = tmpTimeOffCodes.Where(c => c.UsedForAccrualCalc).ToList<TimeOffCode>();
                        result.SickLeaveLocalCodes = tmpLocalCodes;
                        result.SickLeaveWorkLocations = tmpWorkLocations;
                    }
                    else
                    {
                        // With no stored row, a default payroll sick code serves as both the main
                        // code and the only accrual code. The flag and amount fields are left as
                        // the new object has them.
                        TimeOffCode sickLeaveTOC = new TimeOffCode();
                        sickLeaveTOC.Code = "PR_SICK";
                        sickLeaveTOC.CodeDescription = "Payroll Sick";
                        sickLeaveTOC.CodeSource = "Payroll";
                        result.SickLeaveCode = sickLeaveTOC;
                        result.TimeOffCodesToIncludeInAccrualCalc = new List<TimeOffCode>();
                        result.TimeOffCodesToIncludeInAccrualCalc.Add(sickLeaveTOC);
                        result.SickLeaveLocalCodes = new List<LocalCodeForCalculatingHoursWorked>();
                        result.SickLeaveWorkLocations = new List<WorkLocationForCalculatingHoursWorked>();
                        return result;
                    }
                }
            }
            return result;
        }
        public void optionChanged(object sender, EventArgs e)
        {
            // Senders that are not a RuleControl are ignored.
            RuleControl rc = sender as RuleControl;
            if (rc != null)
            {
                // Nothing is written unless the control reports a pending change.
                if (rc.NeedsToUpdate)
                {
                    // Order: open the connection, mark the tracker as waiting, clear this rule's
                    // stored checksums so its checks run again, then save. Failures are logged,
                    // not thrown.
                    try
                    {
                        using (SqlConnection con = new SqlConnection(this.connectionString))
                        {
                            con.Open();
                            this.myTracker.MarkTrackerAsWaitingToEnable();
                            Utils.ClearGSDPIChecksums(con, this.myTracker.ID, rc.Rule.RuleName, false, true, true);
                            rc.SaveSettings(con);
                        }
                    }
                    catch (Exception ex)
                    {
                        string msg = "Exception thrown while saving settings for SickLeaveTracker";
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null, EventInitiators.Tracker_TrackerRecommendSickLeave, "Sick Leave Tracker Settings Saved", msg, EventReportVisibility.Everyone, null, ex);
                    }
                }
            }
        }
        /// <summary>
        /// The connection stays open while the modal dialog is shown. The panel is rebuilt only
        /// when the dialog returns OK.
        /// </summary>
        private void btnNewLaw_Click(object sender, EventArgs e)
        {
            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                con.Open();
                AddEditRuleForm frm = new AddEditRuleForm(this.slrManager.AvailableSickLeaveRules, con);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.RefreshSickLeaveControls();
                }
            }
        }
        /// <summary>
        /// The manager is refreshed first so ActiveSickLeaveRules is current. New rows are built
        /// before the old ones are cleared, so a failure while building leaves the existing rows on
        /// screen.
        /// </summary>
        internal void RefreshSickLeaveControls()
        {
            this.slrManager.refreshManager();
            List<RuleSummaryControl> itemsToAdd = CreateRuleSummaryControls(this.slrManager.ActiveSickLeaveRules);
            this.flowRules.Controls.Clear();
            this.flowRules.Controls.AddRange(itemsToAdd.ToArray());
            this.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        }
        #endregion Member Methods
    }
}
