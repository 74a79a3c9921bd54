/*
 * Hosts a wizard in a form: the constructor hands the wizard control a settings factory built from
 * the caller's WizardState, then adjusts its look and shrinks the form. When the wizard quits, the
 * handler turns the last button pressed into the form's DialogResult, and the caller reads that
 * result to decide what happened.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    using Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages;
    public partial class EligibilityCompanySettingsWizard : Form
    {
        private IContainer components;
        private Syvetix.WizardControl.WizardControl wizardControl1;

        public EligibilityCompanySettingsWizard(WizardState state)
        {
            InitializeComponent();            

            wizardControl1.Init(
                new EligibilityCompanySettingsFactory(state)
                );

            
            this.wizardControl1.LookLikeDPI();
            // Shrinks the form by a fixed 105 pixels after Init and LookLikeDPI have laid out the
            // wizard control.
            this.Height = this.Height - 105;

        }

        private void CompanySettingsWizardController_OnWizardQuit(object sender, WizardButton lastbutton)
        {
            // Next and Quit both give OK, Back gives Abort, and any other button gives Cancel. On
            // a form shown with ShowDialog, setting DialogResult closes the dialog.
            switch(lastbutton)
            {
                case WizardButton.Next:
                    this.DialogResult = DialogResult.OK;
                    break;
                case WizardButton.Quit:
                    this.DialogResult = DialogResult.OK;
                    break;
                case WizardButton.Back:
                    this.DialogResult = DialogResult.Abort;
                    break;
                default:
                    this.DialogResult = DialogResult.Cancel;    
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
