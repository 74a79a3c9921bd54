/*
 * Shows and edits employee eligibility settings for one company, or for any member chosen from the
 * drop-down when the company belongs to an aggregated ALE group. The constructor reads the
 * settings store, then LoadAndRefreshAggregateGroup themes the page and fills the measurement
 * group grid. LoadAndRefreshCompanySettings copies the current store into the summary labels and
 * into the HTML strings that the View All links display. Two data source and settings store pairs
 * are kept: the main pair stays on the constructor's company and drives aggregate and measurement
 * group work, while the current pair follows the drop-down and drives settings display and saving.
 * After the measurement group wizard, the aggregate group form, or an accepted settings wizard,
 * the page reloads from storage.
 */
using Syvetix.Extensions;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    using static Syvetix.AffordableCareAct.AcaAggregateGroup;
    using Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using AffordableCareAct;
    using static global::IDpiDataSource.DpiEnums;
    using global::IDpiDataSource.Models;

    /// <summary>
    /// User control that appears when the "Configure" button is pressed from the New Employee Configuration Summary screen.
    /// </summary>
    public partial class EmployeeEligibilitySettings : UserControl
    {
        /// <summary>
        /// Null when the main company is not in an aggregated group. IsMemberOfAggregateGroup tests
        /// exactly this, and the grid fill, the group lookup and the removal calls each branch on
        /// it.
        /// </summary>
        private DynamicsAcaAggregateGroup ACAAggregateGroup;
        /// <summary>
        /// Fixed to the company passed to the constructor. Aggregate group reads, measurement group
        /// queries and removals always go through this source, even while another member is
        /// selected in the drop-down.
        /// </summary>
        private IDpiDataSource mainCompanyDataSource;
        /// <summary>
        /// Starts as the main source and is replaced by a clone switched to another company when a
        /// different aggregate member is selected. Company settings are loaded from and saved to
        /// the store of this source.
        /// </summary>
        private IDpiDataSource currentCompanyDataSource;
        private IAcaSettingsStore mainCompanySettingsStore;
        /// <summary>
        /// Shares the main store's instance until cbAggCompanies_SelectedIndexChanged swaps in the
        /// store of another member. SaveCompanySettings writes here, so edits apply to whichever
        /// company is currently selected.
        /// </summary>
        private IAcaSettingsStore currentCompanySettingsStore;
        /// <summary>
        /// Holds the latest snapshot built by LoadAndRefreshCompanySettings. It is replaced on
        /// every load, and it is restored to the previous object when the settings wizard is
        /// cancelled.
        /// </summary>
        private CompanySettingsForWizard companySettings;

        /// <summary>
        /// HTML lists for the View All dialogs. They are rebuilt on each
        /// LoadAndRefreshCompanySettings, so they describe the company whose settings were loaded
        /// last.
        /// </summary>
        public string PayCodesToHTML;
        public string EmploymentTypesToHTML;
        /// <summary>
        /// The list is cleared right after each HTML string is built from it. Without that, the
        /// paycode list would also contain the full-time types collected just before it.
        /// </summary>
        private List<string> stringsToHTMLList = new List<string>(); // both setup and anything that needs to use this should have their own separate list for now

        /// <summary>
        /// Tracker instance associated with this view of data. Required to update measurement groups and disable Go Live button.
        /// </summary>
        private Tracker myTracker;

        /// <summary>
        /// State passed to the company settings wizard.
        /// </summary>
        private CompanySettingsWizState state;

        /// <summary>
        /// Gets or sets a value a conflict exists between the currently-stored member company list for the aggregate group
        /// and the list of member companies included in the current Dynamics Aggregate Group.
        /// </summary>
        public bool AggAccessViolation { get; set; }

        /// <summary>
        /// A list of companies within the Aggregated ALE group that do not have company settings. Includes the current company.
        /// </summary>
        private List<Company> companiesNeedingConfiguration = new List<Company>();

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeEligibilitySettings"/> class.
        /// </summary>
        /// <param name="mainCompanyDataSource">Current instance of a DpiDataSource object (e.g. SQLDatasource)</param>
        public EmployeeEligibilitySettings(IDpiDataSource mainCompanyDataSource, Tracker myTracker)
        {
            // Must run first, because every later step reads or sets designer-created controls.
            this.InitializeComponent();
            // Mono's link cells don't copy the columns' UseColumnTextForLinkValue, so each bound
            // row's links get the columns' text.
            this.dgvMeasurementGroups.DataBindingComplete += (sender, e) =>
            {
                // Subscribed before any DataSource is assigned, so the first grid fill, which
                // happens inside LoadAndRefreshAggregateGroup below, already gets link text in
                // every row.
                foreach (DataGridViewRow row in this.dgvMeasurementGroups.Rows)
                {
                    row.Cells[this.EditLink.Index].Value = this.EditLink.Text;
                    row.Cells[this.RemoveLink.Index].Value = this.RemoveLink.Text;
                }
            };
            // Both pairs start on the same company and the same store instance; only a drop-down
            // change makes them diverge.
            this.mainCompanyDataSource = this.currentCompanyDataSource = mainCompanyDataSource;
            // The store must exist before LoadAndRefreshAggregateGroup, which reads
            // mainCompanySettingsStore for the access check and for the measurement groups.
            this.mainCompanySettingsStore = this.currentCompanySettingsStore = (IAcaSettingsStore)mainCompanyDataSource.GetSettingsObject(myTracker.ID);
            this.myTracker = myTracker;
            this.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            // For a company not in a group, this call already loads the company settings once, and
            // the next line loads them again.
            this.LoadAndRefreshAggregateGroup();
            this.LoadAndRefreshCompanySettings();
        }

        private void LoadAndRefreshAggregateGroup()
        {
            // Re-read on every refresh, because the aggregate group form or a measurement group
            // change may have changed membership or groups.
            this.ACAAggregateGroup = (this.mainCompanyDataSource as IDpiAcaTrackerDataSource).GetDynamicsAcaAggregateGroup();
            this.AggAccessViolation = false; // Set to true below if any issues

            if (this.IsMemberOfAggregateGroup)
            {
                // Access is checked only for members. A non-member never gets a violation.
                this.AggAccessViolation = !(this.mainCompanySettingsStore as IAcaSettingsStore).HasSufficientDynamicsAggregateGroupAccess();
            }

            if (this.AggAccessViolation)
            {
                this.myTracker.SettingsError = "You must have full administrative permissions to all companies within this aggregated group to view eligibility results and make changes to settings.";
                this.myTracker.PersistPublicErrorMessage = true;
                // On a violation, the method returns before theming, so the page keeps its
                // designer layout and the grid is not filled. The error text goes to the tracker
                // instead.
                return;
            }
            if (this.IsMemberOfAggregateGroup)
            {
                this.ThemeSettingsPageForAggregateGroups();
                this.lblCompanySettingsInstructions.Text = "Select a member of the Aggregated ALE Group from the drop-down list below and click the Edit Company Settings button to modify their company-level settings.";
                this.cbAggCompanies.Show();
                this.cbAggCompanies.Enabled = true;
                // This sets the drop-down's SelectedItem, which raises SelectedIndexChanged. The
                // handler returns early when the selected company is the current one, so no second
                // load happens here.
                this.DetermineConfiguredCompanies();
            }
            else
            {
                // Resets to the main pair so that leaving a group, or never being in one, drops
                // any previously selected member.
                this.currentCompanyDataSource = this.mainCompanyDataSource;
                this.currentCompanySettingsStore = this.mainCompanySettingsStore;
                this.LoadAndRefreshCompanySettings();

                // NOT AGG GROUP, okay to create
                this.ThemeSettingsPageForNonAggregateGroups();
            }
        }

        /// <summary>
        /// Gets the measurement groups to bind to the grid view on the page. We need to bind the entire list once the group is fetched since
        /// reading specific properties in the loop is too slow and causes the page to load slowly--however since this comprises a revocable workflow (e.g. the 
        /// user can have multiple tabs but not make changes to the settings until they press "Apply"), we don't want to store the measurement groups all at 
        /// once as this structure gets large and we don't want to persist more than we have to.
        /// </summary>
        private List<DynamicsAcaMeasurementGroup> _measurementGroups = new List<DynamicsAcaMeasurementGroup>();

        /// <summary>
        /// Handles the <see cref="DrawItemEventArgs"/> event of the <see cref="ComboBox"/> 
        /// that displays the aggregated companies.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Makes letters appear bigger so able to accommodate styling. Allows text to be changed based on a property 
        /// for an item in the list, even though item = code as string. 
        /// </para>
        /// </remarks>
        private void cbAggCompanies_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is drawn before the index check, so the empty edit area (index -1) is
            // still painted.
            e.DrawBackground();
            ComboBox combo = sender as ComboBox;
            if (combo == null || e.Index < 0)
            {
                return;
            }

            string text = combo.Items[e.Index].ToString();
            Brush brush = Brushes.Black;
            Font font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);

            // Items are the same Company objects that DetermineConfiguredCompanies added to both
            // lists, so Contains matches by default equality. Matching entries are drawn in bold
            // purple to mark companies that still need settings.
            if (((IEnumerable<object>)this.companiesNeedingConfiguration).Contains(combo.Items[e.Index]))
            {
                brush = Brushes.Purple;
                font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            }

            e.Graphics.DrawString(text, font, brush, e.Bounds.X, e.Bounds.Y);
        }

        /// <summary>
        /// Rebuilds the drop-down and the list of unconfigured members from scratch, checking each
        /// member's settings store through its own cloned data source. Clearing first keeps
        /// repeated calls from duplicating entries.
        /// </summary>
        private void DetermineConfiguredCompanies()
        {
            this.companiesNeedingConfiguration.Clear();
            this.cbAggCompanies.Items.Clear();

            foreach (var member in this.ACAAggregateGroup.CompaniesInGroup)
            {
                // Each member's source is a clone, so reading another company's store does not
                // move currentCompanyDataSource off the current company.
                var memberDataSource = this.currentCompanyDataSource.Clone().ChangeCompany(member.ID, false);
                IAcaSettingsStore tempSettingsStore = memberDataSource.GetSettingsObject(this.myTracker.ID) as IAcaSettingsStore;

                if (!tempSettingsStore.IsCompanyConfiguredForInspection)
                {
                    this.companiesNeedingConfiguration.Add(member);
                }

                this.cbAggCompanies.Items.Add(member);
            }

            if (this.companiesNeedingConfiguration.Count > 0)
            {
                // With 3 unconfigured members the text reads "You need to set up company settings
                // for 3 companies within this Aggregated Group.". With exactly 1, that company's
                // Name is used in place of the count.
                this.lblAggGroupSetupWarning.Text = "You need to set up company settings for " +
                                            (this.companiesNeedingConfiguration.Count > 1 ? this.companiesNeedingConfiguration.Count + " companies" : this.companiesNeedingConfiguration.FirstOrDefault().Name)
                                            + " within this Aggregated Group.";
            }
            else
            {
                this.lblAggGroupSetupWarning.Visible = false;
            }

            // Selects the entry for the current company. If none has its ID, FirstOrDefault gives
            // null, and the selection handler ignores a null selection.
            this.cbAggCompanies.SelectedItem = this.ACAAggregateGroup.CompaniesInGroup.FirstOrDefault(x => x.ID == this.currentCompanyDataSource.CurrentCompanyID);
        }

        /// <summary>
        /// Changes the visible settings of the "Setup Page" to be appropriate for companies belonging to an Aggregated ALE Group.
        /// </summary>
        /// <remarks>
        /// This should be kept WET since we do not necessarily want to tie company setup and aggregate group changes together.
        /// </remarks>
        private void ThemeSettingsPageForAggregateGroups()
        {
            this.bManageAggregateGroups.Text = "Manage Aggregated ALE Groups";
            this.lblAggregateGroupStatus.Text = "This company is currently a member of the following Aggregated ALE Group:";
            this.lblAggregateGroupName.Text = this.ACAAggregateGroup.Name;
            this.lblAggregateGroupName.Visible = true;

            this.lblCompanySettingsInstructions.Visible = true;
            this.cbAggCompanies.Enabled =
            this.cbAggCompanies.Visible = true;

            this.panelCompanySettingsAG.Visible = true;
            // 324 leaves room for the group instructions panel, compared with 258 in the
            // non-aggregate layout.
            this.flowLayoutPanelCompanySettings.Height = 324;

            this.gbMeasurementGroups.Text = "Aggregated Measurement Groups";
            this.lblMeasurementGroupDescription.Text = @"All members of this aggregated group must have the same measurement groups, however you may still define measurement groups for different groups of employees. These measurement periods are the basis for determining the employee’s full-time status and other important dates for health insurance coverage.";
            this.bCreateMeasurementGroup.Text = "Create Aggregated Measurement Group";
            this.bCreateMeasurementGroup.Width = 275;
            // Placed 10 pixels below the company settings box. This runs after the flow panel
            // height is changed, so the position follows the resized box.
            this.gbMeasurementGroups.Top = this.gbCompanySettings.Bottom + 10;

            this.FillMeasurementGroupGridForAggregateGroups();
        }

        /// <summary>
        /// Builds a fresh CompanySettingsForWizard from the current store, refreshes every summary
        /// label and both HTML strings, and returns the snapshot, which is also kept in
        /// companySettings. btnEditCompanySettings_Click uses the return value as the wizard's
        /// starting state.
        /// </summary>
        private CompanySettingsForWizard LoadAndRefreshCompanySettings()
        {
            this.companySettings = new CompanySettingsForWizard
            {
                StoreFullTimeDetLocation = this.currentCompanySettingsStore.CustomSaveLocation,
                CompanyName = this.currentCompanySettingsStore.CompanyName,
                BreakInServiceRule = this.currentCompanySettingsStore.BreakInServiceRuleToApply,
                HasPieceworkEmployees = this.currentCompanySettingsStore.HasPieceworkPaycodes,
                Paycodes = this.currentCompanySettingsStore.EligibilityPaycodes,
                AutoFullTimeDeterminationField = this.currentCompanySettingsStore.AutoFullTimeStatusDeterminationField,
                FullTimeEmployeeDepartments = this.currentCompanySettingsStore.FullTimeEmployeeDepartments,
                FullTimeEmployeePositions = this.currentCompanySettingsStore.FullTimeEmployeePositions,
                FullTimeEmployeeClasses = this.currentCompanySettingsStore.FullTimeEmployeeClasses,
                FullTimeEmployeeTypes = this.currentCompanySettingsStore.FullTimeEmployeeTypes,
                InitialMeasurementPeriodStart = this.currentCompanySettingsStore.InitialMeasurementPeriodStart
            };
            
            this.lblBreakInService.Text = this.companySettings.BreakInServiceRule.GetDescription();

            StringBuilder selectedTypesDescriptive = new StringBuilder();

            // Each entry pairs a name (Item1) with a selected flag (Item2), and only selected
            // entries are listed.
            var selectedClasses = this.currentCompanySettingsStore.FullTimeEmployeeClasses.Where(x => x.Item2);
            var selectedDepartments = this.currentCompanySettingsStore.FullTimeEmployeeDepartments.Where(x => x.Item2);
            var selectedPositions = this.currentCompanySettingsStore.FullTimeEmployeePositions.Where(x => x.Item2);
            var selectedTypes = this.currentCompanySettingsStore.FullTimeEmployeeTypes.Where(x => x.Item2);

            // Only the list matching the chosen determination field is collected. For None, or any
            // other value, nothing is added, and the types HTML holds an empty list.
            switch (this.companySettings.AutoFullTimeDeterminationField)
            {
                case AutoFullTimeDeterminationField.Class:
                    foreach (var item in selectedClasses)
                    {
                        this.stringsToHTMLList.Add(item.Item1); selectedTypesDescriptive.Append(item.Item1 + ", ");
                    }

                    break;
                case AutoFullTimeDeterminationField.Department:
                    foreach (var item in selectedDepartments)
                    {
                        this.stringsToHTMLList.Add(item.Item1); selectedTypesDescriptive.Append(item.Item1 + ", ");
                    }

                    break;
                case AutoFullTimeDeterminationField.Position:
                    foreach (var item in selectedPositions)
                    {
                        this.stringsToHTMLList.Add(item.Item1); selectedTypesDescriptive.Append(item.Item1 + ", ");
                    }

                    break;
                case AutoFullTimeDeterminationField.Type:
                    foreach (var item in selectedTypes)
                    {
                        this.stringsToHTMLList.Add(item.Item1); selectedTypesDescriptive.Append(item.Item1 + ", ");
                    }

                    break;
            }

            string employeeTypesDescriptive = selectedTypesDescriptive.ToString();

            // Trims the trailing separator: "ClassA, ClassB, " (16 characters) becomes "ClassA,
            // ClassB". An empty builder is left as is.
            if (employeeTypesDescriptive.Length >= 2)
            {
                // remove ", "
                employeeTypesDescriptive = employeeTypesDescriptive.Substring(0, employeeTypesDescriptive.Length - 2);
            }

            EmploymentTypesToHTML = this.stringsToHTMLForExtendedDisplay(this.stringsToHTMLList);
            this.stringsToHTMLList.Clear();
            
            this.lblAutoFullTime.Text = employeeTypesDescriptive;
            // The label ends up with the prefixed text from GetFullTimeDescriptionFromSettings,
            // for example "Employee Types: FullTimeRegular".
            this.lblAutoFullTime.Text = this.GetFullTimeDescriptionFromSettings(this.companySettings);
            // Texts of up to 40 characters hide the View All Types link. "Employee Types:
            // FullTimeRegular" is 31 characters, so its link stays hidden.
            if(this.lblAutoFullTime.Text.Length<=40)
            {
                llblViewAllTypes.Hide();
            }
            else
            {
                llblViewAllTypes.Show();
            }

            // Shows the stored location text, not a yes or no answer.
            this.lblFullTimeDenom.Text = this.currentCompanySettingsStore.CustomSaveLocation;
            this.lblInitialMeasurementStart.Text = this.companySettings.InitialMeasurementPeriodStart.GetDescription();
            this.lblMileagePieceworkEmployees.Text = (this.companySettings.HasPieceworkEmployees ? "Yes" : "No");

            // By default, only paycodes flagged IncludeRow are counted toward hours worked.
            var validCompPaycodes = this.companySettings.Paycodes.Where(x => x.IncludeRow).ToList();

            // For this parent company ID, the displayed paycodes are the company paycodes whose
            // code is in the fixed list, whatever their IncludeRow flag. The list is also kept on
            // the snapshot as WhiteListedPaycodes, so it reaches the wizard through the returned
            // settings.
            if (myTracker.ParentCompanyID == 479) // Hardcoded paycode list requested for the companies of this parent company
            {
                companySettings.WhiteListedPaycodes = new List<string>
                {
                    "SALARY", "SAFHOL", "SALASL", "SALBER", "SALFIX", "SALHOL", "SALJRY", "SALLTI", "SALOT", "SALPTO", "SFFCRA",
                    "HOURLY", "HRFHOL", "HRYASL", "HRYBER", "HRYHOL", "HRYJRY", "HRYLTI", "HRYOT", "HRYPTO", "HFFCRA",
                };

                var filteredCompPaycodes = new List<EligibilityPaycode>(companySettings.Paycodes.Where(x => companySettings.WhiteListedPaycodes.Contains(x.Paycode)).ToList());
                validCompPaycodes.Clear();
                validCompPaycodes = filteredCompPaycodes;
            }

            StringBuilder sb = new StringBuilder();
            foreach (var code in validCompPaycodes)
            {
                stringsToHTMLList.Add(code.Paycode);
                sb.Append(code.Paycode + ", ");
            }

            this.PayCodesToHTML = this.stringsToHTMLForExtendedDisplay(this.stringsToHTMLList);
            this.stringsToHTMLList.Clear();

            string result = sb.ToString();

            // Trims the final ", " in the same way as the type list. For example, "HOURLY, SALARY,
            // " becomes "HOURLY, SALARY".
            if (result.Length >= 2)
            {
                // remove ", "
                result = result.Substring(0, sb.Length - 2);
            }

            this.lblPaycodesTowardHoursWorked.Text = result;
            
            // Uses the same 40-character threshold as the types label to decide whether the full
            // list needs its own dialog.
            if (this.lblPaycodesTowardHoursWorked.Text.Length <= 40)
            {
                this.llblViewAllPaycodes.Hide();
            }
            else
            {
                this.llblViewAllPaycodes.Show();
            }

            return this.companySettings;
        }

        /// <summary>
        /// Splits the strings into two floated lists, inside a font wrapper, for the information
        /// dialog.
        /// </summary>
        private string stringsToHTMLForExtendedDisplay(List<string> stringToHtml)
        {
            string HTMLString = "<font face='arial'>" +
                                "<div style='float: left; width: 50 %; '>" +
                                    "<ul>";
            int count = 1;
            foreach (string str in stringToHtml)
            {
                HTMLString += "<li>" + str + "</li>";
                // The split comes after item Count/2. With 5 items, the break follows item 2,
                // giving 2 on the left and 3 on the right. With 1 item, Count/2 is 0, which count
                // never equals, so everything stays in one list. With no items, an empty list is
                // produced.
                if (count == stringToHtml.Count / 2)
                {
                    HTMLString += "</ul></div>" +
                                    "<div style='float: right; width: 50 %; '>" +
                                      "<ul>"; 
                }
                count++;
            }

            HTMLString += "</ul></div></font>";

            return HTMLString;
        }

        /// <summary>
        /// Gets an employee-friendly description of the data source fields that the full-time status is based on, to be used for display;
        /// e.g. any of "None", "Employee Classes: ClassA, ClassB", "Employee Departments: AdminStaff, FinanceDepartment", etc.
        /// </summary>
        private string GetFullTimeDescriptionFromSettings(CompanySettingsForWizard companySettings)
        {
            // For each field, selected entries (Item2 true) are joined by name. If nothing is
            // selected, only the prefix is returned, as in "Employee Classes: ".
            switch (companySettings.AutoFullTimeDeterminationField)
            {
                case AutoFullTimeDeterminationField.Class:
                    return $"Employee Classes: {string.Join(", ", companySettings.FullTimeEmployeeClasses.Where(t => t.Item2).Select(t => t.Item1).ToArray())}";
                case AutoFullTimeDeterminationField.Department:
                    return $"Employee Departments: {string.Join(", ", companySettings.FullTimeEmployeeDepartments.Where(t => t.Item2).Select(t => t.Item1).ToArray())}";
                case AutoFullTimeDeterminationField.Position:
                    return $"Employee Positions: {string.Join(", ", companySettings.FullTimeEmployeePositions.Where(t => t.Item2).Select(t => t.Item1).ToArray())}";
                case AutoFullTimeDeterminationField.Type:
                    return $"Employee Types: {string.Join(", ", companySettings.FullTimeEmployeeTypes.Where(t => t.Item2).Select(t => t.Item1).ToArray())}";
                case AutoFullTimeDeterminationField.None:
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Changes the visible settings of the "Setup Page" to be appropriate for companies not belonging to an Aggregated ALE Group.
        /// </summary>
        /// <remarks>
        /// This should be kept WET since we do not necessarily want to tie company setup and aggregate group changes together.
        /// </remarks>
        private void ThemeSettingsPageForNonAggregateGroups()
        {
            this.bManageAggregateGroups.Text = "Create Aggregated ALE Group";
            this.lblAggregateGroupStatus.Text = "This company is not currently setup as a member of an Aggregated ALE Group.";
            this.lblAggregateGroupName.Text = "Not a part of an Aggregated Group";
            // The text is set, but the label stays hidden for non-members.
            this.lblAggregateGroupName.Visible = false;

            this.gbMeasurementGroups.Text = "Measurement Groups";
            this.lblMeasurementGroupDescription.Text = @"Define measurement groups for different groups of employees. These measurement periods are the basis for determining the employee’s full-time status and other important dates for health insurance coverage.";
            this.bCreateMeasurementGroup.Text = "Create Measurement Group";
            this.bCreateMeasurementGroup.Width = 218;

            this.panelCompanySettingsAG.Visible = false;
            this.lblCompanySettingsInstructions.Visible = false;
            // Clearing the items empties the drop-down, so no stale aggregate members stay
            // selectable after leaving a group.
            this.cbAggCompanies.Items.Clear();
            this.cbAggCompanies.Enabled =
                this.cbAggCompanies.Visible = false;

            // The shorter height matches the hidden instructions panel.
            this.flowLayoutPanelCompanySettings.Height = 258;

            this.FillMeasurementGroupGridForNonAggregateGroups();

            // Positioned after the grid is filled and after the height change, 10 pixels below the
            // company settings box.
            this.gbMeasurementGroups.Top = this.gbCompanySettings.Bottom + 10;
        }

        private bool IsMemberOfAggregateGroup
        {
            get { return (this.ACAAggregateGroup != null); }
        }

        /// <summary>
        /// Sets the label with the total number of employees and how many of them are covered by all measurement groups.
        /// </summary>
        private void FillCoveredEmployeeCountLabel()
        {
            int numCovered = 0;
            int total = 0;
            // The counts always come from the main company's store. Selecting another aggregate
            // member in the drop-down does not change this label.
            var tuple = this.mainCompanySettingsStore.GetCoveredAndTotalEEs(this.myTracker.ID);
            numCovered = tuple.Item1;
            total = tuple.Item2;

            this.lblEEsCoveredByMeasurementGroup.Text = string.Format("{0} employees of {1} are currently covered by a measurement group", numCovered, total);
        }

        /// <summary>
        /// Gets the Dynamics aggregate group of the main company.
        /// </summary>
        /// <param name="dynCompanyID">Not used; the group is always read for the main company.</param>
        public DynamicsAcaAggregateGroup GetDynamicsAcaAggregateGroup(string dynCompanyID)
        {
            // Reads the group afresh from the data source, rather than returning the cached
            // ACAAggregateGroup field.
            return (this.mainCompanyDataSource as IDpiAcaTrackerDataSource).GetDynamicsAcaAggregateGroup();
        }

        /// <summary>
        /// Rebuilt by each grid fill. Its column names match the grid columns' DataPropertyName
        /// values, and that match is what binds each value to its column.
        /// </summary>
        DataTable dtForMeasurementGroups;

        /// <summary>
        /// Fills measurement group grid for aggregate groups.
        /// </summary>
        private void FillMeasurementGroupGridForAggregateGroups()
        {
            // A failure here is logged and the grid is still built. The grid rows for aggregate
            // groups come from ACAAggregateGroup.MeasurementGroupsInfo rather than from
            // _measurementGroups.
            try
            {
                this.FillMeasurementGroups();
            }
            catch (Exception ex)
            {
                TheirCompanyLogger
                    .For(null)
                    .LogFullEvent(null, "TrackerAcaEligibilityStatus.EmployeeEligibilitySettings", this.myTracker.ID, null, EventInitiators.System, "Error in fillDGVMeasurementGroups()", "GetMeasurementGroups(true) failed. See exception details.", EventReportVisibility.Debug, null, ex);
            }

            dtForMeasurementGroups = new DataTable();
            dtForMeasurementGroups.Columns.Add("Name", typeof(string));
            dtForMeasurementGroups.Columns.Add("MeasurementPeriodLength", typeof(string));
            dtForMeasurementGroups.Columns.Add("StabilityPeriodStartRule", typeof(string));
            dtForMeasurementGroups.Columns.Add("FullTimeStabilityPeriodLength", typeof(string));
            dtForMeasurementGroups.Columns.Add("NonFullTimeStabilityPeriodLength", typeof(string));
            // Bound to the hidden GroupId column, the 8th column (index 7), which
            // dgvMeasurementGroups_CellContentClick reads to find the clicked group.
            dtForMeasurementGroups.Columns.Add("GroupID", typeof(int));

            foreach (MeasurementGroupInfo group in this.ACAAggregateGroup.MeasurementGroupsInfo)
            {
                dtForMeasurementGroups.Rows.Add(
                        group.Name,
                        group.PeriodUnitDescription(group.PeriodLength) ?? "",
                        DynamicsAcaMeasurementGroup.GetStabilityPeriodStartRuleDescription(group.StabilityStartOnMonthAfterLength, group.AdministrativePeriodLength),
                        group.PeriodUnitDescription(group.StabilityLengthFullTime) ?? "",
                        group.PeriodUnitDescription(group.StabilityLengthNonFullTime) ?? "",
                        group.AggMeasurementGroupID);
            }

            dgvMeasurementGroups.DataSource = dtForMeasurementGroups;
        }

        /// <summary>
        /// Fills measurement group grid for non aggregate groups.
        /// </summary>
        private void FillMeasurementGroupGridForNonAggregateGroups()
        {
            // If loading fails, the failure is logged and _measurementGroups keeps its previous
            // contents, which then fill the grid.
            try
            {
                this.FillMeasurementGroups();
            }
            catch (Exception ex)
            {
                TheirCompanyLogger
                    .For(null)
                    .LogFullEvent(null, "TrackerAcaEligibilityStatus.EmployeeEligibilitySettings", this.myTracker.ID, null, EventInitiators.System, "Error in fillDGVMeasurementGroups()", "GetMeasurementGroups(true) failed. See exception details.", EventReportVisibility.Debug, null, ex);
            }

            dtForMeasurementGroups = new DataTable();
            dtForMeasurementGroups.Columns.Add("Name", typeof(string));
            dtForMeasurementGroups.Columns.Add("MeasurementPeriodLength", typeof(string));
            dtForMeasurementGroups.Columns.Add("StabilityPeriodStartRule", typeof(string));
            dtForMeasurementGroups.Columns.Add("FullTimeStabilityPeriodLength", typeof(string));
            dtForMeasurementGroups.Columns.Add("NonFullTimeStabilityPeriodLength", typeof(string));
            dtForMeasurementGroups.Columns.Add("GroupID", typeof(int));

            foreach (DynamicsAcaMeasurementGroup group in this._measurementGroups)
            {
                dtForMeasurementGroups.Rows.Add(
                        group.GroupName,
                        group.MeasurementPeriodLengthDescription,
                        group.StabilityPeriodStartRuleDescription,
                        group.FullTimeStabilityPeriodLengthDescription,
                        group.NonFullTimeStabilityPeriodLengthDescription,
                        group.GroupID);
            }

            dgvMeasurementGroups.DataSource = dtForMeasurementGroups;
        }

        private void FillMeasurementGroups()
        {
            // Passes the aggregate group, or null for a non-member. The same call also refreshes
            // the covered-employee count label.
            this._measurementGroups = this.mainCompanySettingsStore.GetDynamicsAcaMeasurementGroups(true, false, null, this.ACAAggregateGroup);
            this.FillCoveredEmployeeCountLabel();
        }

        /// <summary>
        /// Event handler for the "Create Measurement Group" button.
        /// </summary>
        private void bCreateMeasurementGroup_Click(object sender, EventArgs e)
        {
            var createMeasurementGroupWiz = new AcaMeasurementGroupSetupWizard(this.mainCompanyDataSource, null, this.ACAAggregateGroup);
            // The dialog is shown only if the wizard has not already been disposed during
            // construction.
            if (!createMeasurementGroupWiz.IsDisposed)
            {
                createMeasurementGroupWiz.ShowDialog();
            }

            // Runs whether or not the wizard saved anything. The tracker is marked, and the page
            // reloads so new groups appear.
            this.myTracker.MarkTrackerAsWaitingToEnable();
            this.LoadAndRefreshAggregateGroup();
        }

        private void dgvMeasurementGroups_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (row -1) and clicks outside the Edit and Remove link columns.
            if (e.RowIndex < 0 || (e.ColumnIndex != this.EditLink.Index && e.ColumnIndex != this.RemoveLink.Index))
            {
                return;
            }

            // Index 7 is the hidden GroupId column. If the value fails to parse, ID stays 0, and
            // the lookup below finds no group unless one has ID 0.
            int.TryParse(this.dgvMeasurementGroups.Rows[e.RowIndex].Cells[7].Value.ToString(), out int ID);
            // Reloads the groups before the lookup, so the matched object reflects stored data
            // rather than an earlier fetch.
            this.FillMeasurementGroups();
            var group = this.ACAAggregateGroup == null
                ? this._measurementGroups.FirstOrDefault(g => g.GroupID == ID)
                : this._measurementGroups.FirstOrDefault(g => g.AggMeasurementGroupID == ID);
            // Column 0 is EditLink, the first column added to the grid. Any other column that
            // passed the guard is RemoveLink.
            if (e.ColumnIndex == 0) // edit
            {
                var createMeasurementGroupWiz = new AcaMeasurementGroupSetupWizard(this.mainCompanyDataSource, group, this.ACAAggregateGroup);
                createMeasurementGroupWiz.ShowDialog();
            }
            else
            {
                if (MessageBox.Show("Are you sure you want to remove this measurement group?", "Remove Measurement Group", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {

                    // Aggregate groups are removed through the aggregate call together with the
                    // group itself. Other groups are removed individually.
                    if (ACAAggregateGroup != null)
                    {
                        (this.mainCompanyDataSource as IDpiAcaTrackerDataSource).RemoveAcaAggregateMeasurementGroup(ACAAggregateGroup, group);
                    }
                    else
                    {
                        (this.mainCompanyDataSource as IDpiAcaTrackerDataSource).RemoveAcaMeasurementGroup(group);
                    }
                }
            }

            // Runs after editing, removing, or cancelling alike, so the grid always reloads and
            // the tracker is always marked.
            this.LoadAndRefreshAggregateGroup();
            this.myTracker.MarkTrackerAsWaitingToEnable();
        }

        private void bManageAggregateGroups_Click(object sender, EventArgs e)
        {
            // The form may create, change or leave the aggregate group, so the whole page is
            // reloaded after it closes.
            var aggGroupEditWiz = new AggregateGroupEditForm(this.mainCompanyDataSource, this.myTracker);
            aggGroupEditWiz.ShowDialog();
            this.Cursor = Cursors.WaitCursor;

            this.LoadAndRefreshAggregateGroup();
            this.Cursor = Cursors.Default;
        }

        private void pbQuestionMark_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.pbQuestionMark, "What is an Aggregated Group?");
        }

        private void pbQuestionMark_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens a modal explanation window. Nothing on the page is reloaded afterward.
            var explanationWindow = new AggregateGroupExplanationForm();
            explanationWindow.ShowDialog();
        }

        private void btnEditCompanySettings_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Holds the snapshot from before the reload on the next line, which replaces
            // companySettings with a new object.
            var origCopy = this.companySettings; // Store a copy in case they cancel out of the dialog
            this.state = new CompanySettingsWizState(this.currentCompanyDataSource, this.currentCompanySettingsStore)
            {
                CompanySettings = LoadAndRefreshCompanySettings()
            };

            // The wizard works on state, which carries the current data source, store and freshly
            // loaded settings.
            EligibilityCompanySettingsWizard editWiz = new EligibilityCompanySettingsWizard(this.state);
            this.Cursor = Cursors.Default;
            if (editWiz.ShowDialog() == DialogResult.OK)
            {
                // The settings box is disabled while the settings are written and reloaded, so it
                // cannot be used mid-save.
                this.gbCompanySettings.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                // Writes state.CompanySettings into the current store. The reload on the next line
                // then rebuilds the labels from what the store now holds.
                this.SaveCompanySettings(this.state.CompanySettings);
                this.companySettings = this.LoadAndRefreshCompanySettings();
                if (this.IsMemberOfAggregateGroup)
                {
                    // Saving may configure a member, so the unconfigured list, the purple entries
                    // and the warning are recomputed.
                    this.DetermineConfiguredCompanies();
                }
                this.gbCompanySettings.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            else
            {
                // On cancel, nothing is saved and the earlier snapshot object is put back.
                this.companySettings = origCopy;
            }
        }

        private void SaveCompanySettings(CompanySettingsForWizard companySettings)
        {
            // Copies each editable setting into the current store. CompanyName and
            // WhiteListedPaycodes are read from the store for display but are not written back
            // here.
            this.currentCompanySettingsStore.BreakInServiceRuleToApply = companySettings.BreakInServiceRule;
            this.currentCompanySettingsStore.AutoFullTimeStatusDeterminationField = companySettings.AutoFullTimeDeterminationField;
            this.currentCompanySettingsStore.CustomSaveLocation = companySettings.StoreFullTimeDetLocation;
            this.currentCompanySettingsStore.FullTimeEmployeeClasses = companySettings.FullTimeEmployeeClasses;
            this.currentCompanySettingsStore.FullTimeEmployeeDepartments = companySettings.FullTimeEmployeeDepartments;
            this.currentCompanySettingsStore.FullTimeEmployeePositions = companySettings.FullTimeEmployeePositions;
            this.currentCompanySettingsStore.FullTimeEmployeeTypes = companySettings.FullTimeEmployeeTypes;

            this.currentCompanySettingsStore.InitialMeasurementPeriodStart = companySettings.InitialMeasurementPeriodStart;
            this.currentCompanySettingsStore.HasPieceworkPaycodes = companySettings.HasPieceworkEmployees;
            this.currentCompanySettingsStore.EligibilityPaycodes = companySettings.Paycodes;
        }

        private void cbAggCompanies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns on a null or non-Company selection, and when the selected company is already
            // the current one. This also covers the programmatic selection made in
            // DetermineConfiguredCompanies.
            if (!(this.cbAggCompanies.SelectedItem is Company selectedCompany)
                || selectedCompany.ID == this.currentCompanyDataSource.CurrentCompanyID)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            // Only the current pair is replaced. The main pair, the grid and the covered-employee
            // count stay on the original company.
            var tempDataSource = this.currentCompanyDataSource.Clone();
            tempDataSource.ChangeCompany(selectedCompany.ID, true);
            currentCompanyDataSource = tempDataSource;
            this.currentCompanySettingsStore = this.currentCompanyDataSource.GetSettingsObject(this.myTracker.ID) as IAcaSettingsStore;
            // Refreshes the labels and the View All HTML for the newly selected member. Its
            // measurement groups are not reloaded.
            this.LoadAndRefreshCompanySettings();
            this.Cursor = Cursors.Default;
        }

        private void llblViewAllPaycodes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the paycode HTML from the last settings load.
            var displayData = new AcaInformationBox("Paycodes to include towards Hours Worked", this.PayCodesToHTML, 0, 0);
            displayData.ShowDialog();
        }

        private void llblViewAllTypes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the full-time type HTML from the last settings load. When the determination
            // field is None, that list is empty.
            var displayData = new AcaInformationBox("Employees that are automatically full-time", this.EmploymentTypesToHTML, 0, 0);
            displayData.ShowDialog();
        }
    }
}
