/*
 * Shows one rule as a row with its name, an issue count and a link, and raises
 * SickLeaveRuleViewClickedEvent when the link is clicked. Text is set only by the two-argument
 * constructor.
 */
using System;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    public partial class StateRuleSummaryRow : UserControl
    {
        #region properties
        private string _ruleName;
        public string RuleName
        {
            get { return this._ruleName; }
        }
        #endregion
        #region ctors
        /// <summary>
        /// With this constructor RuleName is null and the labels keep their designer sample text.
        /// </summary>
        public StateRuleSummaryRow()
        {
            InitializeComponent();
        }
        public StateRuleSummaryRow(string ruleName, int numIssues)
        {
            InitializeComponent();
            this._ruleName = ruleName;
            this.lblRuleName.Text = this._ruleName;
            // Singular only for exactly one: 0 gives "0 Issues Found", 1 gives "1 Issue Found", 5
            // gives "5 Issues Found".
            if (numIssues == 1)
            {
                this.lblIssueCount.Text = "1 Issue Found";
            }
            else
            {
                this.lblIssueCount.Text = numIssues.ToString() + " Issues Found";
            }
            if (numIssues == 0)
            {
                this.llViewIssues.Text = "View Results";
            }
            else
            {
                this.llViewIssues.Text = "View Issues";
            }
            // The link text length changes with numIssues, so the clickable area is reset to cover
            // the whole new text.
            this.llViewIssues.LinkArea = new LinkArea(0, this.llViewIssues.Text.Length);
        }
        #endregion
        #region events
        public event SickLeaveRuleView_Clicked SickLeaveRuleViewClickedEvent;
        public delegate void SickLeaveRuleView_Clicked(object sender, EventArgs args);
        private void llViewIssues_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.SickLeaveRuleViewClickedEvent != null)
            {
                // The event args are passed as null, so handlers must rely on the sender only.
                this.SickLeaveRuleViewClickedEvent(this, null);
            }
        }
        #endregion
    }
}
