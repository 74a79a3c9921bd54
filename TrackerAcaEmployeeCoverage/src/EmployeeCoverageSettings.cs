/*
 * Shows and saves the coverage tracker's settings for one company: a list of plan groups and a set
 * of option check boxes. The full constructor binds a company settings store and a local settings
 * store, then reads the active coverages and two status flags. InitializeForDisplay must run
 * before the control is shown: it loads the plan groups and options into the controls. Adding or
 * editing a plan group runs a modal wizard over a shared Dto.EmployeeCoverageSettings and saves
 * only when the wizard completes. Removing a group rewrites the group list and the coverage codes.
 * Every option change is written straight back to the stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.WizardControl;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    /// <summary>
    /// The coverage tracker's settings: the plan groups (set up one at a time through the coverage
    /// settings wizard), where coverages are read from, and when offers take effect after hire.
    /// </summary>
    public partial class EmployeeCoverageSettings : UserControl
    {
        private readonly IAcaSettingsStore settingsStore;
        private readonly LocalDBSettingsStore localSettings;
        private List<PlanGroup> planGroups = new List<PlanGroup>();
        /// <summary>
        /// True while InitializeForDisplay fills the controls. Setting Checked or Value raises
        /// Option_Changed, which would otherwise write half-loaded values back to the stores.
        /// </summary>
        private bool loading;

        /// <summary>
        /// Only builds the controls; settingsStore and localSettings stay null, so every member
        /// that reads them needs the other constructor.
        /// </summary>
        public EmployeeCoverageSettings()
        {
            InitializeComponent();
        }

        /// <param name="coverageInfosOnly">Only read the company's coverages (CoverageInfos); nothing is shown or saved.</param>
        public EmployeeCoverageSettings(IDpiDataSource dataSource, string sqlConnectionString, LocalDBSettingsStore localSettings, AcaEmployeeCoverageTracker tracker, bool coverageInfosOnly = false) : this()
        {
            this.localSettings = localSettings;
            // Every later read and write goes through this store, switched to the given company's
            // connection string.
            settingsStore = ((IAcaSettingsStore)dataSource.GetSettingsObject(tracker.ID)).ChangeCompany(sqlConnectionString);
            CoverageInfos = new CoverageManager(settingsStore).ActiveCoverageInformationSortedABCByCode;
            if (coverageInfosOnly)
                return;

            // True only when the data source has a Dynamics ACA aggregate group and the store
            // reports too little access to it.
            AggAccessViolation = dataSource.GetDynamicsAcaAggregateGroup() != null && !settingsStore.HasSufficientDynamicsAggregateGroupAccess();
            OldSetupWasBeingUsed_UserNeedsToViewSettings = HasUnmappedCoverageCodes(settingsStore.GetPlanGroupCoveragesFromDB());
        }

        /// <summary>
        /// The company's ACA coverages as stored.
        /// </summary>
        public List<CoverageInformation> CoverageInfos { get; private set; }

        public bool AggAccessViolation { get; }

        /// <summary>
        /// Set while a stored coverage level above employee-only names no employee-only code, as
        /// the settings before plan groups did; saving a plan group maps every code.
        /// </summary>
        public bool OldSetupWasBeingUsed_UserNeedsToViewSettings { get; private set; }

        internal static bool HasUnmappedCoverageCodes(IEnumerable<AcaSettingsCoverageCodes> codes)
        {
            // Example: a family-level code with an empty EEOnlyGroupCode makes this true.
            // Employee-only codes never count, whatever their group code.
            return codes.Any(c => c.CategoryLevel != CoverageCategory.EmployeeOnly && string.IsNullOrEmpty(c.EEOnlyGroupCode));
        }

        public bool UsePayrollCodesForHealthVersusHRCodes => settingsStore.UsesPayrollForBens;

        public bool UseHigherNumberOfWeeksForCalculatingCost => ((ILocalDBSettingsStore)settingsStore)["UseHigherNumberOfWeeksForCalculatingCost"] == "True";

        public void InitializeForDisplay()
        {
            loading = true;
            planGroups = settingsStore.GetPlanGroupInformation();
            // Clearing first makes the ListBox rebind, even if the store returns the same list
            // object.
            lbPlanGroups.DataSource = null;
            lbPlanGroups.DataSource = planGroups;

            chkUsePayrollCodes.Checked = settingsStore.UsesPayrollForBens;
            chkIncludeInactiveHRHistory.Checked = settingsStore.IncludeInactiveHRHistory;
            chkUsesAdvHRForDeps.Checked = settingsStore.UsesAdvHRForDeps;
            chkUseHigherNumberOfWeeks.Checked = UseHigherNumberOfWeeksForCalculatingCost;
            chkPreLimitedNonAssess.Checked = localSettings["PreLimitedNonAssessOffered"] == "True";
            chkDaysAfterHire.Checked = localSettings["CoverageOfferedDaysAfterHire"] == "True";
            // Stored "400" becomes 365 and "-5" becomes 0; a missing or non-numeric value becomes
            // 90.
            nudDaysAfterHire.Value = int.TryParse(localSettings["DaysAfterHireOffered"], out int days) ? Math.Max(0, Math.Min(days, (int)nudDaysAfterHire.Maximum)) : 90;
            chkFirstOfMonth.Checked = localSettings["CoverageOfferedFirstOfMonthFollowingHire"] == "True";
            // Set again here because Option_Changed may not have fired for an unchanged Checked
            // value.
            nudDaysAfterHire.Enabled = chkDaysAfterHire.Checked;
            loading = false;
        }

        /// <summary>
        /// Runs the coverage settings wizard on one plan group and saves it when the wizard is
        /// completed.
        /// </summary>
        private void EditPlanGroup(PlanGroup planGroup)
        {
            // The wizard pages read and change this shared state through State; nothing reaches
            // the store until Save.
            var state = new Dto.EmployeeCoverageSettings(settingsStore, planGroups, planGroup, CoverageInfos);
            using (var host = new Form { Text = "Coverage Settings", ClientSize = new System.Drawing.Size(625, 366), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent })
            {
                var wizard = new WizardControl.WizardControl { Dock = DockStyle.Fill };
                host.Controls.Add(wizard);
                wizard.Init(new EmployeeCoverageSettingsFactory(state));
                wizard.LookLikeDPI();
                // Next on the last page completes the wizard; every other way out cancels it.
                wizard.OnWizardQuit += (sender, lastbutton) => host.DialogResult = lastbutton == WizardButton.Next ? DialogResult.OK : DialogResult.Cancel;
                // On cancel, the list and options are reloaded from the store, so the display
                // drops any changes the pages made to the in-memory plan group.
                if (host.ShowDialog(this) != DialogResult.OK)
                {
                    InitializeForDisplay();
                    return;
                }
            }

            Cursor = Cursors.WaitCursor;
            state.Save();
            // Refreshes the coverages and the unmapped-code flag that Save may have changed, then
            // redraws.
            ReloadCoverages();
            Cursor = Cursors.Default;
        }

        private void ReloadCoverages()
        {
            CoverageInfos = new CoverageManager(settingsStore).ActiveCoverageInformationSortedABCByCode;
            OldSetupWasBeingUsed_UserNeedsToViewSettings = HasUnmappedCoverageCodes(settingsStore.GetPlanGroupCoveragesFromDB());
            InitializeForDisplay();
        }

        private void bAddPlanGroup_Click(object sender, EventArgs e)
        {
            // A new plan group takes the same wizard and save path as an existing one.
            EditPlanGroup(new PlanGroup(-1));
        }

        private void bEditPlanGroup_Click(object sender, EventArgs e)
        {
            // Double-clicking the list also comes here; with nothing selected, nothing happens.
            if (lbPlanGroups.SelectedItem is PlanGroup planGroup)
                EditPlanGroup(planGroup);
        }

        private void bRemovePlanGroup_Click(object sender, EventArgs e)
        {
            if (!(lbPlanGroups.SelectedItem is PlanGroup planGroup)
                || MessageBox.Show("Remove the plan group " + planGroup.Name + " and its coverage codes?", "Remove Plan Group", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            Cursor = Cursors.WaitCursor;
            planGroups.Remove(planGroup);
            // Order matters: the list is saved without the group before its options and codes are
            // rewritten and everything is reloaded.
            settingsStore.SavePlanGroupInformation(planGroups);
            // A null plan group clears the automatic offer options of removed groups.
            settingsStore.SavePlanGroupAutoOfferOptions(null);
            // Example: with a removed group whose mappedEmpOnlyCode is "EE1", a family coverage
            // whose employee-only coverage code is "EE1" is dropped. So is the coverage "EE1"
            // itself, which has no employee-only coverage and is matched on its own code.
            settingsStore.SaveCoverageCodesToDB(CoverageInfos.Where(c => (c.EmployeeOnlyGroupCoverage?.Code ?? c.Code) != planGroup.mappedEmpOnlyCode).ToList());
            ReloadCoverages();
            Cursor = Cursors.Default;
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            // Done before the loading check so the field follows its box during loading too.
            nudDaysAfterHire.Enabled = chkDaysAfterHire.Checked;
            if (loading)
                return;

            // Every option is written on any single change, not just the one that changed.
            settingsStore.UsesPayrollForBens = chkUsePayrollCodes.Checked;
            settingsStore.IncludeInactiveHRHistory = chkIncludeInactiveHRHistory.Checked;
            settingsStore.UsesAdvHRForDeps = chkUsesAdvHRForDeps.Checked;
            ((ILocalDBSettingsStore)settingsStore)["UseHigherNumberOfWeeksForCalculatingCost"] = chkUseHigherNumberOfWeeks.Checked.ToString();
            localSettings["PreLimitedNonAssessOffered"] = chkPreLimitedNonAssess.Checked.ToString();
            localSettings["CoverageOfferedDaysAfterHire"] = chkDaysAfterHire.Checked.ToString();
            // Stored as a whole-number string, which InitializeForDisplay parses and clamps back.
            localSettings["DaysAfterHireOffered"] = ((int)nudDaysAfterHire.Value).ToString();
            localSettings["CoverageOfferedFirstOfMonthFollowingHire"] = chkFirstOfMonth.Checked.ToString();
        }
    }
}
