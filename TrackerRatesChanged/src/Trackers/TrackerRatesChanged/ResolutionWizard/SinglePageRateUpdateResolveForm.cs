/*
 * Shows one CompareResults control filling a fixed 610 by 420 window, hands it the local tax
 * mappings and keeps the tracker passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Update;

namespace Syvetix.PayrollInspector.Trackers.TrackerRatesChanged.ResolutionWizard
{
    public class SinglePageRateUpdateResolveForm : Form
    {
        public RatesChangedTracker trackerRatesChanged;
        private IContainer components;
        private CompareResults compareResults1;

        public SinglePageRateUpdateResolveForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so compareResults1 already exists when
        /// the mappings are assigned to it.
        /// </summary>
        public SinglePageRateUpdateResolveForm(List<LocalTaxMapping> mappings, RatesChangedTracker t) : this()
		{
			if (compareResults1 != null)
			{
				compareResults1.mappings = mappings;
                trackerRatesChanged = t;
			}
                
		}

        private void compareResults1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base form
        /// clean up.
        /// </summary>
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
            this.compareResults1 = new CompareResults();
            this.SuspendLayout();
            // 
            // compareResults1
            // 
            this.compareResults1.Dock = DockStyle.Fill;
            this.compareResults1.Location = new Point(0, 0);
            this.compareResults1.Name = "compareResults1";
            this.compareResults1.Size = new Size(610, 420);
            this.compareResults1.TabIndex = 0;
            this.compareResults1.Load += new EventHandler(this.compareResults1_Load);
            // 
            // SinglePageRateUpdateResolveForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(610, 420);
            this.Controls.Add(this.compareResults1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SinglePageRateUpdateResolveForm";
            this.Text = "Update Tax Rates";
            this.ResumeLayout(false);
        }
    }
}
