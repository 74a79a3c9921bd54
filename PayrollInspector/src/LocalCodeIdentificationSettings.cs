/*
 * Hosts the local-tax and other-tax mapping controls on two tabs, links each to the other, and
 * shows a red count of unidentified local codes assigned to employees. When the local control
 * finishes filling, the count goes to the parent MainForm and to the label on the UI thread.
 * Changing tabs refreshes the tab being shown from the other tab's state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector
{
    public partial class LocalCodeIdentificationSettings : UserControl
    {

        public LocalCodeIdentificationSettings()
        {
            InitializeComponent();
            // In the designer, the wiring below is skipped.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            try
            {
                if (mapCodes1 != null && specialCodesMapping1 != null)
                {
                    mapCodes1.FillCompletedEvent += mapCodes1_FillCompleted;
                    // Each control gets a reference to the other; if either is null, no wiring or
                    // fill event is hooked up.
                    specialCodesMapping1.Init(mapCodes1);
                    mapCodes1.Init(specialCodesMapping1);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the control is still created, but
                // without the wiring.
                TheirCompanyLogger.For().LogFullEvent(null, "Setting.LocalCodeIdentificationSettings", null, null, EventInitiators.Developer,
                            "Error initializing control", null, EventReportVisibility.Moderate, null, ex);
            }
            
        }

        public int NumberOfUnidentifiedLocalsInUse
        {
            get
            {
                // Returns 0 when the mapping control is absent.
                if (mapCodes1 == null) return 0;

                return mapCodes1.NumberOfUnidentifiedLocalsInUse;
            }
        }
        

        private void mapCodes1_Load(object sender, EventArgs e)
        {
            e.ToString();
        }

        /// <summary>
        /// Parent must be a MainForm, or the cast throws. For 1 the text reads "1 local tax code is
        /// assigned to employees and is not properly identified."; for 3 it reads "codes are … are
        /// not"; 0 clears the text.
        /// </summary>
        private void SetUnidentifiedLocalsInUseAlert(int numberInUse)
        {
            ((MainForm)Parent).SetUnidentifiedLocalsAlert(numberInUse);
            if (numberInUse > 0)
            {
                lblUnidentifiedInUseAlert.Text = string.Format("{0} local tax code{1} assigned to employees and {2} not properly identified.", numberInUse,
                    (numberInUse == 1 ? " is" : "s are"), (numberInUse == 1 ? "is" : "are"));
            }
            else
            {
                lblUnidentifiedInUseAlert.Text = "";
            }

            // Processes pending window messages so the new label text can paint right away.
            Application.DoEvents();
        }

        private void mapCodes1_FillCompleted(object sender, EventArgs e)
        {
            // The fill event may be raised off the UI thread; Invoke runs the update on the
            // control's thread and waits for it to finish.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker) (() => SetUnidentifiedLocalsInUseAlert(mapCodes1.NumberOfUnidentifiedLocalsInUse)));
            }
            else
            {
                SetUnidentifiedLocalsInUseAlert(mapCodes1.NumberOfUnidentifiedLocalsInUse);
            }
        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to SelectedIndexChanged; the tab being opened is refreshed from the other tab's
        /// current mappings.
        /// </summary>
        private void tcDifferentTaxTypes_TabIndexChanged(object sender, EventArgs e)
        {
            if (tcDifferentTaxTypes.SelectedTab == tpLocalTaxes)
            {
                mapCodes1.ResetAvailableTaxCodesBasedOnSpecials();
            }
            else
            {
                specialCodesMapping1.ResetUnmappedToNotMapped();
            }
        }
        

   
    }
}
