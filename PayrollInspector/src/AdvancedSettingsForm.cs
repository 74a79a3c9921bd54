/*
 * Lets the user reset one tracker's results and edit the employee filters applied to its
 * inspections. The constructor loads every possible filter for the tracker, fills in the saved
 * values of those in use, and selects the first filter type, which lists its values. Checking or
 * unchecking a value changes the shared filter objects in memory only. Nothing reaches the
 * database until Save Filters writes the filters that have values and reapplies them through the
 * data source. Reset stores the chosen reset options, clears the last inspection date and closes
 * the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector.Filtering;
using Syvetix.PayrollInspector.Trackers;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// A tracker's advanced settings: resetting its results so the next inspection starts over,
    /// and the filters that exclude employees from its inspections (kept per Windows user).
    /// </summary>
    public partial class AdvancedSettingsForm : Form
    {
        private readonly IDpiDataSource dataSource;
        private readonly Tracker tracker;
        private readonly SqlConnection con;
        /// <summary>
        /// One object per filter type, shared by the combo box items, the check handler and the
        /// save, so checks made under one filter type survive switching to another.
        /// </summary>
        private readonly List<LimitingFactorFilter> filters;
        /// <summary>
        /// Adding an item already checked raises ItemCheck, so this flag keeps the list's own
        /// refill from being fed back into the filter as user edits.
        /// </summary>
        private bool showingValues;

        public AdvancedSettingsForm(IDpiDataSource dataSource, Tracker tracker, SqlConnection con)
        {
            InitializeComponent();

            this.dataSource = dataSource;
            this.tracker = tracker;
            this.con = con;

            chkResetCached.Checked = tracker.AppSettings.ResetTracker.ResetCachedResults;
            chkResetIgnored.Checked = tracker.AppSettings.ResetTracker.ResetIgnoredResults;

            filters = LimitingFactorFilter.GetPossibleFilters(tracker.ID, con);
            // Fills the saved values of the filters in use; the others load theirs when shown.
            LimitingFactorFilter.GetAllActiveFilters(tracker.ID, con, filters);
            cbFilterType.DisplayMember = "FilterType";
            cbFilterType.Items.AddRange(filters.ToArray());

            cbActiveFactor.Items.AddRange(Enum.GetValues(typeof(LimitingFactorFilter.ActiveEmployeeDeterminingFactor)).Cast<object>().ToArray());
            cbActiveFactor.SelectedItem = LimitingFactorFilter.GetActiveBitDeterminingFactor(tracker.ID, con);

            // For these trackers inactive employees are always included, so the box is forced on
            // and locked, and the save receives true.
            if (LimitingFactorFilter.TrackersThatShouldAlwaysIncludeTerminatedEmployees.Contains(tracker.ID))
            {
                chkIncludeInactive.Checked = true;
                chkIncludeInactive.Enabled = false;
            }
            else
            {
                chkIncludeInactive.Checked = LimitingFactorFilter.IncludeInactiveEmployees(tracker.ID, con);
            }

            // Selecting an index raises SelectedIndexChanged, which lists the first filter's
            // values; the handler reads SelectedItem, so this is skipped when there are no
            // filters.
            if (cbFilterType.Items.Count > 0)
                cbFilterType.SelectedIndex = 0;
        }

        /// <summary>
        /// True after a reset: the tracker's settings page closes, as its results are gone.
        /// </summary>
        public bool ShutDownSettings { get; private set; }

        private void cbFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var filter = (LimitingFactorFilter)cbFilterType.SelectedItem;
            showingValues = true;
            clbValues.Items.Clear();
            try
            {
                foreach (var value in filter.PossibleLimitingValues())
                    clbValues.Items.Add(value, filter.ActiveLimitingValues.Contains(value));
            }
            catch (Exception ex)
            {
                // A failure is logged and leaves the list holding whatever values were added
                // before it.
                Logger.WriteToLog("Error listing the values of filter " + filter.FilterType, ex);
            }
            showingValues = false;
        }

        private void clbValues_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (showingValues) return;
            // A checked value is excluded from the tracker's inspections.
            var filter = (LimitingFactorFilter)cbFilterType.SelectedItem;
            // ItemCheck fires before the list updates its own state, so e.NewValue, not the list,
            // tells whether the value is now checked.
            var value = (string)clbValues.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
                filter.AddActiveValue(value);
            else
                filter.RemoveActiveValue(value);
        }

        private void bSaveFilters_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A filter whose values were all unchecked is left out of the list passed to the
                // save.
                LimitingFactorFilter.SaveActiveFilters(tracker.ID, filters.Where(f => f.ActiveLimitingValues.Count > 0).ToList(), chkIncludeInactive.Checked,
                    (LimitingFactorFilter.ActiveEmployeeDeterminingFactor)cbActiveFactor.SelectedItem, con);
                // Reached only if the save did not throw, so a failed save applies nothing.
                dataSource.ApplyTrackerFilters(tracker.ID, tracker.YearToIncludeTerminatedEmployees, null);
                labFilterResult.Text = "The filters have been saved and apply from the next inspection.";
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Setup", tracker.ID, null, EventInitiators.User, "Error saving tracker filters", null, EventReportVisibility.Detailed, null, ex);
                VisualUtils.ShowError("Unable to save the filters.", "Could not Save");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Reset the results of " + tracker.LiteralWidgetStandardHeader + "? The next inspection will check every employee again.",
                "Reset Results", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                tracker.AppSettings.ResetTracker.ResetCachedResults = chkResetCached.Checked;
                tracker.AppSettings.ResetTracker.ResetIgnoredResults = chkResetIgnored.Checked;
                // The reset options are saved together with the cleared date before the tracker's
                // own extra reset step runs.
                tracker.AppSettings.LastInspected = DateTime.MinValue;
                tracker.SaveAppSettings();
                tracker.PerformAdditionalResetTrackerAction();

                if (tracker.TrackerIsEnabled)
                    tracker.SetMyTrackerState(TrackerStates.TrackerMustBeRerun);

                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Setup", tracker.ID, null, EventInitiators.User, "Tracker results reset by user",
                    "cached: " + chkResetCached.Checked + ", ignored: " + chkResetIgnored.Checked);
                // On an exception neither this flag nor DialogResult is set, so the dialog stays
                // open.
                ShutDownSettings = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Setup", tracker.ID, null, EventInitiators.User, "Error resetting tracker", null, EventReportVisibility.Detailed, null, ex);
                VisualUtils.ShowError("Unable to reset the results of this tracker.", "Reset Error");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
