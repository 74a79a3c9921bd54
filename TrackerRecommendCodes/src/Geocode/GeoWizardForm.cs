/*
 * A dialog that hosts the shared wizard control for reviewing geocode results. It styles the
 * wizard with a green colour scheme and sets the wizard's steps from a GeoFactory built on the
 * results. Closing is turned into a DialogResult based on the last wizard button pressed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Geocode;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;

namespace Syvetix.PayrollInspector.Geocode
{
    public partial class GeoWizardForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Syvetix.WizardControl.WizardControl wizardControl1;

        public GeoWizardForm()
        {
            InitializeComponent();
            
            wizardControl1.LookLikeLTMWithDifferentColors(Color.FromArgb(231, 239, 231), Color.FromArgb(123, 168, 123), Color.FromArgb(123, 168, 123), @"http://www.payrollvendor.example/DPI/");
        }
        public GeoWizardForm(LocalDBSettingsStore _settingsHash,Tracker _myTracker, GeocodeResultsForWizard state)
            : this()
        {
            // The settings store and tracker are written to static TrackerVariables before the
            // wizard is initialized, so the values are shared by all code that reads them.
            TrackerVariables.SettingsHash = _settingsHash;
            TrackerVariables.MyTracker = _myTracker;

            wizardControl1.Init(new GeoFactory(state));
        }
        #region Events
        private void wizardControl1_OnWizardQuit(object sender, WizardButton lastbutton)
        {
            // Finish and Save both count as success (OK), Cancel becomes Abort, and any other
            // button yields Cancel.
            if (lastbutton == WizardButton.Finish || lastbutton == WizardButton.Save)
                this.DialogResult = DialogResult.OK;
            else if (lastbutton == WizardButton.Cancel)
                this.DialogResult = DialogResult.Abort;
            else
                this.DialogResult = DialogResult.Cancel;
        }
        #endregion Events

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
