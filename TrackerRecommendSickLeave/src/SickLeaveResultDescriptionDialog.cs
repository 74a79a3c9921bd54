/*
 * Fixed-size dialog, centred on its parent, that shows a caller-supplied window title, a bold
 * employee name and a rule description.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    public class SickLeaveResultDescriptionDialog : Form
    {
        private IContainer components;
        private Label lblEmployeeName;
        private Label lblRuleDescription;

        #region Constructors

        public SickLeaveResultDescriptionDialog(string title, string employeeName, string ruleDescription)
        {
            // Runs first because it creates the labels and gives them placeholder text, which the
            // next three assignments replace.
            InitializeComponent();           
            Text = title;
            lblEmployeeName.Text = employeeName;
            lblRuleDescription.Text = ruleDescription;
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

        /// <summary>
        /// The description label is not AutoSize, so long text wraps inside its fixed 419x142 area.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SickLeaveResultDescriptionDialog));
            lblEmployeeName = new Label();
            lblRuleDescription = new Label();
            SuspendLayout();
            // 
            // lblEmployeeName
            // 
            lblEmployeeName.AutoSize = true;
            lblEmployeeName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblEmployeeName.Location = new Point(26, 37);
            lblEmployeeName.Name = "lblEmployeeName";
            lblEmployeeName.Size = new Size(51, 16);
            lblEmployeeName.TabIndex = 0;
            lblEmployeeName.Text = "label1";
            // 
            // lblRuleDescription
            // 
            lblRuleDescription.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRuleDescription.Location = new Point(26, 89);
            lblRuleDescription.Name = "lblRuleDescription";
            lblRuleDescription.Size = new Size(419, 142);
            lblRuleDescription.TabIndex = 1;
            lblRuleDescription.Text = "label1";
            // 
            // SickLeaveResultDescriptionDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(480, 275);
            Controls.Add(lblRuleDescription);
            Controls.Add(lblEmployeeName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SickLeaveResultDescription";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SickLeaveResultDescription";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
