namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Syvetix.AffordableCareAct;
    using global::IDpiDataSource.Models;

    /// <summary>
    /// One row of the full-time status results: the employee's card (with the Remind / Ignore /
    /// Update choices when the status changed) and a link to the status explanation.
    /// </summary>
    public partial class EmployeeEligiblityStatusControl : UserControl
    {
        private readonly AcaFullTimeStatusResult employee;
        private readonly Syvetix.PayrollInspector.IDpiDataSource dataSource;

        public EmployeeEligiblityStatusControl()
        {
            InitializeComponent();
        }

        public EmployeeEligiblityStatusControl(AcaFullTimeStatusResult employee, Color rowColor, DynamicsAcaAggregateGroup aggGroup, Syvetix.PayrollInspector.IDpiDataSource dataSource) : this()
        {
            this.employee = employee;
            this.dataSource = dataSource;
            this.BackColor = rowColor;

            Control card = employee.StatusChanged
                ? (Control)new EligibilityStatusChangedControl(employee, rowColor, dataSource?.ConnectionPathString, true, aggGroup)
                : new EligibilityStatusUnchangedControl(employee, rowColor, aggGroup);

            // The card grows with its detail rows while it is built, so this row takes its final
            // height.
            this.Height = card.Height;
            card.Dock = DockStyle.Fill;
            this.Controls.Add(card);
            this.llblDetails.BringToFront();
        }

        private void llblDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var explanation = new EmployeeStatusExplanationForm(this.employee, this.dataSource))
            {
                explanation.ShowDialog(this);
            }
        }
    }
}
