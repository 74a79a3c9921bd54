using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector;
using Syvetix.AffordableCareAct;
using System.Drawing;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// This version of measurement group setup panel makes use of the dynamics code checkboxes and an employee's historical measurement periods
    /// for selecting groups of employees to include in a new measurement group.
    /// The selected values are used, similar to the version prior, in displaying a summary webpage showing the counts of employees that
    /// will be included in a new measurement group with the current selected values.
    /// This form is used in both 'edit' and 'create' measurement group scanarios.
    /// </summary>
    public partial class AcaMeasurementGroupSetupPanel1 : UserControl
    {
        /// <summary>
        /// Raised after the name or any checkbox changes, so a host can re-read SetupIsGood.
        /// </summary>
        public delegate void SetupStatusChanged(object sender, EventArgs args);
        public event SetupStatusChanged SetupStatusChangedEvent;

        private Syvetix.PayrollInspector.IDpiDataSource _dataSource;
        private DynamicsAcaAggregateGroup _aggregateGroup;
        private DynamicsAcaMeasurementGroup _measurementGroup;
        private bool formHasInitialized = false;
        private List<DynamicsAcaMeasurementGroup.DynamicsCode> _allMGCategoryOptions;
        private Dictionary<int, List<DynamicsAcaMeasurementGroup>> _existingMeasurementGroups;
        private List<DynamicsAcaMeasurementGroup.DynamicsCode> _savedMGDynamicsCodesForThisGroup;

        public AcaMeasurementGroupSetupPanel1()
        {
            InitializeComponent();
        }

        public AcaMeasurementGroupSetupPanel1(Syvetix.PayrollInspector.IDpiDataSource dataSource, DynamicsAcaMeasurementGroup measurementGroup, DynamicsAcaAggregateGroup aggGroup = null) : this()
        {
            if (dataSource == null)
            {
                throw new ArgumentNullException(nameof(dataSource), "The dataSource can not be null.");
            }

            _dataSource = dataSource;

            // Set the page title text.
            lblCreateEditMeasurementGroup.Text = (measurementGroup == null) ? "Create Measurement Group" : "Edit Measurement Group";

            // Default the lists that require saved/selected measurement group values.
            UnionCodesGroupCodes = new List<DynamicsAcaMeasurementGroup.DynamicsCode>();
            WorkStateGroupCodes = new List<DynamicsAcaMeasurementGroup.DynamicsCode>();
            EmploymentClassGroupCodes = new List<DynamicsAcaMeasurementGroup.DynamicsCode>();

            //Set up the links to associate each Select All checkbox to a flow panel.
            cbAllEmpClass.Tag = FLPEmpClass;
            cbAllUnionCode.Tag = FLPUnionCode;
            cbAllWorkState.Tag = FLPWorkState;

            // These fields, the Tag links and the three lists must all be set before
            // FillFlowCheckBoxFlowPanels. That method reads GroupID, the data source and cb.Tag,
            // and adds codes to the lists.
            _measurementGroup = measurementGroup;
            _aggregateGroup = aggGroup;

            // For editing only - set up the text box with the exiting group name.
            // The group name is disabled so that it can not be changed.
            if (measurementGroup != null)
            {
                lblGroupNameDefault.Visible = false;
                // Disabling the textbox before setting Text makes tbName_TextChanged return early.
                // Without this, the group's own saved name would be flagged as a duplicate of
                // itself.
                tbName.Enabled = false;
                tbName.Text = measurementGroup.GroupName;
            }
            else
            {
                // With empty text this shows the placeholder and the name warning, so a new group
                // starts out not good. The || stops before existing groups are loaded.
                tbName_TextChanged(this, EventArgs.Empty);
            }

            // Set the internal checkbox panels as necessary.
            FillFlowCheckBoxFlowPanels();
            formHasInitialized = true;

            // Refresh the panel status
            SetupStatusChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        private string lblSelectCategoriesText => "Please select the categories of employees that apply to this Measurement Group.  ";

        private string lblSelectCategoriesAggAdditionalText => "Since you are setting up a measurement group for the Aggregated ALE Group, you must select at least one field from each column for each company.";
        private int MeasurementGroupID => _measurementGroup == null ? 0 : _measurementGroup.GroupID;
        private int AggGroupID => _aggregateGroup == null ? 0 : _aggregateGroup.AggGroupID;
        /// <summary>
        /// In aggregate mode, AggMeasurementGroupID is used instead of GroupID. Example: aggregate
        /// group 7 with no measurement group gives 0, the create case; no aggregate group and
        /// measurement group 12 gives 12.
        /// </summary>
        private int GroupID => AggGroupID <= 0 ? MeasurementGroupID : _measurementGroup?.AggMeasurementGroupID ?? 0;

        /// <summary>
        /// Builds a dictionary which relates the 'codeType' to the specific check box which allows all options of that type.
        /// </summary>
        private Dictionary<DynamicsAcaMeasurementGroup.DynamicsCodeType, CheckBox> _selectAllCheckboxTypes => new Dictionary<DynamicsAcaMeasurementGroup.DynamicsCodeType, CheckBox>()
        {
            { DynamicsAcaMeasurementGroup.DynamicsCodeType.EMPLOYMENT_CLASS, cbAllEmpClass },
            { DynamicsAcaMeasurementGroup.DynamicsCodeType.UNION, cbAllUnionCode },
            { DynamicsAcaMeasurementGroup.DynamicsCodeType.STATE_PROVINCE, cbAllWorkState },
        };


        /// <summary>
        /// Gets a value indicating if 
        ///     1) A measurement group name exists and, when needed, is unique.
        ///     2) The proper number of employment codes are selected to complete an adequate measurement group creation.
        /// </summary>
        public bool SetupIsGood
        {
            // Reading this also updates lblSelectCategories.Text. Only companies with at least one
            // checked code are tested for completeness. Example: company A with all three types
            // and company B with only an employment class gives false, and the label gains the
            // aggregate sentence because two companies are selected.
            get
            {
                // Deferred, so every Count() and enumeration below rebuilds the checked list from
                // the panels.
                var distinctCompanies = CurrentlyCheckedCategoryValues.Select(cat => cat.CompanyID).Distinct();

                // If a company doesn't have one code of each type, and the group name is good, the whole policy config is bad
                var GoodConfigValues = distinctCompanies.Any() && MeasurementGroupHasAGoodName;
                if (!GoodConfigValues) return false;

                foreach (var companyName in distinctCompanies)
                {
                    var hasEmpClass = CurrentlyCheckedCategoryValues.Any(x => x.CompanyID == companyName && x.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.EMPLOYMENT_CLASS);
                    var hasUnionCode = CurrentlyCheckedCategoryValues.Any(x => x.CompanyID == companyName && x.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.UNION);
                    var hasWorkLoc = CurrentlyCheckedCategoryValues.Any(x => x.CompanyID == companyName && x.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.STATE_PROVINCE);

                    var checkForIncompleteConfig = hasEmpClass && hasUnionCode && hasWorkLoc;

                    if (!checkForIncompleteConfig)
                    {
                        if (distinctCompanies.Count() > 1)
                        {
                            lblSelectCategories.Text = lblSelectCategoriesText + lblSelectCategoriesAggAdditionalText;
                        }
                        else
                        {
                            lblSelectCategories.Text = lblSelectCategoriesText;
                        }
                        return false;
                    }
                }

                // The designer's initial text differs from lblSelectCategoriesText, so the first
                // complete setup also replaces it.
                if (lblSelectCategories.Text != lblSelectCategoriesText)
                {
                    lblSelectCategories.Text = lblSelectCategoriesText;
                }
                return true;
            }
        }

        private bool MeasurementGroupHasAGoodName
        {
            get
            {
                return !string.IsNullOrEmpty(tbName.Text) && !lblGroupNameWarning.Visible;
            }
        }

        /// <summary>
        /// Gets the text value of the new MeasurementGroup's name.
        /// </summary>
        public string MeasurementGroupName { get { return MeasurementGroupHasAGoodName ? this.tbName.Text.Trim() : null; } }
        
        /// <summary>
        /// Gets the list of companyId's and employment class group codes for the new measurement group.
        /// </summary>
        public List<DynamicsAcaMeasurementGroup.DynamicsCode> EmploymentClassGroupCodes { get; set; }

        /// <summary>
        /// Gets the list of companyId's and work state group codes for the new measurement group.
        /// </summary>
        public List<DynamicsAcaMeasurementGroup.DynamicsCode> WorkStateGroupCodes { get; set; }

        /// <summary>
        /// Gets the list of companyId's and union codes for the new measurement group.
        /// </summary>
        public List<DynamicsAcaMeasurementGroup.DynamicsCode> UnionCodesGroupCodes { get; set; }

        /// <summary>
        /// Handles the checking of all the checkboxes in a given checked-listbox when the 'Check All' box is checked.
        /// </summary>
        /// <param name="sender">Checkbox that triggered the 'Check-All' event.</param>
        /// <param name="e"></param>
        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // sender must be one of the three select-all boxes, whose Tag the constructor set to
            // its FlowLayoutPanel.
            var selectAll = sender as CheckBox;
            var flp = selectAll.Tag as FlowLayoutPanel;

            // Set all the checkboxes, if enabled, to whatever value the 'select all' checkbox was set to by the user.
            flp.Controls.Cast<CheckBox>().ToList().ForEach(c =>
            {
                if (c.Enabled || c.Checked)
                {
                    c.Checked = selectAll.Checked;
                }
            });

            //If the user selects all, disable the other checkboxes, otherwise enable the other checkboxes.
            flp.Enabled = !selectAll.Checked;

            // These are built fresh on each change. Removing one later depends on
            // DynamicsCode.Equals matching the instance added earlier.
            var unionCodeAny = new DynamicsAcaMeasurementGroup.DynamicsCode("Any", DynamicsAcaMeasurementGroup.DynamicsCodeType.UNION, "All", _aggregateGroup != null);
            var workStateAny = new DynamicsAcaMeasurementGroup.DynamicsCode("Any", DynamicsAcaMeasurementGroup.DynamicsCodeType.STATE_PROVINCE, "All", _aggregateGroup != null);
            var empClassAny = new DynamicsAcaMeasurementGroup.DynamicsCode("Any", DynamicsAcaMeasurementGroup.DynamicsCodeType.EMPLOYMENT_CLASS, "All", _aggregateGroup != null);

            // This dispatches on the designer control names. A renamed select-all box falls to
            // default and adds no "Any" code.
            switch (selectAll.Name)
            {
                case "cbAllUnionCode":
                    AddRemoveDynamicsCodeToAppropriateGroup(unionCodeAny, selectAll.Checked);  break;
                case "cbAllWorkState":
                    AddRemoveDynamicsCodeToAppropriateGroup(workStateAny, selectAll.Checked); break;
                case "cbAllEmpClass":
                    AddRemoveDynamicsCodeToAppropriateGroup(empClassAny, selectAll.Checked); break;
                default:
                    // Do nothing, it's not a select/deselect all.
                    break;
            }

            // Refresh the panel status
            SetupStatusChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Examines the appropriate group list's contents for the presense of the DynamicsCode and, if it doesn't already exist, adds it.
        /// </summary>
        /// <param name="codeToAddRemove">The DynamicsCode which will be added to the list.</param>
        /// <param name="addTheCode">A value indicating if the code should be added or removed from the list.</param>
        private void AddRemoveDynamicsCodeToAppropriateGroup(DynamicsAcaMeasurementGroup.DynamicsCode codeToAddRemove, bool addTheCode)
        {
            switch (codeToAddRemove.CodeType)
            {
                case DynamicsAcaMeasurementGroup.DynamicsCodeType.EMPLOYMENT_CLASS:
                    // Removing before adding keeps at most one entry per code as compared by
                    // Equals. Removing an absent code does nothing.
                    EmploymentClassGroupCodes.Remove(codeToAddRemove);
                    if (addTheCode) EmploymentClassGroupCodes.Add(codeToAddRemove);
                    break;
                case DynamicsAcaMeasurementGroup.DynamicsCodeType.UNION:
                    UnionCodesGroupCodes.Remove(codeToAddRemove);
                    if (addTheCode) UnionCodesGroupCodes.Add(codeToAddRemove);
                    break;
                case DynamicsAcaMeasurementGroup.DynamicsCodeType.STATE_PROVINCE:
                    WorkStateGroupCodes.Remove(codeToAddRemove);
                    if (addTheCode) WorkStateGroupCodes.Add(codeToAddRemove);
                    break;
                // Code types other than these three are ignored.
                default:
                    break;
            };
        }

        /// <summary>
        /// Triggers whenever a checkbox has the 'checked' value changed, typically by a user..
        /// </summary>
        /// <param name="sender">Usually the checkbox which had the state change.</param>
        /// <param name="e"></param>
        private void MeasurementGroupValueOptionChanged(object sender, EventArgs e)
        {
            // Only MGCheckBox instances carry a DynamicsCode Tag. Other senders are ignored and
            // raise no status event.
            if (sender is MGCheckBox)
            {
                var checkbox = (MGCheckBox)sender;

                var criteria = checkbox.Tag as DynamicsAcaMeasurementGroup.DynamicsCode;
                if (criteria != null)
                {
                    AddRemoveDynamicsCodeToAppropriateGroup(criteria, checkbox.Checked);
                }

                // Refresh the panel status
                SetupStatusChangedEvent?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Fills the 3 flow layout containers with code-specific checkBoxes.
        /// </summary>
        private void FillFlowCheckBoxFlowPanels()
        {
            foreach (var item in AllDynamicsCodesMeasurmentGroupOptions)
            {
                FlowLayoutPanel panel = null;
                switch (item.CodeType)
                {
                    case DynamicsAcaMeasurementGroup.DynamicsCodeType.EMPLOYMENT_CLASS:
                        panel = FLPEmpClass;
                        break;
                    case DynamicsAcaMeasurementGroup.DynamicsCodeType.UNION:
                        panel = FLPUnionCode;
                        break;
                    case DynamicsAcaMeasurementGroup.DynamicsCodeType.STATE_PROVINCE:
                        panel = FLPWorkState;
                        break;
                    // Codes of other types get no checkbox.
                    default:
                        continue;
                }

                var cbox = new MGCheckBox(item, panel);
                // Checked is set before the handler is attached, so restoring the saved state
                // raises no event. The explicit add on the next line records the code instead.
                cbox.Checked = SavedMGDynamicsCodesForThisGroup.Any(c => c.Equals(item));
                if (cbox.Checked) AddRemoveDynamicsCodeToAppropriateGroup(item, true);
                cbox.CheckedChanged += MeasurementGroupValueOptionChanged;
                panel.Controls.Add(cbox);
            }

            //Disable the checkbox which allows you to select all when there is only one option provided.
            _selectAllCheckboxTypes.Values.ToList().ForEach(cb =>
            {
                var fLPBox = cb.Tag as FlowLayoutPanel;

                // A column with exactly one option is forced on and locked, since there is nothing
                // to choose.
                if (fLPBox.Controls.Count == 1)
                {
                    var cbox = fLPBox.Controls[0];
                    var cboxDynamicsCode = (cbox as MGCheckBox).Tag as DynamicsAcaMeasurementGroup.DynamicsCode;
                    AddRemoveDynamicsCodeToAppropriateGroup(cboxDynamicsCode, true);

                    (cbox as CheckBox).Checked = true;
                    fLPBox.Enabled = false;

                    // This runs cbAll_CheckedChanged, which adds the type's "Any" code. A
                    // single-option column therefore holds both its concrete code and "Any" in the
                    // group list.
                    cb.Checked = true;
                    cb.Enabled = false;
                }
            });
        }

        /// <summary>
        /// Checkbox showing a dynamics code and remembering the FlowLayoutPanel it belongs to.
        /// </summary>
        private class MGCheckBox : CheckBox
        {
            private FlowLayoutPanel parent;

            /// <summary>
            /// Initializes a new checkbox for the form, identifying it with a 'dynamicsCode' and telling it which FlowLayoutPanel it is for.
            /// </summary>
            /// <param name="item">The dynamics code fromt he payroll company.</param>
            /// <param name="parent">The parent container that this checkbox will be added to.</param>
            public MGCheckBox(DynamicsAcaMeasurementGroup.DynamicsCode item, FlowLayoutPanel parent) : base()
            {
                this.parent = parent;
                this.AutoSize = true;
                this.Padding = new Padding(5, 0, 0, 0);
                this.MinimumSize = new System.Drawing.Size(150, 20);
                this.Margin = new Padding(3, 0, 0, -2);
                this.Text = item.ToString();
                this.Tag = item;
                this.AutoCheck = true;
                this.Visible = true;
            }
        }

        /// <summary>
        /// Loaded once and cached for the life of the control. The data source must implement
        /// IDpiAcaTrackerDataSource, or the cast throws. A null result is not cached and is fetched
        /// again on the next read.
        /// </summary>
        private Dictionary<int, List<DynamicsAcaMeasurementGroup>> ExistingMeasurementGroups
        {
            get
            {
                if (_existingMeasurementGroups != null) return _existingMeasurementGroups;
                _existingMeasurementGroups = new Dictionary<int, List<DynamicsAcaMeasurementGroup>>();

                if (_aggregateGroup != null)
                {
                    _existingMeasurementGroups = ((IDpiAcaTrackerDataSource)_dataSource).GetExistingAggMeasurementGroups(_aggregateGroup);
                } else
                {
                    _existingMeasurementGroups = ((IDpiAcaTrackerDataSource)_dataSource).GetExistingMeasurementGroups();
                }
                return _existingMeasurementGroups;
            }
        }

        /// <summary>
        /// Gets the dynamics codes from the database for the given measurement group
        /// </summary>
        public List<DynamicsAcaMeasurementGroup.DynamicsCode> SavedMGDynamicsCodesForThisGroup
        {
            get
            {
                if (_savedMGDynamicsCodesForThisGroup != null) return _savedMGDynamicsCodesForThisGroup;
                // A new group gets a fresh empty list on each read, and nothing is cached.
                if (GroupID == 0) return new List<DynamicsAcaMeasurementGroup.DynamicsCode>();

                // GroupID must be a key of ExistingMeasurementGroups, or the indexer throws
                // KeyNotFoundException. Codes from every company row of the group are flattened,
                // each tagged with that row's CompanyCode.
                _savedMGDynamicsCodesForThisGroup = ExistingMeasurementGroups[GroupID].SelectMany(a => a.EmploymentGroups.Select(b => new DynamicsAcaMeasurementGroup.DynamicsCode(b, DynamicsAcaMeasurementGroup.DynamicsCodeType.EMPLOYMENT_CLASS, a.CompanyCode, _aggregateGroup != null))).ToList();
                _savedMGDynamicsCodesForThisGroup.AddRange(ExistingMeasurementGroups[GroupID].SelectMany(a => a.Unions.Select(b => new DynamicsAcaMeasurementGroup.DynamicsCode(b, DynamicsAcaMeasurementGroup.DynamicsCodeType.UNION, a.CompanyCode, _aggregateGroup != null))).ToList());
                _savedMGDynamicsCodesForThisGroup.AddRange(ExistingMeasurementGroups[GroupID].SelectMany(a => a.WorkLocationStates.Select(b => new DynamicsAcaMeasurementGroup.DynamicsCode(b, DynamicsAcaMeasurementGroup.DynamicsCodeType.STATE_PROVINCE, a.CompanyCode, _aggregateGroup != null))).ToList());
                _savedMGDynamicsCodesForThisGroup = ProcessAnyCodes(_savedMGDynamicsCodesForThisGroup);
                return _savedMGDynamicsCodesForThisGroup;
            }
        } // (Used if edit); a flat list of all the dynamics codes currently selected for a Measurement Group, regardless of code, company, or codetype.

        /// <summary>
        /// Trims the codes passed in to remove any 'Any' values, because the system will add all values of that codeType for an 'Any' value.
        /// </summary>
        /// <param name="MGCodesToProcess">The dynamics codes of a measurement group.</param>
        /// <returns></returns>
        private List<DynamicsAcaMeasurementGroup.DynamicsCode> ProcessAnyCodes(List<DynamicsAcaMeasurementGroup.DynamicsCode> MGCodesToProcess)
        {
            //Add codes to the checked list.
            var filteredCheckBoxList = AllDynamicsCodesMeasurmentGroupOptions.Where(x => MGCodesToProcess.Where(a => a.Code == "Any").Any(b => b.CodeType == x.CodeType)).ToList();
            MGCodesToProcess.AddRange(filteredCheckBoxList);

            MGCodesToProcess = MGCodesToProcess.Where(a => a.Code != "Any").ToList();
            return MGCodesToProcess;
        }

        private List<DynamicsAcaMeasurementGroup.DynamicsCode> AllDynamicsCodesMeasurmentGroupOptions
        {
            get
            {
                // Same lazy caching and cast rule as ExistingMeasurementGroups.
                if (_allMGCategoryOptions != null) return _allMGCategoryOptions;
                
                if (_aggregateGroup != null)
                {
                    _allMGCategoryOptions = ((IDpiAcaTrackerDataSource)_dataSource).GetAllAggregateDynamicsCodesMeasurementGroupOptions(_aggregateGroup);
                } else
                {
                    _allMGCategoryOptions = ((IDpiAcaTrackerDataSource)_dataSource).GetAllDynamicsCodesMeasurementGroupOptions();
                }
                return _allMGCategoryOptions;
            }
        }


        /// <summary>
        /// Gets the dynamics codes which are currently selected by the user, regardless of code, company, or codetype.
        /// </summary>
        public List<DynamicsAcaMeasurementGroup.DynamicsCode> CurrentlyCheckedCategoryValues
        {
            get
            {
                // Build the list of all the currently selected checkbox values for each codetype.
                var tmpCodes = new List<DynamicsAcaMeasurementGroup.DynamicsCode>();
                // Values come from the checkbox states, not from the group code lists. The "Any"
                // codes that select-all puts in those lists are not part of this result.
                tmpCodes.AddRange(FLPEmpClass.Controls.OfType<CheckBox>().Where(a => a.Checked).Select(b => b.Tag as DynamicsAcaMeasurementGroup.DynamicsCode).ToList());
                tmpCodes.AddRange(FLPUnionCode.Controls.OfType<CheckBox>().Where(a => a.Checked).Select(b => b.Tag as DynamicsAcaMeasurementGroup.DynamicsCode).ToList());
                tmpCodes.AddRange(FLPWorkState.Controls.OfType<CheckBox>().Where(a => a.Checked).Select(b => b.Tag as DynamicsAcaMeasurementGroup.DynamicsCode).ToList());

                return tmpCodes;
            }
        }

        /// <summary>
        /// Examines the new group values and returns null if no existing measurement group is a duplicate for the new group.
        /// In the case that a new group value is a duplicate of an existing group, it returns the existing group.
        /// </summary>
        /// <returns>Returns the first existing measurement group that the selected codes conflict with, null otherwise.</returns>        
        public DynamicsAcaMeasurementGroup FindConflictingGroups()
        {
            // These queries are deferred, so each enumeration in the nested loops rebuilds the
            // checked list from the panels. IsGroupMember runs once per employment class, union
            // and state combination for every existing row, stopping at the first match.
            var EmpClassCodes = CurrentlyCheckedCategoryValues.Where(code => code.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.EMPLOYMENT_CLASS);
            var UnionCodes = CurrentlyCheckedCategoryValues.Where(code => code.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.UNION);
            var WorkLocCodes = CurrentlyCheckedCategoryValues.Where(code => code.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.STATE_PROVINCE);

            // If any column is empty, no combination exists, and the method returns null without
            // checking.
            var missingCodeType = !EmpClassCodes.Any() || !UnionCodes.Any() || !WorkLocCodes.Any();

            if (!missingCodeType)
            {
                // Skipping GroupID keeps an edited group from conflicting with its own saved rows;
                // a new group has GroupID 0. Reading Keys through the property also loads
                // _existingMeasurementGroups, which the next loop reads directly.
                foreach (var mgKey in ExistingMeasurementGroups.Keys.Where(x => x != GroupID))
                {
                    foreach (var existingMG in _existingMeasurementGroups[mgKey])
                    {
                        foreach (var empClass in EmpClassCodes)
                        {
                            // Aggregate codes are compared only with existing rows of their own
                            // company. Non-aggregate codes are compared with every row.
                            if (empClass.AggregateDynCode && empClass.CompanyID != existingMG.CompanyCode) continue;

                            foreach (var union in UnionCodes)
                            {
                                if (union.AggregateDynCode && union.CompanyID != existingMG.CompanyCode) continue;

                                foreach (var workLoc in WorkLocCodes)
                                {
                                    if (workLoc.AggregateDynCode && workLoc.CompanyID != existingMG.CompanyCode) continue;
                                    var isMatch = existingMG.IsGroupMember(empClass.Code, union.Code, workLoc.Code);

                                    if (isMatch) return existingMG;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Handler to hide the default textbox text when the label is clicked and set the focus to the 'tbName' control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblGroupNameDefault_Click(object sender, EventArgs e)
        {
            // This is the label that holds the 'default' value for the textbox.
            lblGroupNameDefault.Visible = false;

            //Set the focus to the textbox on click 
            tbName.Focus();
        }

        /// <summary>
        /// Hides the default text label and sets the focus to the textbox when it is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbName_Click(object sender, EventArgs e)
        {
            lblGroupNameDefault.Visible = false;
            tbName.Focus();
        }
        
        /// <summary>
        /// Fires whenever the text in the textbox changes, and is used to update the group name status and call the bigger SetupStatusChanged method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // Edit mode disables the textbox, so the fixed name skips the blank and uniqueness
            // checks, and the warning stays hidden.
            if (!tbName.Enabled) return;

            // Show the default label only while the textbox is empty.
            lblGroupNameDefault.Visible = String.IsNullOrEmpty(tbName.Text);

            // The comparison is exact and case-sensitive on the untrimmed text, while
            // MeasurementGroupName returns the trimmed text.
            lblGroupNameWarning.Visible = (string.IsNullOrWhiteSpace(this.tbName.Text)) ||
                ExistingMeasurementGroups.Values.Any(n => n.Any(m => m.GroupName == tbName.Text));

            // Refresh the panel status
            SetupStatusChangedEvent?.Invoke(this, null);
        }
    }
}
