/*
 * A fixed-size dialog that explains aggregated groups, with a bold header, a description that
 * wraps and a Close button. The description text comes from the form's resources, and part of it
 * is a clickable link.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    public class AggregateGroupExplanationForm : Form
    {
        private IContainer components;
        private Button bClose;
        private Label lblHeader;
        private LinkLabel llDescription;
        public AggregateGroupExplanationForm()
        {
            InitializeComponent();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AggregateGroupExplanationForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking the linked text opens an external web page through the shell.
        /// </summary>
        private void llDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.law.cornell.edu/uscode/text/26/414");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// LinkArea(218, 27) makes the 27 characters starting at offset 218 of the resource text
        /// clickable, so these offsets must be changed whenever that text changes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AggregateGroupExplanationForm));
            this.lblHeader = new Label();
            this.bClose = new Button();
            this.llDescription = new LinkLabel();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new Point(20, 12);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(258, 20);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "What is an Aggregated Group?";
            // 
            // bClose
            // 
            this.bClose.Location = new Point(445, 206);
            this.bClose.Name = "bClose";
            this.bClose.Size = new Size(75, 23);
            this.bClose.TabIndex = 2;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new EventHandler(this.bClose_Click);
            // 
            // llDescription
            // 
            this.llDescription.AutoSize = true;
            this.llDescription.Font = new Font("Microsoft Sans Serif", 9.5F);
            this.llDescription.LinkArea = new LinkArea(218, 27);
            this.llDescription.Location = new Point(20, 40);
            this.llDescription.MaximumSize = new Size(500, 0);
            this.llDescription.Name = "llDescription";
            this.llDescription.Size = new Size(500, 163);
            this.llDescription.TabIndex = 3;
            this.llDescription.TabStop = true;
            this.llDescription.Text = resources.GetString("llDescription.Text");
            this.llDescription.UseCompatibleTextRendering = true;
            this.llDescription.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llDescription_LinkClicked);
            // 
            // AggregateGroupExplanationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(534, 235);
            this.Controls.Add(this.llDescription);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AggregateGroupExplanationForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "What is an Aggregated Group?";
            this.Load += new EventHandler(this.AggregateGroupExplanationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
