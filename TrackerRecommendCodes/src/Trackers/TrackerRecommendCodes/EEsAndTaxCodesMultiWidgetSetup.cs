/*
 * Loads the tax-code recommendation settings into this panel's controls and writes the user's
 * later changes back. After building the control with the four-argument constructor, call
 * BindUISettingControlsToDataSource. It raises isInitializingUI while it assigns control values,
 * because those assignments fire the change handlers synchronously, and the handlers use the flag
 * to tell loading apart from a user edit. Tax checkboxes write to settingsHash. The LST choice and
 * the PSD field also clear the tracker's checksums and mark it waiting to enable. Reciprocity rows
 * come from the geocode web service.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector;
using Syvetix.GSUtils;
using GSClientSecurityCommon.GeocodeSecureService;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
    public partial class EEsAndTaxCodesMultiWidgetSetup : UserControl
    {
        private String connectionString;
        private String GeocoderKey;
        private LocalDBSettingsStore settingsHash;
        private Trackers.Tracker myTracker;
        /// <summary>
        /// True only inside the try block of BindUISettingControlsToDataSource; the finally resets
        /// it even when loading throws, so later user edits are not mistaken for loading.
        /// </summary>
        private bool isInitializingUI = false;

        public EEsAndTaxCodesMultiWidgetSetup()
        {
            InitializeComponent();

            fpReciprocitySettings.HorizontalScroll.Enabled = false;  // remove horizontal scroll bar
            fpReciprocitySettings.VerticalScroll.Enabled = true;   // enable the vertical scroll bar
            fpReciprocitySettings.VerticalScroll.Visible = true;   // make the vertical scroll bar visible
        }
        
        /// <summary>
        /// this() runs InitializeComponent and the scroll-bar setup first; the parameterless
        /// constructor leaves the connection string, key, settings store and tracker unset, and
        /// binding and the handlers all read them.
        /// </summary>
        public EEsAndTaxCodesMultiWidgetSetup(String connectionString, String GeocoderKey, LocalDBSettingsStore settingsHash, Trackers.Tracker myTracker)
            : this ()
        {
            this.connectionString = connectionString;
            this.GeocoderKey = GeocoderKey;
            this.settingsHash = settingsHash;
            this.myTracker = myTracker;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        public void BindUISettingControlsToDataSource()
        {
            isInitializingUI = true;
            try
            {
                using (SqlConnection sqlConn = new SqlConnection(connectionString))
                {
                    sqlConn.Open();
                    if (sqlConn.State == ConnectionState.Closed)
                    {
                        sqlConn.Open();
                    }


                    // EE PSD Field
                    String psdLocation = Act32Utils.GetValueFromAct32Hash("EEPSDField", sqlConn);
                    cbEEPSDField.DisplayMember = "FriendlyName";
                    cbEEPSDField.ValueMember = "DBTableAndFieldName";
                    // DataSource is assigned after DisplayMember and ValueMember. Assigning it can
                    // select the first option and fire cbEEPSDField_SelectedIndexChanged, which in
                    // load mode stores that option's value; with no saved psdLocation, that stored
                    // value stays.
                    cbEEPSDField.DataSource = Act32Utils.EEPSDFieldOptions;
                    if (!String.IsNullOrEmpty(psdLocation))
                    {
                        cbEEPSDField.SelectedValue = psdLocation;
                        // SelectedValue is null when no option's DBTableAndFieldName equals the
                        // saved value. The fallback then compares friendly names after uppercasing
                        // and removing "ADDRESS" and spaces, so "Home Address 2" and "home2" both
                        // become "HOME2". The first match wins; with no match, the selection stays
                        // empty.
                        if (cbEEPSDField.SelectedValue == null) // This means custom element changed its name
                        {
                            foreach (Act32Utils.EEPSDFieldOption TempItem in cbEEPSDField.Items)
                            {
                                if (TempItem.FriendlyName.ToUpper().Replace("ADDRESS", "").Replace(" ", "") == psdLocation.ToUpper().Replace("ADDRESS", "").Replace(" ", ""))
                                {
                                    cbEEPSDField.SelectedValue = TempItem.DBTableAndFieldName;
                                    break;
                                }
                            }
                        }
                    }


                    // LSTs
                    if (settingsHash["TaxCodeRecommendSkipLSTs"] == "True")
                    {
                        rbSkipLSTSuggestions.Checked = true;
                    }
                    else
                    {
                        rbYesLSTSuggestions.Checked = true;
                    }

                    // Taxes
                    TieCheckboxToSetting("AlertSUTATax", cbSUTA, cbTaxOptions_CheckedChanged);
                    TieCheckboxToSetting("AlertStateTax", cbStateTax, cbTaxOptions_CheckedChanged);
                    TieCheckboxToSetting("AlertLocalTax", cbLocal, cbTaxOptions_CheckedChanged);
                    TieCheckboxToSetting("AlertOtherTax", cbOtherTax, cbTaxOptions_CheckedChanged);

                    // Reciprocity
                    LoadReciprocity();
                }
            }
            finally
            {
                isInitializingUI = false;
            }
        }

        private void TieCheckboxToSetting(String settingKey, CheckBox theCheckBox, EventHandler e = null)
        {
            bool tempBool;
            // Boolean.TryParse ignores case, so it reads back the "True"/"False" text that
            // cbTaxOptions_CheckedChanged stores.
            if (settingsHash.ContainsKey(settingKey) && Boolean.TryParse(settingsHash[settingKey], out tempBool))
            {
                if (e != null)
                {
                    theCheckBox.CheckedChanged -= e;
                }
                theCheckBox.Checked = tempBool;
                if (e != null)
                {
                    theCheckBox.CheckedChanged += e;
                }
            }
        }

        void LoadReciprocity()
        {
            ReciprocityTableFriendly[] data;

            try
            {
                // A failure is logged and rethrown before Controls.Clear, so the rows already in
                // the panel stay as they were.
                data = ((GeocodeServiceSoapClient)Utils.GeoWs).GetReciprocityTable(GeocoderKey); 
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.RecommendedCodes.Settings", this.myTracker.ID, null, EventInitiators.SyvetixCode, "Tracker Settings loaded from geoWS", "issue getting the reciprocity table from the geocode webservice", EventReportVisibility.SyvetixCoder, null, ex);
                throw ex;
            }

            fpReciprocitySettings.Controls.Clear();
            int i = 0;
            foreach (var d in data)
            {
                ReciprocityLine temp = new ReciprocityLine(d, connectionString, myTracker);
                // Rows alternate by index: 0, 2, 4 get the light green and 1, 3, 5 get white. Each
                // row is 21 pixels narrower than the panel, whose horizontal scrolling the
                // constructor disables.
                if (i % 2 == 1)
                {
                    temp.BackColor = Color.White;
                }
                else
                {
                    temp.BackColor = Color.FromArgb(231, 239, 231);
                }
                temp.Width = fpReciprocitySettings.Width - 21;
                fpReciprocitySettings.Controls.Add(temp);
                i++;
            }
        }

        private void ckSkipLSTs_CheckedChanged(object sender, EventArgs e)
        {
            // While loading, this only logs. After loading, it stores the Skip state as
            // "True"/"False", clears the checksums for this tracker and marks the tracker waiting
            // to enable. Because only the Skip button is wired, each switch between the two
            // options triggers this once.
            if (isInitializingUI)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Setup", this.myTracker.ID, null, EventInitiators.SyvetixCode, "Tracker Settings Loaded From DB", "Skip Suggesting LSTs is now " + rbSkipLSTSuggestions.Checked.ToString(), EventReportVisibility.SyvetixCoder);
            }
            else
            {
                settingsHash["TaxCodeRecommendSkipLSTs"] = rbSkipLSTSuggestions.Checked.ToString();
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Setup", this.myTracker.ID, null, EventInitiators.SyvetixCode, "Tracker Settings Changed", "Skip Suggesting LSTs is now " + rbSkipLSTSuggestions.Checked.ToString(), EventReportVisibility.SyvetixCoder);

                Utils.ClearGSDPIChecksums(connectionString, this.myTracker.ID, true, true);
                this.myTracker.MarkTrackerAsWaitingToEnable();
            }
        }

        private void rbCheckActiveOnly_CheckedChanged(object sender, EventArgs e)
        {
        }
        
        private void rbCheckSpecificDepartment_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbEEPSDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            String newValue = (String)cbEEPSDField.SelectedValue;

            // Opens its connection from TrackerVariables.sqlConnectionString, not from this
            // control's connectionString, which is used only for the checksum clear below.
            using (SqlConnection sqlConn = new SqlConnection(TrackerVariables.sqlConnectionString))
            {
                sqlConn.Open();

                // Both branches store the value, so loading also stores whatever the combo shows
                // at that moment. Only a user change clears checksums and marks the tracker, and
                // it does both before saving.
                if (isInitializingUI)
                {
                    TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Setup", this.myTracker.ID, null, EventInitiators.SyvetixCode, "Tracker Settings Loaded From DB", "EEPSD field is " + newValue, EventReportVisibility.SyvetixCoder);
                    Act32Utils.SetValueForAct32Hash("EEPSDField", newValue, sqlConn);
                }
                else
                {
                    Utils.ClearGSDPIChecksums(connectionString, this.myTracker.ID, true, true);
                    this.myTracker.MarkTrackerAsWaitingToEnable();
                    Act32Utils.SetValueForAct32Hash("EEPSDField", newValue, sqlConn);
                    TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Setup", this.myTracker.ID, null, EventInitiators.SyvetixCode, "Tracker Settings Changed", "EEPSD field is now " + newValue, EventReportVisibility.SyvetixCoder);
                }
            }
        }

        private void cbTaxOptions_CheckedChanged(object sender, EventArgs e)
        {
            // Dispatches on the control's Name, so a renamed box falls through the switch and
            // saves nothing. Unlike the other handlers, this one writes even during loading, which
            // is why TieCheckboxToSetting detaches it.
            CheckBox theCheckBox = sender as CheckBox;
            switch (theCheckBox.Name)
            {
                case "cbStateTax":
                    settingsHash["AlertStateTax"] = theCheckBox.Checked.ToString();
                    break;
                case "cbSUTA":
                    settingsHash["AlertSUTATax"] = theCheckBox.Checked.ToString();
                    break;
                case "cbLocal":
                    settingsHash["AlertLocalTax"] = theCheckBox.Checked.ToString();
                    break;
                case "cbOtherTax":
                    settingsHash["AlertOtherTax"] = theCheckBox.Checked.ToString();
                    break;
            }
        }

        private void llblEmployeeAddressOverride_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            

            // Shows the form without blocking and then calls Init on it; this handler returns
            // without waiting for the form to close.
            var empGeocodeOver = new EmployeeGeocodeAddressOverride(connectionString);
            empGeocodeOver.Show();
            empGeocodeOver.Init();

        }
    }
}
