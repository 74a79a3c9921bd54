/*
 * A WinForms row that shows one geo tax code comparison and offers three choices: remind later,
 * ignore, or update. The chosen option is written back onto the comparison's ShouldIgnore and
 * ShouldRepair flags. The constructor builds the controls and fills both labels from the conflict
 * type. It hides the update option when the comparison is not eligible or has an unknown or
 * missing rate, then selects remind later. UpdateRadioButtonStateAccordingToUncertainty can be
 * called after the comparison changes to refresh the labels and the visibility of the update
 * option.
 */
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes.Geocode2
{
    public class UpdateSingleCodeRow : UserControl
    {
        /// <summary>
        /// The comparison object that rb_CheckedChanged writes the user's choice into.
        /// </summary>
        internal GeoTaxCodeComparison TaxCodeIssue;

        private IContainer components;
        internal RadioButton rbRemindLater;
        internal RadioButton rbIgnore;
        internal RadioButton rbUpdate;
        private Label lblTaxCodeName;
        private Label lblTaxCodeType;

        public UpdateSingleCodeRow(GeoTaxCodeComparison issue)
        {
            TaxCodeIssue = issue;
            // This must run before AssignLabels, because the labels do not exist until it creates
            // them.
            this.InitializeComponent();
            this.AssignLabels();
            rbUpdate.Visible = TaxCodeIssue.EligibleToUpdate;
            // Checking this raises rb_CheckedChanged, so the default choice also sets both flags
            // to false.
            rbRemindLater.Checked = true;
            // An unknown or missing rate hides update even when the comparison is eligible.
            if (issue.ConflictType == GeoTaxCodeConflictType.UnknownOrNoRate)
                rbUpdate.Visible = false;
        }

        private void AssignLabels()
        {
            if (TaxCodeIssue.ConflictType == GeoTaxCodeConflictType.UnknownOrNoRate)
            {
                lblTaxCodeType.Text = "Error";
                lblTaxCodeName.Text = "It is not advised that you ignore this error.";
            }
            else
            {
                // Produces the joined jurisdiction and tax type text followed by " Suggestion".
                lblTaxCodeType.Text = TaxCodeIssue?.JurisdictionTypeAndTaxTypeAndSubtypeString + " Suggestion";
                if (TaxCodeIssue.ConflictType == GeoTaxCodeConflictType.ExcessiveTaxType)
                    lblTaxCodeName.Text = TaxCodeIssue.TaxCodeExisting.TheirTaxCodeID + " is not required and will be removed";
                else if (TaxCodeIssue.IsCertain == false
                    && string.IsNullOrWhiteSpace(TaxCodeIssue?.TaxCodeDesired?.GSTaxCodeID))
                {
                    // This text appears only when the code is uncertain and no desired GSTaxCodeID
                    // exists; otherwise the recommendation branch below is used.
                    lblTaxCodeName.Text = "Tax code is uncertain. Please view tax code details to select the correct code";
                }
                else
                {
                    // A blank or missing TheirTaxCodeID falls back to GSTaxCodeID. For example, "
                    // " with GSTaxCodeID "A1" shows "A1 (Syvetix Code) Recommended".
                    lblTaxCodeName.Text =
                        (TaxCodeIssue.TaxCodeDesired?.TheirTaxCodeID?.ToString() ?? "")
                        .Trim() == ""
                        ? TaxCodeIssue.TaxCodeDesired?.GSTaxCodeID + " (Syvetix Code) Recommended"
                        : TaxCodeIssue.TaxCodeDesired.TheirTaxCodeID.ToString() + " Recommended";
                }
            }
        }

        public void UpdateRadioButtonStateAccordingToUncertainty()
        {
            AssignLabels();
            // When the comparison is no longer eligible, a selected update is moved back to remind
            // later so ShouldRepair is cleared through the handler.
            if (!TaxCodeIssue.EligibleToUpdate)
            {
                rbUpdate.Visible = false;
                if (rbUpdate.Checked == true)
                {
                    rbRemindLater.Checked = true;
                    rbUpdate.Checked = false;
                    rbIgnore.Checked = false;
                }

            }
            else if (TaxCodeIssue.ConflictType != GeoTaxCodeConflictType.UnknownOrNoRate)
                rbUpdate.Visible = true;

        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // The handler fires for both the button being unchecked and the one being checked;
            // only the newly checked button acts.
            if((sender as RadioButton).Checked)
            {
                // Dispatch depends on the Name values assigned in InitializeComponent, so renaming
                // a control silently drops its case.
                switch((sender as RadioButton).Name)
                {
                    case "rbRemindLater":
                        rbUpdate.Checked = false;
                        TaxCodeIssue.ShouldIgnore = false;
                        TaxCodeIssue.ShouldRepair = false;
                        break;
                    case "rbUpdate":
                        rbRemindLater.Checked = false;
                        rbIgnore.Checked = false;
                        TaxCodeIssue.ShouldIgnore = false;
                        TaxCodeIssue.ShouldRepair = true;
                        break;
                    case "rbIgnore":
                        TaxCodeIssue.ShouldIgnore = true;
                        TaxCodeIssue.ShouldRepair = false;
                        rbUpdate.Checked = false;
                        rbRemindLater.Checked = false;
                        break;
                    default:
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label texts set here are replaced by AssignLabels in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbRemindLater = new RadioButton();
            this.rbIgnore = new RadioButton();
            this.rbUpdate = new RadioButton();
            this.lblTaxCodeName = new Label();
            this.lblTaxCodeType = new Label();
            this.SuspendLayout();
            // 
            // rbRemindLater
            // 
            this.rbRemindLater.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.rbRemindLater.AutoSize = true;
            this.rbRemindLater.Location = new Point(28, 48);
            this.rbRemindLater.Name = "rbRemindLater";
            this.rbRemindLater.Size = new Size(106, 17);
            this.rbRemindLater.TabIndex = 11;
            this.rbRemindLater.Text = "Remind Me Later";
            this.rbRemindLater.UseVisualStyleBackColor = true;
            this.rbRemindLater.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbIgnore
            // 
            this.rbIgnore.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.rbIgnore.AutoSize = true;
            this.rbIgnore.Location = new Point(154, 48);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Size = new Size(151, 17);
            this.rbIgnore.TabIndex = 12;
            this.rbIgnore.TabStop = true;
            this.rbIgnore.Text = "Ignore (don't prompt again)";
            this.rbIgnore.UseVisualStyleBackColor = true;
            this.rbIgnore.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbUpdate
            // 
            this.rbUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.rbUpdate.AutoSize = true;
            this.rbUpdate.Location = new Point(329, 48);
            this.rbUpdate.Name = "rbUpdate";
            this.rbUpdate.Size = new Size(187, 17);
            this.rbUpdate.TabIndex = 13;
            this.rbUpdate.TabStop = true;
            this.rbUpdate.Text = "Update Dynamics with Suggestion";
            this.rbUpdate.UseVisualStyleBackColor = true;
            this.rbUpdate.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // lblTaxCodeName
            // 
            this.lblTaxCodeName.AutoSize = true;
            this.lblTaxCodeName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxCodeName.Location = new Point(25, 30);
            this.lblTaxCodeName.Name = "lblTaxCodeName";
            this.lblTaxCodeName.Size = new Size(221, 13);
            this.lblTaxCodeName.TabIndex = 14;
            this.lblTaxCodeName.Text = "La Grange City Tax (KLGNGE) recommended";
            // 
            // lblTaxCodeType
            // 
            this.lblTaxCodeType.AutoSize = true;
            this.lblTaxCodeType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxCodeType.Location = new Point(25, 9);
            this.lblTaxCodeType.Name = "lblTaxCodeType";
            this.lblTaxCodeType.Size = new Size(161, 13);
            this.lblTaxCodeType.TabIndex = 15;
            this.lblTaxCodeType.Text = "Local City Tax Code Suggestion:";
            // 
            // UpdateSingleCodeRow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblTaxCodeType);
            this.Controls.Add(this.lblTaxCodeName);
            this.Controls.Add(this.rbUpdate);
            this.Controls.Add(this.rbIgnore);
            this.Controls.Add(this.rbRemindLater);
            this.Name = "UpdateSingleCodeRow";
            this.Size = new Size(524, 75);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
