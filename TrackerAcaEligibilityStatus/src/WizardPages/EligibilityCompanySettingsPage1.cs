/*
 * A wizard page that edits two company settings kept in the shared CompanySettingsWizState: the
 * break-in-service rule (none, 13-week or 26-week) and an optional field in which to store the
 * full-time determination. On entry, WizSetupPage fills the field list and sets the controls from
 * the state. On leaving in either direction, SaveStateSettings writes the controls back.
 * CheckedChanged handlers enable the dependent controls, and the two link labels open modal
 * information boxes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using Syvetix.AffordableCareAct;
using static Syvetix.AffordableCareAct.AcaEngine;
using Syvetix.PayrollInspector;
using static IDpiDataSource.DpiEnums;
using IDpiDataSource.Models;
using Syvetix.PayrollInspector.AcaTrackerData;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages
{
    public partial class EligibilityCompanySettingsPage1 : WizardPage
    {
        /// <summary>
        /// The "as" cast yields null when State is some other WizardState type, and every member
        /// below then throws on dereference, so the page only works inside a wizard built on
        /// CompanySettingsWizState.
        /// </summary>
        private CompanySettingsWizState wizState => State as CompanySettingsWizState;
        private AcaTrackerData.UserDefinedFields UserDefinedFieldsOptions = new AcaTrackerData.UserDefinedFields();

        public EligibilityCompanySettingsPage1()
        {
            InitializeComponent();
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            WizTitle = wizState.CompanySettings.CompanyName;
            SelectDefaults();
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            SaveStateSettings();
            return true;
        }

        private void SaveStateSettings()
        {
            // The checkbox gates both radio buttons: unchecked gives None even if a radio button
            // is still checked, and checked with neither radio selected also falls through to
            // None.
            wizState.CompanySettings.BreakInServiceRule =
                (chkbxBreakInService.Checked && rb13Week.Checked) ? BreakInServiceRule._13week :
                (chkbxBreakInService.Checked && rb26Week.Checked) ? BreakInServiceRule._26week :
                BreakInServiceRule.None;

            // An unchecked box stores null rather than a field name; a checked box with no
            // selection also gives null through the ?. operator.
            wizState.CompanySettings.StoreFullTimeDetLocation = chkbxFullTimeDet.Checked ? 
                cbFullTimeDeterminationField.SelectedItem?.ToString() : null;
        }

        private void SelectDefaults()
        {
            // The list must be bound before the selection below is set, or there would be no item
            // to match.
            FillDatabaseSaveToLocations();

            // Assigning Checked raises chkbxBreakInService_CheckedChanged only when the value
            // changes, which is what enables the radio buttons and their labels.
            chkbxBreakInService.Checked = wizState.CompanySettings.BreakInServiceRule != BreakInServiceRule.None;
            rb13Week.Checked = wizState.CompanySettings.BreakInServiceRule == BreakInServiceRule._13week;
            rb26Week.Checked = wizState.CompanySettings.BreakInServiceRule == BreakInServiceRule._26week;
            
            // "Do not store" counts the same as empty, so the checkbox stays clear for either.
            chkbxFullTimeDet.Checked = !string.IsNullOrEmpty(wizState.CompanySettings.StoreFullTimeDetLocation) &&
                wizState.CompanySettings.StoreFullTimeDetLocation != "Do not store";
            cbFullTimeDeterminationField.SelectedItem = wizState.CompanySettings.StoreFullTimeDetLocation;
        }

        private void FillDatabaseSaveToLocations()
        {
            // "Do not store" is filtered out because an unchecked checkbox already stands for that
            // choice, so the list holds only real field names.
            cbFullTimeDeterminationField.DataSource = UserDefinedFieldsOptions.getUserSafeDataSource().Where(x => x != "Do not store").ToList();

            if (!string.IsNullOrEmpty(wizState.CompanySettings.StoreFullTimeDetLocation) && 
                wizState.CompanySettings.StoreFullTimeDetLocation != "Do not store")
            {
                cbFullTimeDeterminationField.SelectedItem = wizState.CompanySettings.StoreFullTimeDetLocation;
            }
        }

        private void chkbxBreakInService_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox cb)
            {
                // When disabled, the radio buttons keep their Checked values, and
                // SaveStateSettings ignores them through its checkbox test.
                rb13Week.Enabled = rb26Week.Enabled = lblIAmAnEducational.Enabled = lblIWouldLikeToFollow.Enabled = cb.Checked;
            }
        }

        private void rbBreakInServiceWeeks_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton rbChecked)
            {
                // Both radio buttons share this handler; unchecking the other one raises this
                // handler again for it, and that call does nothing because its Checked is false.
                RadioButton other = (rbChecked == rb26Week) ? rb13Week : rb26Week;

                if (rbChecked.Checked)
                {
                    other.Checked = false;
                }
            }
        }

        private void chkbxFullTimeDet_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox cb)
            {
                lblPleaseSelectAField.Enabled = cbFullTimeDeterminationField.Enabled = cb.Checked;
                if (cb.Checked && cbFullTimeDeterminationField.SelectedItem == null)
                {
                    // This picks the first entry, so a checked box never saves null; it relies on
                    // the list holding at least one item.
                    cbFullTimeDeterminationField.SelectedIndex = 0;
                }
            }
        }

        private void llblBreakInService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var t = new AcaInformationBox(AcaInformationText.BreakInServiceRehireRules.Item1,
                                          AcaInformationText.BreakInServiceRehireRules.Item2);
            t.ShowDialog();
        }

        private void llblFullTimeDet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var t = new AcaInformationBox(AcaInformationText.ACAFullTimeDeterminationInfo.Item1,
                                          AcaInformationText.ACAFullTimeDeterminationInfo.Item2);
            t.ShowDialog();
        }
    }
}
