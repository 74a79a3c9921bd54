/*
 * Shows one tax-code comparison as a panel of labels: the current code, the recommended code, a
 * status line and, where the comparison carries state W-4 data, an embedded W-4 entry control. The
 * constructor builds any extra controls and, for uncertain conflicts, a drop-down of candidate
 * codes. Load calls RefreshUI, which fills the labels and picks a layout by conflict type. Choices
 * made in the drop-down are written back into TaxCodeComparisonObject.TaxCodeDesired, which is the
 * object this control edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;

namespace Syvetix.PayrollInspector.Geocode
{
    public partial class GeoTaxCodeComparisonControl : UserControl
    {
        public GeocodeEmpFixStateW4Options myW4Options = null;

        #region Constructors
        public GeoTaxCodeComparisonControl()
        {
            InitializeComponent();
        }
        public GeoTaxCodeComparisonControl(GeoTaxCodeComparison tco)
            : this()
        {
            // Suppresses cbJurisdictionChoices_SelectedIndexChanged while the drop-down is being
            // filled, so that filling it and setting the default selection do not overwrite
            // TaxCodeDesired.
            formInitializing = true;

            TaxCodeComparisonObject = tco;
            // The W-4 control is added only when there is W-4 data to collect and the comparison
            // is not ignored.
            if (tco?.StateW4InformationToCollectAndSave != null && !tco.Ignored)
            {
                // The W-4 data is passed by ref, so the child control can write the values it
                // collects back into the comparison.
                myW4Options = new GeocodeEmpFixStateW4Options(tco.EmployeeFacts.NativeID, ref tco.StateW4InformationToCollectAndSave, TrackerVariables.sqlConnectionString);
                // The control grows by the child's height plus a 3-pixel gap, so the child fits
                // below the existing labels.
                this.Height += myW4Options.Height + 3;
                myW4Options.Location = new Point(30, labSuggestedTaxCode.Location.Y + 8);
                this.Controls.Add(myW4Options);
            }
            if (TaxCodeComparisonObject.ConflictType != GeoTaxCodeConflictType.Beta_Uncertain)
                return;

            setupUncertianCodeDropDownListIfNessisary();
            formInitializing = false;
        }

        private void setupUncertianCodeDropDownListIfNessisary()
        {
            if (TaxCodeComparisonObject.ConflictType != GeoTaxCodeConflictType.Beta_Uncertain)
                return;

            labSuggestedTaxCode.Visible = false;
            // Item 0 is a prompt, not a tax code; the selection handler maps index 0 to no desired
            // code.
            cbJurisdictionChoices.Items.Add("Please Select A Tax Code ");

            foreach (TaxCodeInfo taxCodeInfo in TaxCodeComparisonObject.UncertainTaxCodePossibilities)
                cbJurisdictionChoices.Items.Add(taxCodeInfo);

            // The existing desired code is preselected only if it is one of the listed
            // possibilities; otherwise the prompt at index 0 stays selected.
            if (TaxCodeComparisonObject.TaxCodeDesired != null)
            {
                if (cbJurisdictionChoices.Items.Contains(TaxCodeComparisonObject.TaxCodeDesired))
                    cbJurisdictionChoices.SelectedItem = TaxCodeComparisonObject.TaxCodeDesired;
            }
            if (cbJurisdictionChoices.SelectedIndex == -1)
                cbJurisdictionChoices.SelectedIndex = 0;
            cbJurisdictionChoices.Visible = true;
        }
        #endregion Constructors

        /// <summary>
        /// Returns null when there is no W-4 control; otherwise it returns whatever
        /// CheckInputForError reports for the collected W-4 input.
        /// </summary>
        public string ErrorPreventingFormFromClosing
        {
            get
            {
                if (myW4Options == null)
                    return null;
                return myW4Options.CheckInputForError();
            }

        }
        public GeoTaxCodeComparison TaxCodeComparisonObject { get; set; }
        /// <summary>
        /// Prefers the non-blank TheirTaxCodeDescriptionPlusParenID, falls back to
        /// GSTaxCodeDescriptionPlusParenID, and returns an empty string when there is no existing
        /// code.
        /// </summary>
        private string NameOfExistingPlace
        {
            get
            {
                if (TaxCodeComparisonObject.TaxCodeExisting != null)
                {
                    if (!string.IsNullOrWhiteSpace(TaxCodeComparisonObject.TaxCodeExisting.TheirTaxCodeDescriptionPlusParenID))
                        return TaxCodeComparisonObject.TaxCodeExisting.TheirTaxCodeDescriptionPlusParenID;
                    return TaxCodeComparisonObject.TaxCodeExisting.GSTaxCodeDescriptionPlusParenID;
                }
                return "";
            }
        }
        /// <summary>
        /// Uses the same fallback order as NameOfExistingPlace, applied to the desired code.
        /// </summary>
        private string NameOfDesiredPlace
        {
            get
            {
                if (TaxCodeComparisonObject.TaxCodeDesired != null)
                {
                    if (!string.IsNullOrWhiteSpace(TaxCodeComparisonObject.TaxCodeDesired.TheirTaxCodeDescriptionPlusParenID))
                        return TaxCodeComparisonObject.TaxCodeDesired.TheirTaxCodeDescriptionPlusParenID;
                    return TaxCodeComparisonObject.TaxCodeDesired.GSTaxCodeDescriptionPlusParenID;
                }
                return "";
            }
        }
        #region Events
        public event EventHandler ExplanationRequested;

        private void llExplainSuggestion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The control itself is passed as the sender, so a listener can tell which comparison
            // asked for an explanation.
            if (ExplanationRequested != null)
                ExplanationRequested(this, new EventArgs());
        }
        public void RefreshUI()
        {
            if (TaxCodeComparisonObject == null) return;

            labCurrentTaxCode.Text = NameOfExistingPlace;
            labSuggestedTaxCode.Text = NameOfDesiredPlace;

            labType.Text = TaxCodeComparisonObject.ShortDescription;
            if (myW4Options != null)
                labType.Text += ". Please review and complete the W-4 information below.";

            // The branches are checked in order, so an ignored comparison of type MDBlankCityFound
            // or FilingStatusFound still gets that type's layout and not the ignored one.
            if (TaxCodeComparisonObject.ConflictType == GeoTaxCodeConflictType.MDBlankCityFound)
            {
                llExplainSuggestion.Visible = false;
                labCorrect.Visible = pbCorrect.Visible = true;
            }
            else if (TaxCodeComparisonObject.ConflictType == GeoTaxCodeConflictType.FilingStatusFound)
            {
                llExplainSuggestion.Visible = false;
                labCorrect.Visible = true;
                labCurrentTaxCode.Visible = pbCorrect.Visible = label1.Visible = false;
                labRecommendedLit.Visible = true;
                labRecommendedLit.Text = "Recommended MD Jur";

                // The status label is placed 140 pixels from the right edge; at the designed width
                // of 600 it lands at x = 460.
                labCorrect.Location = new Point(this.Size.Width - 140, 5);
                labCorrect.Text = "Filing Status Verification";
                labRecommendedLit.Location = new Point(9, 24);
                // The recommended label and its text move up to the row the hidden current-code
                // labels used, and the height is cut to 50.
                labSuggestedTaxCode.Location = new Point(152, 24);
                this.Height = 50;
            }
            else if (TaxCodeComparisonObject.Ignored)
            {
                llExplainSuggestion.Visible = false;
                labCorrect.Visible = pbCorrect.Visible = true;
                labCorrect.Text = "Tax Code Ignored";
            }
            else
            {
                llExplainSuggestion.Visible = true;
                labCorrect.Visible = pbCorrect.Visible = false;
            }
        }
        private void GeoTaxCodeComparison_Load(object sender, EventArgs e)
        {
            RefreshUI();
        }
        private bool formInitializing;
        private void cbJurisdictionChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formInitializing)
                return;
            // Index 0 is the prompt, so choosing it clears TaxCodeDesired instead of storing the
            // prompt text.
            if (cbJurisdictionChoices.SelectedIndex == 0)
                TaxCodeComparisonObject.TaxCodeDesired = null;
            else
                TaxCodeComparisonObject.TaxCodeDesired = (TaxCodeInfo)cbJurisdictionChoices.SelectedItem;
        }
        #endregion Events
    }
}
