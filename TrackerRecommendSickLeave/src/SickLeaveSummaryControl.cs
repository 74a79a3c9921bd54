/*
 * Summarizes sick-leave rule results for one state: a title-cased state name, then one summary row
 * per rule showing its count of positive, not-ignored results. The counts are totalled, and the
 * control hides itself when that total is below one. A click on a row stores the row's rule name
 * in RuleInfoToDisplay before DisplaySickLeaveRuleDetailsEvent is raised, so subscribers read the
 * property from the sender. The control's height follows the flow panel's height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.Engines.SickLeaveRulesEngine;
using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    public class SickLeaveSummaryControl : UserControl
    {
        public delegate void DisplaySickLeaveRuleDetails(object sender, EventArgs args);
        public event DisplaySickLeaveRuleDetails DisplaySickLeaveRuleDetailsEvent;

        private IContainer components;
        private Label lblRuleState;
        private FlowLayoutPanel flowStateRuleSummaryHolder;

        #region Properties

        /// <summary>
        /// Sum of the positive counts over all rules, computed once in the constructor; it stays
        /// zero with the parameterless constructor.
        /// </summary>
        public int TotalSuggestions { get; set; }

        public string RuleInfoToDisplay { get; set; }

        #endregion

        #region Constructors

        public SickLeaveSummaryControl()
        {
            InitializeComponent();            
        }

        public SickLeaveSummaryControl(string state, 
            Dictionary<string, List<EmployeeSickLeaveRuleResult>> employeeRuleResults)
        {
            InitializeComponent();
            
            // Each space-separated word is recased, so "NEW YORK" becomes "New York"; empty pieces
            // left by repeated spaces are skipped.
            var stateDescription = Conversions.GetStateNameFromAbbreviation(state).Trim();
            // If recasing throws, for example because Substring fails on an empty name, the error
            // is logged and the trimmed name is shown as it was.
            try
            {
                if (stateDescription.Contains(' '))
                {
                    var splitStateDescription = stateDescription.Split(' ');
                    var newStateDescription = string.Empty;
                    foreach (var s in splitStateDescription)
                    {
                        if (string.IsNullOrEmpty(s))
                            continue;                        
                        newStateDescription += s.Substring(0, 1).ToUpper() + s.Substring(1).ToLower() + " ";
                    }
                    stateDescription = newStateDescription.Trim();
                }
                else
                {
                    stateDescription = stateDescription.Substring(0, 1).ToUpper() +
                                       stateDescription.Substring(1).ToLower();
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToLog("Error converting state abbreviation to full state.", exception);  
            }
            
            lblRuleState.Text = stateDescription;
            TotalSuggestions = 0;    
            foreach (var rule in employeeRuleResults.Keys)
            {
                var positiveRuleResults = 0;
                foreach (var ausr in employeeRuleResults[rule])
                {
                    // Across every employee, counts only results for this key's rule that are
                    // positive and not ignored.
                    positiveRuleResults += ausr.SickLeaveRuleResults.Count(r => r.RuleName == rule && r.EligibilityStatus == SickLeaveRuleEligibilityStatus.PositiveResult && !r.Ignore);
                }
                TotalSuggestions += positiveRuleResults;
                var srsr = new StateRuleSummaryRow(rule, positiveRuleResults);
                srsr.Width = flowStateRuleSummaryHolder.Width - 10;
                srsr.SickLeaveRuleViewClickedEvent += HandleViewIssuesEvent;
                flowStateRuleSummaryHolder.Controls.Add(srsr);
            }
            
            // A state with no countable results is hidden, even though its rows were still
            // created.
            if (TotalSuggestions < 1)
            {
                Visible = false;
            }
        }

        private void HandleViewIssuesEvent(object sender, EventArgs args)
        {
            RuleInfoToDisplay = ((StateRuleSummaryRow) sender).RuleName;
            if (DisplaySickLeaveRuleDetailsEvent != null)
            {
                // Args are null; the sender is this control, whose RuleInfoToDisplay names the
                // clicked rule.
                DisplaySickLeaveRuleDetailsEvent(this, null);
            }
        }

        #endregion

        #region Event Handlers

        private void flowStateRuleSummaryHolder_Resize(object sender, EventArgs e)
        {
            // The 38 pixels cover the panel's 25-pixel top offset plus 13 below it; the width is
            // kept.
            Size = new Size(Size.Width, flowStateRuleSummaryHolder.Size.Height + 38);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblRuleState = new Label();
            flowStateRuleSummaryHolder = new FlowLayoutPanel();
            SuspendLayout();
            // 
            // lblRuleState
            // 
            lblRuleState.AutoSize = true;
            lblRuleState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRuleState.Location = new Point(13, 9);
            lblRuleState.Name = "lblRuleState";
            lblRuleState.Size = new Size(60, 13);
            lblRuleState.TabIndex = 0;
            lblRuleState.Text = "California";
            // 
            // flowStateRuleSummaryHolder
            // 
            flowStateRuleSummaryHolder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowStateRuleSummaryHolder.AutoSize = true;
            flowStateRuleSummaryHolder.Location = new Point(16, 25);
            flowStateRuleSummaryHolder.Name = "flowStateRuleSummaryHolder";
            flowStateRuleSummaryHolder.Size = new Size(761, 62);
            flowStateRuleSummaryHolder.TabIndex = 1;
            flowStateRuleSummaryHolder.Resize += flowStateRuleSummaryHolder_Resize;
            // 
            // SickLeaveSummaryControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(flowStateRuleSummaryHolder);
            Controls.Add(lblRuleState);
            Name = "SickLeaveSummaryControl";
            Size = new Size(780, 100);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
