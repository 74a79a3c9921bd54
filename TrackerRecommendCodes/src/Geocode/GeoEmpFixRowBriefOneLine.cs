/*
 * A user control showing one employee as a single row: a checkbox labelled with the employee name,
 * the work record's home city and state, and a link to either suggestions or an error. The
 * constructor picks the link text, colour and checkbox state from the conflicts and work record.
 * Clicking the link opens a suggestion dialog, and applying suggestions there marks every conflict
 * repaired and locks the row. Check changes reach the host through CheckChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using GSClientSecurityCommon.GeocodeSecureService;

namespace Syvetix.PayrollInspector.Geocode
{
    public partial class GeoEmpFixRowBriefOneLine : UserControl
    {
        /// <summary>
        /// Kept only so it can be passed on to the suggestion dialog.
        /// </summary>
        private GeocodeResultJurisdiction[] eeJurisdictions;
        public GeoTaxCodeComparison[] EmpConflicts;
        public string EmpName
        {
            get
            {
                return this.cbApply.Text;
            }
            set
            {
                this.cbApply.Text = value;
            }
        }

        public bool Checked
        {
            get
            {
                return this.cbApply.Checked;
            }
            set
            {
                this.cbApply.Checked = value;
            }
        }

        public GeocodeWorkRecord WorkRecord;
        private string sourceTrackerID;

        public GeoEmpFixRowBriefOneLine(string sourceTrackerID, string empName, GeocodeWorkRecord workRecord, bool checkedByDefault, GeoTaxCodeComparison[] empConflicts, GeocodeResultJurisdiction[] eeJurs)
        {
            this.InitializeComponent();
            this.eeJurisdictions = eeJurs;
            this.EmpName = empName;
            this.sourceTrackerID = sourceTrackerID;
            this.EmpConflicts = empConflicts;
            this.WorkRecord = workRecord;
            // A null record shows a fixed placeholder instead of a city and state.
            this.labCityState.Text = workRecord == null ? "Unknown Work Location" : string.Format("{0}, {1}", (object)workRecord.HomeCity, (object)workRecord.HomeState);
            // Counts the conflicts that can be acted on, meaning any type other than the two
            // invalid pairing types. The array must not be null. For example, three conflicts with
            // one InvalidPairing give 2, so the link reads "View 2 Suggestions".
            int num = ((IEnumerable<GeoTaxCodeComparison>)empConflicts).Where<GeoTaxCodeComparison>((Func<GeoTaxCodeComparison, bool>)(row =>
            {
                if (row.ConflictType != GeoTaxCodeConflictType.InvalidPairing)
                    return row.ConflictType != GeoTaxCodeConflictType.InvalidMiscPairing;
                return false;
            })).Count<GeoTaxCodeComparison>();
            this.llMap.Text = string.Format("View {0:N0} Suggestion", (object)num);
            // Error information takes priority over the suggestion count. The red link colour set
            // here is what the click handler tests to recognise the error state.
            if (this.WorkRecord != null && !string.IsNullOrWhiteSpace(this.WorkRecord.GeocodeErrorInformation))
            {
                this.llMap.Text = "View Error";
                this.llMap.LinkColor = this.llMap.ForeColor = Color.Red;
            }
            else
            {
                if (num > 1)
                    this.llMap.Text += "s";
                if (num == 0)
                    this.llMap.Text = "View";
            }
            // The checkbox can only be ticked when at least one actionable conflict exists.
            // Enabled is cleared before Checked, so unticking it does not raise CheckChanged.
            if (!((IEnumerable<GeoTaxCodeComparison>)empConflicts).Any<GeoTaxCodeComparison>((Func<GeoTaxCodeComparison, bool>)(c =>
            {
                if (c.ConflictType != GeoTaxCodeConflictType.InvalidPairing)
                    return c.ConflictType != GeoTaxCodeConflictType.InvalidMiscPairing;
                return false;
            })))
            {
                this.cbApply.Enabled = false;
                this.cbApply.Checked = false;
            }
            else
                this.Checked = checkedByDefault;
        }

        private void llConflicts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Toggles between the collapsed height of 21 and 21 plus 112 per conflict, so two
            // conflicts expand the row to 245.
            if (this.Height == 21)
            {
                this.Height = 21 + 112 * this.EmpConflicts.Length;
            }
            else
            {
                this.Height = 21;
            }
        }

        private void cbApply_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made while the box is disabled are not reported to the host.
            if (this.cbApply.Enabled && this.CheckChanged != null)
                this.CheckChanged(this.cbApply.Checked);
        }

        public event Action<bool> CheckChanged;

        private void llMap_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The colour decides the branch, so it must stay in step with the constructor. The
                // public message is preferred over the raw error information.
                if (this.llMap.LinkColor == Color.Red)
                {
                    VisualUtils.ShowError(string.IsNullOrEmpty(this.WorkRecord.PublicErrorMessage) ? this.WorkRecord.GeocodeErrorInformation : this.WorkRecord.PublicErrorMessage, "Geocode Error");
                }
                else
                {
                    // The dialog is shown modelessly, so this handler returns at once, and
                    // applying suggestions later calls back into this row.
                    GeoSuggestionExplanationDialog suggestionExplanationDialog = new GeoSuggestionExplanationDialog(this.EmpConflicts, this.eeJurisdictions);
                    suggestionExplanationDialog.Show();
                    suggestionExplanationDialog.AppliedSuggestions += new Action(this.d_AppliedSuggestions);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged against the source tracker ID rather than shown to the user.
                TheirCompanyLogger.For((string)null).LogFullEvent((string)null, "Trackers.Resolution", this.sourceTrackerID, (string)null, (EventInitiators)1, "Error showing map for suggestions", (string)null, (EventReportVisibility)0, (string)null, ex);
            }
        }

        private void d_AppliedSuggestions()
        {
            // Every conflict is marked repaired with this tracker ID, not only the ones that were
            // actionable.
            foreach (GeoTaxCodeComparison empConflict in this.EmpConflicts)
                empConflict.MarkRepairCompleted(this.sourceTrackerID, true);
            this.llMap.Text = "View";
            // Disabling first keeps the uncheck from raising CheckChanged.
            this.cbApply.Enabled = false;
            this.cbApply.Checked = false;
        }
    }
}
