using System;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Controls
{
    /// <summary>
    /// One enrolled coverage period of a covered individual, shown as its dates with Edit and
    /// Remove, or, while editing, as two date pickers with Save and Cancel.
    /// </summary>
    public partial class AcaEnrolledCoverageEditorControl : UserControl
    {
        private AcaPeriod period;

        public event EventHandler<DeletePeriodEventArgs> OnDeletePeriod;
        public event EventHandler<SavePeriodEventArg> OnSavePeriod;
        public event EventHandler OnEditBegin;
        public event EventHandler OnEditEnd;

        public AcaEnrolledCoverageEditorControl()
        {
            InitializeComponent();
        }

        public AcaEnrolledCoverageEditorControl(AcaPeriod period, int reportingYear, bool inEditMode) : this()
        {
            this.period = period;
            ShowPeriod();
            // A new period starts in edit mode; its owner raises the edit-begin handling itself.
            SetEditMode(inEditMode);
        }

        private void ShowPeriod()
        {
            lblPeriod.Text = string.Format("{0:MM/dd/yyyy} - {1:MM/dd/yyyy}", period.StartDate, period.EndDate);
            dtpStart.Value = period.StartDate.Date;
            dtpEnd.Value = period.EndDate.Date;
        }

        private void SetEditMode(bool editing)
        {
            lblPeriod.Visible = llEdit.Visible = llRemove.Visible = !editing;
            dtpStart.Visible = dtpEnd.Visible = llSave.Visible = llCancel.Visible = editing;
        }

        private void llEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetEditMode(true);
            OnEditBegin?.Invoke(this, EventArgs.Empty);
        }

        private void llSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A period may not end before it starts; the editor stays open until the dates agree.
            if (dtpEnd.Value.Date < dtpStart.Value.Date)
            {
                lblError.Visible = true;
                return;
            }

            lblError.Visible = false;
            var original = period;
            period = new AcaPeriodRange(dtpStart.Value.Date, dtpEnd.Value.Date);
            ShowPeriod();
            SetEditMode(false);
            OnSavePeriod?.Invoke(this, new SavePeriodEventArg(original, period));
            OnEditEnd?.Invoke(this, EventArgs.Empty);
        }

        private void llCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblError.Visible = false;
            ShowPeriod();
            SetEditMode(false);
            OnEditEnd?.Invoke(this, EventArgs.Empty);
        }

        private void llRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnDeletePeriod?.Invoke(this, new DeletePeriodEventArgs(period));
        }
    }
}
