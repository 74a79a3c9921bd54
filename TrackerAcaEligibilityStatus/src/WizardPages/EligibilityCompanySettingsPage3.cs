/*
 * Edits three company settings: the start of a new hire's initial measurement period, whether
 * there are piecework employees, and which paycodes count as hours worked. The paycode grid edits
 * the settings' objects as the user types, while the other two values are copied into the settings
 * only when the page is left.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Syvetix.Extensions;
using static IDpiDataSource.DpiEnums;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages
{
    /// <summary>
    /// When a new hire's initial measurement period starts, whether piecework is paid, and which
    /// paycodes count toward hours worked.
    /// </summary>
    public partial class EligibilityCompanySettingsPage3 : WizardPage
    {
        private CompanySettingsWizState wizState => State as CompanySettingsWizState;

        public EligibilityCompanySettingsPage3()
        {
            InitializeComponent();
            cbInitialMeasurementStart.DisplayMember = "Value";
            cbInitialMeasurementStart.ValueMember = "Key";
            // Each enum value is paired with its description text; ValueMember Key makes
            // SelectedValue the enum value itself, which WizSetupPage sets and WizLeavingPage
            // casts back.
            cbInitialMeasurementStart.DataSource = Enum.GetValues(typeof(MeasurementPeriodStart)).Cast<MeasurementPeriodStart>()
                .Select(s => new System.Collections.Generic.KeyValuePair<MeasurementPeriodStart, string>(s, s.GetDescription())).ToList();
            // Only the four designer columns, bound by DataPropertyName, are shown.
            dgvPaycodes.AutoGenerateColumns = false;
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            var settings = wizState.CompanySettings;
            WizTitle = settings.CompanyName;
            cbInitialMeasurementStart.SelectedValue = settings.InitialMeasurementPeriodStart;
            chkbxPiecework.Checked = settings.HasPieceworkEmployees;
            colPiecesPerHour.Visible = settings.HasPieceworkEmployees;
            // The grid edits the settings' own paycode objects.
            dgvPaycodes.DataSource = settings.Paycodes;
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Commits a cell still being edited to its paycode object, which would otherwise keep
            // its old value.
            dgvPaycodes.EndEdit();
            var settings = wizState.CompanySettings;
            settings.InitialMeasurementPeriodStart = (MeasurementPeriodStart)cbInitialMeasurementStart.SelectedValue;
            settings.HasPieceworkEmployees = chkbxPiecework.Checked;
            return true;
        }

        private void chkbxPiecework_CheckedChanged(object sender, EventArgs e)
        {
            // Only the column changes here; HasPieceworkEmployees is set when the page is left.
            colPiecesPerHour.Visible = chkbxPiecework.Checked;
        }
    }
}
