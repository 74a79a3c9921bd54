using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using Syvetix.Engines.SickLeaveRulesEngine;
using System.Drawing;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    /// <summary>
    /// Summary form for viewing and editing a user's sick leave rule. 
    /// </summary>
    /// <remarks>
    /// Rules can be edited from this panel, and reminders to watch for rules end date passing or updated maximums are present in the form. 
    /// </remarks>
    public partial class RuleSummaryControl : UserControl
    {
        /// <summary>
        /// The full settings loaded into the engines object on Tracker Load.
        /// </summary>
        private SickLeaveRuleApplicationSettings settingsLoadedIn;

        /// <summary>
        /// Set while the constructor populates the control.     
        /// </summary>
        private bool initializing;

        /// <summary>
        /// SQL connection string stored locally, in the rare occasion it is needed when edit is clicked.
        /// </summary>
        private string connectionString;

        /// <summary>
        /// Public Getter & Setter for the time off codes that is found in the user's rule. 
        /// </summary>
        public List<TimeOffCode> infos { get; set; }

        /// <summary>
        /// Public Getter & Setter for the local codes being used in this rule. 
        /// </summary>
        public List<LocalCodeForCalculatingHoursWorked> LocalCodes { get; set; }

        /// <summary>
        /// Public Getter & Setter for the work locations being used in this rule. 
        /// </summary>
        public List<WorkLocationForCalculatingHoursWorked> WorkLocations { get; set; }

        /// <summary>
        /// Public getter so parent tracker control serving up this UserControl can determine if it will be expanded or not. 
        /// </summary>
        public bool HasIssue { get; private set; }

        /// <summary>
        /// Public Getter for the sick leave rules name. 
        /// </summary>
        public string RuleName
        {
            get { return groupRule.Text; }
        }

        /// For easy access across controls to quickly refresh after making changes in a different instance. 
        private SickLeaveTrackerSettings myParent
        {
            get
            {
                Control parent = Parent;
                // Walks up the parents until it reaches a SickLeaveTrackerSettings, so this only
                // works while the control is hosted somewhere beneath one; with no such ancestor,
                // parent becomes null and the loop throws.
                while (!(parent is SickLeaveTrackerSettings)) { parent = parent.Parent; }
                return parent as SickLeaveTrackerSettings;
            }
        }

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="settings">Sick Leave Rule Application Setting from data/engines</param>
        /// <param name="connectionString">Connection string, so if edit is clicked there is no need to open the connection before edit rule form is opened</param>
        /// <param name="backgroundColor">Alternating gray and white color being sent.</param>
        public RuleSummaryControl(SickLeaveRuleApplicationSettings settings, string connectionString, Color backgroundColor)
        {
            InitializeComponent();

            try
            {
                initializing = true;
                groupRule.Text = settings.Rule.RuleName;
                settingsLoadedIn = settings;
                this.connectionString = connectionString;
                BackColor = backgroundColor;

                string toolTipToDisplay = string.Empty;

                // Expired means the end date is strictly before today, so a rule ending today
                // still counts as active. This check comes first, so an expired rule shows only
                // the expiry message even when its maximums changed too.
                if (settings.Rule.EndEffectiveDate != null && settings.Rule.EndEffectiveDate < DateTime.Today)
                {
                    toolTipToDisplay = string.Format("{0} is no longer active as of {1:MM/dd/yyyy}. Please consider using a new rule.", settings.Rule.RuleName, settings.Rule.EndEffectiveDate);
                }
                else if ((settings.Rule.CalendarYearMaximum > settings.CalYearMaxAmount) ||
                   (settings.Rule.CarryOverMaximum > settings.CarryOverMaxAmount))
                {
                    // The rule's maximum is above the amount saved in these settings, e.g. rule
                    // CalendarYearMaximum 48 against CalYearMaxAmount 40 raises this warning.
                    toolTipToDisplay = settings.Rule.RuleName + " has updated maximum amounts. Please update this rule to ensure compliance.";
                }

                // An empty message means neither check fired, so HasIssue stays false and the
                // tooltip stays inactive.
                if (!string.IsNullOrWhiteSpace(toolTipToDisplay))
                {
                    HasIssue = true;
                    // The designer creates this tooltip inactive, so it only shows for rules with
                    // an issue.
                    endEffectiveDateToolTip.Active = true;

                    // A tooltip belongs to a single control, so it is set on every nested child so
                    // that hovering anywhere in the group shows it.
                    SetToolTipOnControlAndChildren(groupRule, toolTipToDisplay);

                    // Runs after the alternating background was applied, so the highlight replaces
                    // it.
                    BackColor = Color.FromArgb(255, 252, 248, 227);
                }
            }
            catch (Exception e)
            { throw new Exception("Error during RuleSummaryControl Constructor, see inner exception for details.", e); }
                     
            initializing = false;
        }

        /// <summary>
        /// This private method will set the desired text on the control passed in and set in on all children on said control going as deep as needed.
        /// </summary>
        /// <param name="control">The initial control you would like to set the tooltip on and all of its children</param>
        /// <param name="toolTip">Text you would like displayed in the tooltip</param>
        private void SetToolTipOnControlAndChildren(Control control, string toolTip)
        {
            endEffectiveDateToolTip.SetToolTip(control, toolTip);
            foreach (Control item in control.Controls)
            {
                SetToolTipOnControlAndChildren(item, toolTip);
            }
        }

        /// <summary>
        /// Strictly for viewing and editing a pre-existing rule. 
        /// Opens up the AddEditRuleForm
        /// </summary>
        private void lnkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The edit form gets an already open connection that is disposed as soon as the dialog
            // closes.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {

                connection.Open();

                AddEditRuleForm form = new AddEditRuleForm(settingsLoadedIn, connection);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Refresh only when the user saved; a cancelled edit leaves every control as
                    // it is.
                    myParent.RefreshSickLeaveControls();
                }
            }
        }

        /// <summary>
        /// Fill in the controls with all the values from the rule settings.
        /// </summary>
        private void RuleSummaryControl_Load(object sender, EventArgs e)
        {
            groupRule.Text = settingsLoadedIn.Rule.RuleName;
            lbTimeOffCodes.Items.AddRange(settingsLoadedIn.TimeOffCodesToIncludeInAccrualCalc.ToArray());
            lblUpdateCode.Text = settingsLoadedIn.SickLeaveCode.ToString();

            //Display Work Locations or Local codes depending on what is set on whichever was chosen.
            if (settingsLoadedIn.SickLeaveLocalCodes.Count > 0)
            {
                lblWorkLocationOrLocalCodeHeader.Text = "Local Codes associated to hours worked:";
                lbLocalCodesOrWorkLocations.Items.AddRange(settingsLoadedIn.SickLeaveLocalCodes.ToArray());
            }
                
            // When both lists have entries, work locations win because this block runs last. When
            // both are empty, the header keeps its designer text and the list stays empty. The lists
            // are filled item by item: Mono's ListBox throws on a DataSource while SelectionMode is None.
            if (settingsLoadedIn.SickLeaveWorkLocations.Count > 0)
            {
                lblWorkLocationOrLocalCodeHeader.Text = "Work Locations associated to hours worked:";
                lbLocalCodesOrWorkLocations.Items.Clear();
                lbLocalCodesOrWorkLocations.Items.AddRange(settingsLoadedIn.SickLeaveWorkLocations.ToArray());

            }

            // Gives "40 hour Calendar Year Maximum Enforced" when enforced, or "No Calendar Year
            // Maximum Enforced" otherwise.
            lblClaendarYearMax.Text = string.Format("{0} Calendar Year Maximum Enforced", settingsLoadedIn.EnforceCalendarYearMaximum ? settingsLoadedIn.CalYearMaxAmount + " hour" : "No");
            lblCaryoverMax.Text = string.Format("{0} Carry Over Maximum Enforced", settingsLoadedIn.EnforceCarryOverMaximum ? settingsLoadedIn.CarryOverMaxAmount + " hour" : "No");
            // A border is shown only above 7 items. The mouse handlers also read it to decide
            // whether a list should take focus.
            lbLocalCodesOrWorkLocations.BorderStyle = lbLocalCodesOrWorkLocations.Items.Count > 7 ? BorderStyle.FixedSingle : BorderStyle.None;
            lbTimeOffCodes.BorderStyle = lbTimeOffCodes.Items.Count > 7 ? BorderStyle.FixedSingle : BorderStyle.None;
        
        }

        /// <summary>
        /// Listboxes will only show borders when needed. If one is set to wrap on its self, this event
        /// is here so mouse over on listbox works to wrap the text within. 
        /// </summary>
        private void lbFocusEvent_MouseEnter(object sender, EventArgs e)
        {
            //Check needs to be inverted as normal listboxwith no borders will still allow mouse to scroll and view 
            ListBox box = (sender as ListBox);
            
            if (box.BorderStyle != BorderStyle.None)
            {
                // Focusing a bordered list makes the mouse wheel scroll the list instead of the
                // tracker.
                box.Focus();
            }
        }

        /// <summary>
        /// The above event made this needed as well, otherwise users cant mouse over scroll down a tracker to continue
        /// taking actions and the view would remain unmoved. 
        /// </summary>
        private void lbUnfocusEvent_MouseLeave(object sender, EventArgs e)
        {
            ListBox box = (sender as ListBox);

            if (box.BorderStyle != BorderStyle.None)
            {
                // Clearing the active control hands mouse wheel scrolling back to the surrounding
                // tracker.
                ActiveControl = null;
            }
        }
    }
}
