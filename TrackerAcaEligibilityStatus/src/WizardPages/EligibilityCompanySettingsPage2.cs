/*
 * Lets the user choose no field or one of four fields and tick which of that field's values make
 * employees full-time automatically. shownField tracks which settings list clbValues mirrors, so
 * its ticks are written back before another list is loaded, either on a radio change or on leaving
 * the page, which then stores the chosen field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using static IDpiDataSource.DpiEnums;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages
{
    /// <summary>
    /// Which employees are automatically full-time: none, or those with one of the ticked
    /// classes, departments, positions or employment types.
    /// </summary>
    public partial class EligibilityCompanySettingsPage2 : WizardPage
    {
        private CompanySettingsWizState wizState => State as CompanySettingsWizState;
        /// <summary>
        /// Field whose list fills clbValues now; SaveShownField writes ticks back into this field's
        /// list, so it must change only together with the list contents in ShowField.
        /// </summary>
        private AutoFullTimeDeterminationField shownField = AutoFullTimeDeterminationField.None;

        public EligibilityCompanySettingsPage2()
        {
            InitializeComponent();
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            WizTitle = wizState.CompanySettings.CompanyName;
            var field = wizState.CompanySettings.AutoFullTimeDeterminationField;
            rbClass.Checked = field == AutoFullTimeDeterminationField.Class;
            rbDepartment.Checked = field == AutoFullTimeDeterminationField.Department;
            rbPosition.Checked = field == AutoFullTimeDeterminationField.Position;
            rbType.Checked = field == AutoFullTimeDeterminationField.Type;
            rbNone.Checked = !(rbClass.Checked || rbDepartment.Checked || rbPosition.Checked || rbType.Checked);
            // Checking the radios above may already have switched the list through
            // rbField_CheckedChanged; this call still reloads it when the field did not change,
            // for example on returning to the page with the same field.
            ShowField(SelectedField);
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Ticks go back to the settings before the field is stored, since SaveShownField reads
            // the list of shownField.
            SaveShownField();
            wizState.CompanySettings.AutoFullTimeDeterminationField = SelectedField;
            return true;
        }

        private AutoFullTimeDeterminationField SelectedField =>
            rbClass.Checked ? AutoFullTimeDeterminationField.Class :
            rbDepartment.Checked ? AutoFullTimeDeterminationField.Department :
            rbPosition.Checked ? AutoFullTimeDeterminationField.Position :
            rbType.Checked ? AutoFullTimeDeterminationField.Type :
            AutoFullTimeDeterminationField.None;

        /// <summary>
        /// The settings list behind a field; null for None.
        /// </summary>
        private List<Tuple<string, bool>> ListFor(AutoFullTimeDeterminationField field)
        {
            var settings = wizState.CompanySettings;
            switch (field)
            {
                // The settings' own lists are returned, so SaveShownField writing into them
                // changes the company settings directly.
                case AutoFullTimeDeterminationField.Class: return settings.FullTimeEmployeeClasses;
                case AutoFullTimeDeterminationField.Department: return settings.FullTimeEmployeeDepartments;
                case AutoFullTimeDeterminationField.Position: return settings.FullTimeEmployeePositions;
                case AutoFullTimeDeterminationField.Type: return settings.FullTimeEmployeeTypes;
                default: return null;
            }
        }

        private void ShowField(AutoFullTimeDeterminationField field)
        {
            shownField = field;
            clbValues.Items.Clear();
            var values = ListFor(field);
            clbValues.Enabled = values != null;
            if (values == null)
                return;

            foreach (var value in values)
            {
                // Item i of the box matches entry i of the list, which SaveShownField relies on.
                clbValues.Items.Add(value.Item1, value.Item2);
            }
        }

        /// <summary>
        /// Writes the ticks back into the shown field's list; the tuples are replaced because they
        /// cannot be changed.
        /// </summary>
        private void SaveShownField()
        {
            var values = ListFor(shownField);
            if (values == null)
                return;

            // Bounded by both counts, so a list and box of different lengths update only their
            // common leading entries.
            for (int i = 0; i < values.Count && i < clbValues.Items.Count; i++)
            {
                values[i] = new Tuple<string, bool>(values[i].Item1, clbValues.GetItemChecked(i));
            }
        }

        private void rbField_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio raises this when it is cleared too; only the one being checked switches
            // the list.
            if (!((RadioButton)sender).Checked || SelectedField == shownField)
                return;

            // Old ticks are saved before the new list replaces them; switching from Class to
            // Department writes the ticks into FullTimeEmployeeClasses, then loads
            // FullTimeEmployeeDepartments.
            SaveShownField();
            ShowField(SelectedField);
        }
    }
}
