/*
 * Lets a user create and delete aggregated ALE groups and choose which companies belong to each,
 * then writes the result to a settings store. The constructor builds an
 * AggregateGroupControlManager, which loads companies and groups from the IAcaSettingsStore taken
 * from the data source and builds a CompanyToAggGroupMapping for each company. The combo box lists
 * the manager's group objects; the flow panel holds one CustomCheckboxControl per mapping and is
 * rebuilt whenever the selected group changes. Checking a box writes the selected group's name
 * into that mapping, so the mappings list shared by the manager and the checkboxes is the working
 * state. SaveAggregateGroups copies the mappings back into each group's company list before
 * saving.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using IDpiDataSource;
using IDpiDataSource.Models;

#endregion

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls
    {
    public partial class AggregateGroupEditControl : UserControl
        {
        /// <summary>
        /// Signature of CheckSaveEnabledStatus, which is raised after a group is added or removed
        /// so the host can read SaveShouldBeEnabled again.
        /// </summary>
        public delegate void ControlItemsChanges(object sender, EventArgs args);

        private AggregateGroupControlManager ControlManager;

        /// <summary>
        /// Set in the constructor when the store returned at least one group; it keeps
        /// SaveShouldBeEnabled true after every group is deleted, so that deletion can still be
        /// saved.
        /// </summary>
        public bool AggGroupExistedOnInit;
        private IDpiDataSource _dataSource;

        private string SqlConnectionString;

        /// <summary>
        /// InitializeComponent must run first so the combo box and its handlers exist. Setting
        /// SelectedIndex to 0 raises SelectedIndexChanged, which already rebuilds the panel; the
        /// final ResetCheckBoxFlowPanel also covers the case with no groups, where no selection
        /// event fires.
        /// </summary>
        public AggregateGroupEditControl(IDpiDataSource dataSource, string trackerID)
            {
            _dataSource = dataSource;

            InitializeComponent();

            ControlManager = new AggregateGroupControlManager(dataSource, trackerID);

            cbAggregateGroups.Items.AddRange(ControlManager.GetAggegrateGroupDataSource().ToArray());

            if (cbAggregateGroups.Items.Count > 0)
                {
                cbAggregateGroups.SelectedIndex = 0;
                AggGroupExistedOnInit = true;
                }
            ResetCheckBoxFlowPanel();
            }


        /// <summary>
        /// False only when the store had no groups at load and the combo box still lists none.
        /// </summary>
        public bool SaveShouldBeEnabled
            {
            get
                {
                if (AggGroupExistedOnInit || cbAggregateGroups.Items.Count != 0)
                    return true;
                return false;
                }
            }

        public event ControlItemsChanges CheckSaveEnabledStatus;

        /// <summary>
        /// Returns the manager's own list, not a copy, so callers get the same group objects the
        /// combo box shows.
        /// </summary>
        public List<DynamicsAcaAggregateGroup> GetAllSetUpAggregateGroups()
            {
            return ControlManager.ACAAggregateGroups;
            }

        public void UpdateAggGroupCompanyList(List<DynamicsAcaAggregateGroup> acaAggregateGroups)
            {
            ControlManager.UpdateAggGroupCompanyListBasedOnCheckedCompanies(acaAggregateGroups);
            }

        /// <summary>
        /// The combo items are the manager's group objects, so this passes those groups in the
        /// combo box's sorted order.
        /// </summary>
        public void SaveAggregateGroups()
            {
            List<DynamicsAcaAggregateGroup> acaAggregateGroupsFromControlsDropDownList = new List<DynamicsAcaAggregateGroup>();
            foreach (var item in cbAggregateGroups.Items)
                {
                acaAggregateGroupsFromControlsDropDownList.Add(item as DynamicsAcaAggregateGroup);
                }
            ControlManager.saveAggregateGroups(acaAggregateGroupsFromControlsDropDownList);
            }

        #region " Custom Flowpanel Checkbox Management "

        /// <summary>
        /// Check box bound to one mapping; its Text is the mapping's ToString, so a company's
        /// current group shows in parentheses.
        /// </summary>
        public class CustomCheckboxControl : CheckBox
            {
            public CompanyToAggGroupMapping Company;


            public CustomCheckboxControl(CompanyToAggGroupMapping company, ComboBox AggregateGroupComboBox)
                {
                Company = company;
                Text = Company.ToString();

                // With groups present, the box is enabled only if the user has permissions and the
                // company is free or already in the selected group, and checked only if it is in
                // the selected group. Example: a company in "North" while "South" is selected
                // shows disabled and unchecked.
                if (AggregateGroupComboBox.Items.Count > 0)
                    {
                    Enabled = Company.shouldBeEnabled(AggregateGroupComboBox.SelectedItem.ToString());
                    CheckState = Company.shouldBeChecked(AggregateGroupComboBox.SelectedItem.ToString())
                        ? CheckState.Checked
                        : CheckState.Unchecked;
                    }
                else
                    {
                    Enabled = true;
                    CheckState = CheckState.Unchecked;
                    }
                }

            /// <summary>
            /// The group name is cleared first, so an unchecked box frees the company; a checked
            /// box claims it for the current group only if it has an EIN. Resetting CheckState to
            /// Unchecked raises CheckedChanged again, which reruns this method with the box
            /// unchecked.
            /// </summary>
            internal void UpdateCompany(string CurrentlySelectedAggregateGroup)
                {
                Company.AggregateGroupName = null;
                if (CheckState == CheckState.Checked)
                    {
                    if (string.IsNullOrEmpty(Company.Company.EIN))
                        {
                        MessageBox.Show(
                            @"The company you selected to include in this Aggregated ALE Group does not have an EIN set up and it must be added before you may include them in an Aggregated ALE Group.",
                            @"No EIN Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CheckState = CheckState.Unchecked;
                        return;
                        }
                    Company.AggregateGroupName = CurrentlySelectedAggregateGroup;
                    }
                // Refreshes the label so the group name in parentheses appears or disappears with
                // the check.
                Text = Company.ToString();
                }
            }

        /// <summary>
        /// Every box is recreated so enabled and checked state match the selected group; the
        /// mappings live in the manager, so checks made under another group survive. Each box is 30
        /// pixels narrower than the panel, so the flow layout puts one per row.
        /// </summary>
        private void ResetCheckBoxFlowPanel()
            {
            flpCustomCheckListBox.Controls.Clear();
            foreach (var company in ControlManager.GetCompanyToAggregateGroupMapping().ToArray())
                {
                var chkcb = new CustomCheckboxControl(company, cbAggregateGroups);
                chkcb.Width = (flpCustomCheckListBox.Width - 30);
                chkcb.CheckedChanged += customCheckbox_CheckedChanged;
                flpCustomCheckListBox.Controls.Add(chkcb);
                }
            HandleDefineAggGroupBoxEnabledStatus();
            }

        /// <summary>
        /// With no groups there is nothing to assign companies to, so the whole define box is
        /// disabled.
        /// </summary>
        private void HandleDefineAggGroupBoxEnabledStatus()
            {
            if (cbAggregateGroups.Items.Count > 0)
                gbDefineAggregateGroup.Enabled = true;
            else
                gbDefineAggregateGroup.Enabled = false;
            }

        /// <summary>
        /// Each check change goes straight into the mapping, tagged with the group name currently
        /// selected.
        /// </summary>
        private void customCheckbox_CheckedChanged(object sender, EventArgs e)
            {
            var chkcb = sender as CustomCheckboxControl;
            chkcb.UpdateCompany(cbAggregateGroups.SelectedItem.ToString());
            return;
            }

        #endregion

        #region " Events "

        /// <summary>
        /// An empty name is ignored; a duplicate name makes the manager show a message and leaves
        /// the list as it was. The combo is refilled from the manager, and FindString selects the
        /// first item whose text starts with the typed name, which raises SelectedIndexChanged and
        /// rebuilds the panel. Clearing the text box afterwards also raises TextChanged.
        /// </summary>
        private void bNewGroup_Click(object sender, EventArgs e)
            {
            if (tbAggregateGroupName.TextLength == 0)
                return;
            ControlManager.CreateNewAggregateGroup(tbAggregateGroupName.Text);

            cbAggregateGroups.Items.Clear();
            cbAggregateGroups.Items.AddRange(ControlManager.GetAggegrateGroupDataSource().ToArray());

            cbAggregateGroups.SelectedIndex = cbAggregateGroups.FindString(tbAggregateGroupName.Text);
            lblNewAggGroupName.Visible = true;
            tbAggregateGroupName.Text = string.Empty;

            CheckSaveEnabledStatus(sender, e);
            flpCustomCheckListBox.Focus();
            }

        /// <summary>
        /// Nothing changes unless the user answers Yes. Unchecking every checked box runs
        /// UpdateCompany for each, freeing those companies before the group is removed by name; the
        /// combo is then refilled and the first remaining group, if any, is selected.
        /// </summary>
        private void bRemoveGroup_Click(object sender, EventArgs e)
            {
            if (MessageBox.Show(
                string.Format(
                    "Are you sure you want to delete {0} as an Aggregate Group?\u00A0All companies currently setup as members will be removed from this aggregate group.",
                    cbAggregateGroups.SelectedItem.ToString()), "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            foreach (CustomCheckboxControl ccb in flpCustomCheckListBox.Controls)
                if (ccb.CheckState == CheckState.Checked)
                    ccb.CheckState = CheckState.Unchecked;


            if (cbAggregateGroups.Items.Count > 0)
                {
                ControlManager.RemoveCurrentAggregateGroup(cbAggregateGroups.SelectedItem.ToString());

                cbAggregateGroups.Items.Clear();
                cbAggregateGroups.Items.AddRange(ControlManager.GetAggegrateGroupDataSource().ToArray());

                HandleDefineAggGroupBoxEnabledStatus();

                if (cbAggregateGroups.Items.Count > 0)
                    cbAggregateGroups.SelectedIndex = 0;

                CheckSaveEnabledStatus(sender, e);
                }
            }

        /// <summary>
        /// The label sits over the text box as a placeholder; clicking the box hides it.
        /// </summary>
        private void tbAggregateGroupName_Click(object sender, EventArgs e)
            {
            lblNewAggGroupName.Visible = false;
            tbAggregateGroupName.Focus();
            }

        /// <summary>
        /// Shows the placeholder again whenever the text box is empty.
        /// </summary>
        private void tbAggregateGroupName_TextChanged(object sender, EventArgs e)
            {
            lblNewAggGroupName.Visible = string.IsNullOrEmpty(tbAggregateGroupName.Text);
            }

        /// <summary>
        /// Clicking the placeholder itself hides it and moves focus to the text box beneath it.
        /// </summary>
        private void lblNewAggGroupName_Click(object sender, EventArgs e)
            {
            lblNewAggGroupName.Visible = false;
            tbAggregateGroupName.Focus();
            }

        /// <summary>
        /// Rebuilds the check boxes so they reflect membership in the newly selected group.
        /// </summary>
        private void cbAggregateGroups_SelectedIndexChanged(object sender, EventArgs e)
            {
            ResetCheckBoxFlowPanel();
            flpCustomCheckListBox.Focus();
            }

        /// <summary>
        /// The link's own text decides the direction. Only enabled boxes change, so companies held
        /// by another group or lacking permissions stay as they are, and each change still runs
        /// UpdateCompany, so companies without an EIN show a message and stay unchecked.
        /// </summary>
        private void llSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            if (llSelectAll.Text == @"Check All")
                {
                foreach (CustomCheckboxControl ccb in flpCustomCheckListBox.Controls)
                    if (ccb.Enabled)
                        ccb.CheckState = CheckState.Checked;

                llSelectAll.Text = @"Uncheck All";
                }
            else if (llSelectAll.Text == @"Uncheck All")
                {
                foreach (CustomCheckboxControl ccb in flpCustomCheckListBox.Controls)
                    if (ccb.Enabled)
                        ccb.CheckState = CheckState.Unchecked;

                llSelectAll.Text = @"Check All";
                }
            }


        #endregion

        #region " Other events "

        private void tbAggregateGroupName_Validating(object sender, CancelEventArgs e)
            {
            }

        private void tbAggregateGroupName_KeyPress(object sender, KeyPressEventArgs e)
            {
            }

        /// <summary>
        /// Moves focus from the combo box to the company panel.
        /// </summary>
        private void cbAggregateGroups_MouseLeave(object sender, EventArgs e)
            {
            flpCustomCheckListBox.Focus();
            }

        private void cbAggregateGroups_DropDownClosed(object sender, EventArgs e)
            {
            flpCustomCheckListBox.Focus();
            }

        /// <summary>
        /// Forwards the change to CheckSaveEnabledStatus for the host.
        /// </summary>
        private void cbAggregateGroups_ControlItemsChanged(object sender, ControlEventArgs e)
            {
            CheckSaveEnabledStatus(sender, e);
            }

        #endregion

        #region "Custom manager"

        /// <summary>
        /// Holds the editing state: all companies, the groups being edited, the groups as loaded,
        /// and one mapping per company.
        /// </summary>
        public class AggregateGroupControlManager
            {
            private List<AcaAggregateGroup.Company> AllCompanies;

            private string sysDB;

            /// <summary>
            /// Edited in place by add and remove; AggregateGroupsOnLoad comes from a second store
            /// call and is read at save time to find groups that were deleted.
            /// </summary>
            public List<DynamicsAcaAggregateGroup> ACAAggregateGroups;

            private List<DynamicsAcaAggregateGroup> AggregateGroupsOnLoad;
            private IDpiDataSource _dataSource;

            private List<CompanyToAggGroupMapping> CompanyToAggGroupMappings = new List<CompanyToAggGroupMapping>();


            private IAcaSettingsStore settingsStore;

            /// <summary>
            /// settingsStore must be set before companies and groups are read, and both must be
            /// loaded before the mappings are built.
            /// </summary>
            public AggregateGroupControlManager(IDpiDataSource dataSource, string trackerID)
                {
                _dataSource = dataSource;
                settingsStore = (IAcaSettingsStore)(dataSource.GetSettingsObject(trackerID));
                GetAllCompanies();
                ACAAggregateGroups = settingsStore.GetDynamicsAcaAggregateGroups();
                AggregateGroupsOnLoad = settingsStore.GetDynamicsAcaAggregateGroups();
                CreateCompanyToAggregateGroupMappings();
                }

            /// <summary>
            /// Group members get mappings first, then each remaining company gets a free mapping
            /// unless its ID is already mapped. Example: group "A" holding company 1, companies 1
            /// and 2 in all, gives (1, "A") and (2, none), then sorted by company name.
            /// </summary>
            private void CreateCompanyToAggregateGroupMappings()
                {
                foreach (var ACAAggregateGroup in ACAAggregateGroups)
                    {
                    foreach (var companiesInGroup in ACAAggregateGroup.CompaniesInGroup)
                        {
                        CompanyToAggGroupMappings.Add(new CompanyToAggGroupMapping(companiesInGroup,
                            ACAAggregateGroup.Name));
                        }
                    }

                foreach (var company in AllCompanies)
                    {
                    if (
                        !CompanyToAggGroupMappings.Exists(
                            c => c.Company.ID == company.ID))
                        {
                        CompanyToAggGroupMappings.Add(new CompanyToAggGroupMapping(company));
                        }
                    }
                CompanyToAggGroupMappings.Sort();
                }


            private void GetAllCompanies()
                {

                AllCompanies = settingsStore.GetAllCompanies();
                }

            /// <summary>
            /// Company lists are refreshed from the mappings first. Loaded groups whose ID no
            /// longer appears among the current groups go to the store as the second list; for
            /// example, loaded IDs 3 and 5 with current IDs 5 and a new group pass group 3 in that
            /// list.
            /// </summary>
            public void saveAggregateGroups(
                List<DynamicsAcaAggregateGroup> acaAggregateGroupsFromControlsDropDownList)
                        {
                UpdateAggGroupCompanyListBasedOnCheckedCompanies(acaAggregateGroupsFromControlsDropDownList);
                var AggIdsToCheck = new HashSet<int>(ACAAggregateGroups.Select(agg => agg.AggGroupID));
                var filteredOldAggregates = AggregateGroupsOnLoad.Where(agg => !AggIdsToCheck.Contains(agg.AggGroupID)).ToList();
                settingsStore.SaveDynamicsAcaAggregateGroups(ACAAggregateGroups, filteredOldAggregates);
                }


            /// <summary>
            /// Each given group's members are replaced by the companies whose mapping names that
            /// group, so a group with no checked companies ends up empty.
            /// </summary>
            public void UpdateAggGroupCompanyListBasedOnCheckedCompanies(
                List<DynamicsAcaAggregateGroup> acaAggregateGroups)
                {
                foreach (var ACAAggregateGroup in acaAggregateGroups)
                    {
                    ACAAggregateGroup.CompaniesInGroup.Clear();

                    foreach (var company in CompanyToAggGroupMappings.FindAll(c => c.AggregateGroupName == ACAAggregateGroup.Name))
                        {
                        ACAAggregateGroup.CompaniesInGroup.Add(company.Company);
                        }
                    }
                }

            /// <summary>
            /// Names are compared with ==, which is case-sensitive, so "north" and "North" count as
            /// different groups.
            /// </summary>
            internal void CreateNewAggregateGroup(string aggGroupName)
                {
                if (!ACAAggregateGroups.Exists(ag => ag.Name == aggGroupName))
                    {
                    ACAAggregateGroups.Add(new DynamicsAcaAggregateGroup(sysDB, aggGroupName));
                    }
                else
                    {
                    MessageBox.Show(string.Format(
                        "There is already an Aggregate Group with the name \"{0}\". Groups with identical names are not allowed.",
                        aggGroupName));
                    }
                }


            /// <summary>
            /// Find returns null when no group has the name, and removing null from this list
            /// removes nothing.
            /// </summary>
            internal void RemoveCurrentAggregateGroup(string aggGroupName)
                {
                ACAAggregateGroups.Remove(ACAAggregateGroups.Find(ag => ag.Name == aggGroupName));
                }

            /// <summary>
            /// Returns the live list; callers copy it with ToArray before adding it to the combo
            /// box.
            /// </summary>
            internal List<DynamicsAcaAggregateGroup> GetAggegrateGroupDataSource()
                {
                return ACAAggregateGroups;
                }

            internal List<CompanyToAggGroupMapping> GetCompanyToAggregateGroupMapping()
                {
                return CompanyToAggGroupMappings;
                }
            }

        /// <summary>
        /// Links one company to the group that holds it; a null AggregateGroupName means the
        /// company is free.
        /// </summary>
        public class CompanyToAggGroupMapping : IComparable<CompanyToAggGroupMapping>
            {
            public AcaAggregateGroup.Company Company;
            public string AggregateGroupName;


            public CompanyToAggGroupMapping(AcaAggregateGroup.Company company, string aggregateGroupName = null)
                {
                Company = company;
                // An empty name becomes null so "free" has a single form for the checks below.
                AggregateGroupName = string.IsNullOrEmpty(aggregateGroupName) ? null : aggregateGroupName;
                }

            public bool shouldBeChecked(string aggGroupName)
                {
                if (AggregateGroupName == aggGroupName)
                    return true;
                return false;
                }

            /// <summary>
            /// Example: a company with permissions in "North" is enabled when "North" is selected
            /// and disabled when "South" is; a free company is enabled for any group.
            /// </summary>
            public bool shouldBeEnabled(string aggGroupName)
                {
                if (!Company.UserHasDBPermissions)
                    return false;
                if (string.IsNullOrEmpty(AggregateGroupName) || AggregateGroupName == aggGroupName)
                    return true;
                return false;
                }

            /// <summary>
            /// Example: "Acme - 12 (North)", with the permissions note appended when the user lacks
            /// access.
            /// </summary>
            public override string ToString()
                {
                var UserHasDBPermissions = Company.UserHasDBPermissions
                    ? ""
                    : " - You lack appropriate permissions for this Company";
                return string.IsNullOrEmpty(AggregateGroupName)
                    ? Company.Name + " - " + Company.ID + UserHasDBPermissions
                    : Company.Name + " - " + Company.ID + " (" + AggregateGroupName + ")" + UserHasDBPermissions;
                }

            /// <summary>
            /// Orders by company name using string.CompareTo, which is culture-sensitive; List.Sort
            /// does not keep the order of equal names.
            /// </summary>
            public int CompareTo(CompanyToAggGroupMapping that)
                {
                return Company.Name.CompareTo(that.Company.Name);
                }
            }

        #endregion
        }
    }
