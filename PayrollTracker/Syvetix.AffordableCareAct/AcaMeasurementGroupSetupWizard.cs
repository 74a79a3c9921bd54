/*
 * Runs a two-page dialog for creating or editing a measurement group. Both setup pages are built
 * in the constructor, docked into the same upper panel, and swapped by bringing one to the front.
 * The three bottom buttons are relabelled for each page, and their click handlers read the button
 * text to decide what to do. On Save, page 1's name and codes are merged into the group object
 * from page 2. The group is then written through the data source, and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector;

// ReSharper disable once CheckNamespace
namespace Syvetix.AffordableCareAct
{
	/// <summary>
	/// Holds four lists of code strings, one for each coverage tier: employee only, employee plus
	/// spouse, family, and children.
	/// </summary>
	public class CoverageCodes
	{
		public CoverageCodes()
		{

		}

		public List<string> EmployeeOnlyCodes = new List<string>();
		public List<string> EmployeeSpouseCodes = new List<string>();
		public List<string> EmployeeFamilyCodes = new List<string>();
		public List<string> EmployeeChildrenCodes = new List<string>();
	}
	/// <summary>
	/// Pairs two separate CoverageCodes sets, each of which starts out empty.
	/// </summary>
	public class CoverageCodesCollection
	{
		public CoverageCodes MinCovCodes = new CoverageCodes();
		public CoverageCodes MinValCodes = new CoverageCodes();
	}

    public partial class AcaMeasurementGroupSetupWizard : Form
    {
        /// <summary>
        /// The data source, and the aggregate group if one was given. They are kept for the save
        /// step, which picks the save call by whether _aggGroup is null.
        /// </summary>
        private Syvetix.PayrollInspector.IDpiDataSource _dataSource;
        private DynamicsAcaAggregateGroup _aggGroup;
        private AcaMeasurementGroupSetupPanel1 setupPage1;
        private AcaMeasurementGroupSetupPanel2 setupPage2;

        public AcaMeasurementGroupSetupWizard()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Both pages receive the same measurement group and aggregate group, which may be null.
		/// Both pages report changes through HandleSetupStatusChange.
		/// </summary>
		public AcaMeasurementGroupSetupWizard(Syvetix.PayrollInspector.IDpiDataSource dataSource, DynamicsAcaMeasurementGroup measurementGroup = null, DynamicsAcaAggregateGroup aggGroup = null) : this()
        {
			_dataSource = dataSource;
			_aggGroup = aggGroup;

			setupPage1 = new AcaMeasurementGroupSetupPanel1(dataSource, measurementGroup, aggGroup);
            setupPage1.SetupStatusChangedEvent += HandleSetupStatusChange;
            ApplySetupPanelSettings(setupPage1);

            setupPage2 = new AcaMeasurementGroupSetupPanel2(dataSource, measurementGroup, aggGroup);
            setupPage2.SetupStatusChangedEvent += HandleSetupStatusChange;
            ApplySetupPanelSettings(setupPage2);

            // The wizard starts on page 1, with Next enabled only if page 1 already reports a good
            // setup.
            SetupButtonsForPage1();
        }

        private void ApplySetupPanelSettings(Control setupControl)
        {
            setupControl.Dock = DockStyle.Fill;
            setupControl.Location = new System.Drawing.Point(0, 0);
            // These bounds match the 723-wide container and its splitter distance of 624, so the
            // page fills the area above the buttons.
            setupControl.Size = new System.Drawing.Size(723, 624);
            FormContainer.Panel1.Controls.Add(setupControl);
        }

        /// <summary>
        /// The button is disabled first, then enabled again only if the panel raising the event
        /// reports SetupIsGood.
        /// </summary>
        private void HandleSetupStatusChange(object sender, EventArgs e)
        {
            btnFirstFromRight.Enabled = false;

            if (sender is AcaMeasurementGroupSetupPanel1 && ((AcaMeasurementGroupSetupPanel1)sender).SetupIsGood)
            {
                btnFirstFromRight.Enabled = true;
            }

            if (sender is AcaMeasurementGroupSetupPanel2 && ((AcaMeasurementGroupSetupPanel2)sender).SetupIsGood)
            {
                btnFirstFromRight.Enabled = true;
            }
        }

        private void btnFirstFromRight_Click(object sender, EventArgs e)
        {
	        // The button text tells the pages apart: "Next" means page 1 is showing, and "Save"
	        // means page 2 is.
	        if (btnFirstFromRight.Text == "Next")
	        {
		        var conflict = setupPage1.FindConflictingGroups();

		        // A conflict is only a warning; choosing OK carries on to page 2 anyway.
		        if (conflict != null)
		        {
			        if( MessageBox.Show($"This group includes employees already covered by {conflict.GroupName}.  If an employee is in multiple groups, they will be calculated under the most recently added group.  Would you like to continue?",
							"Measurement Group Conflict", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
				        return;
		        }

		        SetupButtonsForPage2();
                setupPage2.BringToFront();
                return;
            }

			var measurementGroup = setupPage2.MeasurementGroup;

            // A null group from page 2 stops the save, and the wizard stays open.
            if (measurementGroup == null)
            {
                MessageBox.Show("Measurement Group",
                                "A problem was encountered while trying to save your measurement group. Please check your set up and try again.");
                return;
            }

            // Page 1 values are copied onto the page 2 object just before saving. The codes
            // replace the group's stored ones, so an edited group holds the codes ticked on page 1.
            measurementGroup.GroupName = setupPage1.MeasurementGroupName;
			// The cast on the following line requires page 2's group to be an
			// AcaMeasurementPeriodGroup, and the save calls require the data source to implement
			// IDpiAcaTrackerDataSource; otherwise an InvalidCastException is thrown.
			measurementGroup.MeasurementGroupSetupCodes.Clear();
			measurementGroup.MeasurementGroupSetupCodes.AddRange(setupPage1.EmploymentClassGroupCodes);
            measurementGroup.MeasurementGroupSetupCodes.AddRange(setupPage1.UnionCodesGroupCodes);
			measurementGroup.MeasurementGroupSetupCodes.AddRange(setupPage1.WorkStateGroupCodes);
            ((AcaMeasurementPeriodGroup)measurementGroup).FirstDayOfWeek = setupPage2.FirstDayOfWeek;

            if (_aggGroup != null)
				((IDpiAcaTrackerDataSource)_dataSource).SaveAcaAggregateMeasurementGroup(_aggGroup, measurementGroup);
            else
				((IDpiAcaTrackerDataSource)_dataSource).SaveAcaMeasurementGroup(measurementGroup);

			// DialogResult is set before Close so the caller can tell a save from a cancel.
			DialogResult = DialogResult.OK;

            Close();
        }

        private void btnSecondFromRight_Click(object sender, EventArgs e)
        {
            // "Back" is shown only on page 2, so this branch returns to page 1 without saving
            // anything.
            if (btnSecondFromRight.Text == "Back")
            {
                SetupButtonsForPage1();
                setupPage1.BringToFront();
                return;
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnThirdFromRight_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SetupButtonsForPage1()
        {
            btnThirdFromRight.Visible = false;
            btnSecondFromRight.Text = "Cancel";
            btnFirstFromRight.Text = "Next";
            btnFirstFromRight.Enabled = setupPage1.SetupIsGood;
        }

        /// <summary>
        /// On page 2 the third button becomes a visible Cancel, the second becomes Back, and Save
        /// is enabled only if page 2 reports a good setup.
        /// </summary>
        private void SetupButtonsForPage2()
        {
            btnThirdFromRight.Visible = true;
            btnSecondFromRight.Text = "Back";
            btnFirstFromRight.Text = "Save";
            btnFirstFromRight.Enabled = setupPage2.SetupIsGood;
        }
    }
}
