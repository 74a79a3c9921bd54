/*
 * Shows one employee's address inspection result. It displays the employee name and ID, a sentence
 * describing the validation outcome, one row per correction suggestion, the original address, and
 * radio buttons for remind later, ignore or update. The buttons write the user's choice straight
 * back into the shared AddressAndValidation object through HandleRadioButtonClick, which sets the
 * ignore flag on the original address and the address to apply. The constructor stores av before
 * any button is checked, because each check raises CheckedChanged into that handler. On Load the
 * control sets its height to fit the rows it added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Utilities;
using System.Data.SqlClient;
using static Syvetix.PayrollInspector.Utils;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    public partial class AddressAndSuggestionsControl : UserControl
    {

        public AddressAndSuggestionsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the inspection result this control displays and edits. Only the parameterized
        /// constructor sets it, and every handler below reads it.
        /// </summary>
        AddressAndValidation av;
        string sqlConnectionString;

        public AddressAndSuggestionsControl(AddressAndValidation av, Color desiredBackgroundColor, string sqlConnectionString)
            : this()
        {
            this.av = av;
            this.sqlConnectionString = sqlConnectionString;

            
            this.labTitle.Text = av.EmployeeName;
            this.lblEmployeeID.Text = av.EmployeeNativeID;

            // The single-address button is hidden for every result.
            this.bUpdateThis.Visible = false;

            //if the address was confirmed correct, then don't give the 'update' options
            if (av.ValidationResult == ValidationResults.Identical)
            {
                this.rbIgnore.Visible = rbRemindMeLater.Visible = rbUpdateGP.Visible = false;
            }

            // Checking a button here raises CheckedChanged, so HandleRadioButtonClick rewrites av
            // at once. For example, choosing Update replaces UpdateDynamicsWithThisAddress with
            // the first suggestion, or with null when there are none.
            SelectTheCorrectRadioButton();

            this.BackColor = desiredBackgroundColor;

            switch (av.ValidationResult)
            {
                case ValidationResults.Identical:
                    this.lblSuggestionDesc.Text = "This address was confirmed correct.";
                    break;
                case ValidationResults.Foreign:
                    this.lblSuggestionDesc.Text = "This address was found to be a foreign address.";
                    break;
                    //bad because it couldn't correct and AND there is no sugg to look for
                case ValidationResults.Invalid:
                    this.lblSuggestionDesc.Text = "This address was found to be invalid and there are no suggestions.";
                    break;
                case ValidationResults.MajorAddressCorrection:
                    this.lblSuggestionDesc.Text = "A major address correction was found for this address.";
                    break;
                case ValidationResults.MinorAddressCorrection:
                    this.lblSuggestionDesc.Text = "A minor address correction was found for this address.";
                    break;
                case ValidationResults.MovedUpdate:
                    this.lblSuggestionDesc.Text = "A move update was found for this address.";
                    break;
                case ValidationResults.NotInspected:
                    this.lblSuggestionDesc.Text = "The Payroll Inspector was unable to inspect this address.";
                    break;
                case ValidationResults.SuggestionNotSure:
                    this.lblSuggestionDesc.Text = "A suggestion was found for this address however the correctness of the suggestion is uncertain.";
                    break;
                case ValidationResults.ValidButNoSuggestions:
                    this.lblSuggestionDesc.Text = "There are no suggestions for this address.";
                    break;
                case ValidationResults.Error:
                    this.lblSuggestionDesc.Text = "An error occurred while inspecting this address.";
                    break;
                default:
                    this.lblSuggestionDesc.Text = "";
                    break;
            }

            // Suggestion rows are offered as selectable only while the user has not already
            // corrected the address and the result is not Identical.
            bool addSuggestions = !av.UserHasCorrected && !(av.ValidationResult == ValidationResults.Identical);

            //display the suggestions, if any
            foreach (Address a in av.AddressCorrectionSuggestions)
            {
                //If the user has corrected, we will show the original address that the user selected and nothing else
                if(!av.UserHasCorrected || a == av.UpdateDynamicsWithThisAddress)
                {
                    // After a user correction, only the suggestion equal to
                    // UpdateDynamicsWithThisAddress is shown. The == is Address's field
                    // comparison, so a separate object with the same address text also matches.
                    AddressControl ac = new AddressControl("Update:", a, addSuggestions, desiredBackgroundColor, this, av.OriginalAddress);
                    ac.Dock = DockStyle.Top;
                    
                    this.panPlaceForAddresses.Controls.Add(ac);
                }
            }
                        
            //Show the original address
            AddressControl origAddress = new AddressControl("Original:", av.OriginalAddress, false, desiredBackgroundColor, this, null);
            origAddress.Dock = DockStyle.Top;
            // Added last, so under top docking it takes the topmost slot, above the suggestion
            // rows.
            this.panPlaceForAddresses.Controls.Add(origAddress);

            // Runs after SelectTheCorrectRadioButton, so this can still check the Ignore button,
            // and it raises CheckedChanged again.
            if (av.ReasonForAddressChecksumChange == ReasonsToUpdateChecksums.UserSuppressed)
                this.rbIgnore.Checked = true;
            
        }

        /// <summary>
        /// Picks one button by precedence: the ignore flag on the original address first, then an
        /// address already chosen for update, otherwise remind later. The buttons share panel2, so
        /// checking one clears the others.
        /// </summary>
        private void SelectTheCorrectRadioButton()
        {
            if (av.OriginalAddress.UserWantsToIgnoreTheseAddressProblems)
            {
                rbIgnore.Checked = true;
            }
            else 
            {
                if (av.UpdateDynamicsWithThisAddress != null)
                {
                    rbUpdateGP.Checked = true;
                }
                else
                {
                    rbRemindMeLater.Checked = true;
                }
            }
        }

        /// <summary>
        /// Adds the title height, each child of the address panel plus one pixel, and 30 more. For
        /// example, a 36-pixel title, two 50-pixel rows and the 47-pixel radio panel give 36 + 51 +
        /// 51 + 48 + 30 = 216.
        /// </summary>
        private void AddressAndSuggestionsControl_Load(object sender, EventArgs e)
        {
            //computer total height
            int computedTotalHeight = this.labTitle.Height;

            foreach (Control c in this.panPlaceForAddresses.Controls)
            {
                computedTotalHeight += 1;
                computedTotalHeight += c.Height;
            }

            computedTotalHeight += 30;
        
            //set it
            this.Height = computedTotalHeight;
        }

        /// <summary>
        /// Logs the choice, then applies av's resolution over a connection that the using block
        /// closes. It then removes this control from its parent.
        /// </summary>
        private void bUpdateThis_Click(object sender, EventArgs e)
        {
            TheirCompanyLogger.For(null).LogFullEvent(av.EmployeeNativeID, "Traker.ResolutionWizard", "EEAddressTracker", null, EventInitiators.User, "User selected to apply single address correction", av.ToString(), EventReportVisibility.Internal, null, null);
            using (SqlConnection conn = new SqlConnection(sqlConnectionString))
            {
                conn.Open();
                av.ActuallyPerformAddressResolution(conn);
                this.Parent.Controls.Remove(this);
            }
        }

        /// <summary>
        /// Runs on every CheckedChanged, for the button being unchecked as well as the one being
        /// checked. It recomputes both values from the current button states, not from the sender.
        /// Only the first suggestion is ever chosen for update.
        /// </summary>
        public void HandleRadioButtonClick(object sender, EventArgs e)
        {
            av.OriginalAddress.UserWantsToIgnoreTheseAddressProblems = rbIgnore.Checked;
            av.UpdateDynamicsWithThisAddress = (rbUpdateGP.Checked && av.AddressCorrectionSuggestions.Count > 0) ? av.AddressCorrectionSuggestions[0] : null;
        }
    }
}
