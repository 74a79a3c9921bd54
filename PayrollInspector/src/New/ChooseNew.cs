/*
 * Shows the first page of the add-local-codes wizard, where the user checks the localities to add.
 * Loading is split in two steps. WizPerformPageAction only shows a wait cursor.
 * WizPerformDelayedAction then fills the GSCodePicker and shows it together with the Check All
 * button. WizLeavingPage refuses to move on with nothing selected and copies the selection into
 * NewCodeState.ToAdd, which AddNew reads on the next page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.New;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;

namespace Syvetix.PayrollInspector.New
{
    public class ChooseNew : WizardPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private GSCodePicker gsCodePicker1;
        private System.Windows.Forms.Button bCheckAll;
        private System.Windows.Forms.Label label2;

        public ChooseNew()
        {
            InitializeComponent();
        }

        #region IWizardPage Members

        public override void WizSetupPage(NavigationDirection nd)
        {
            base.WizSetupPage(nd);
            // The picker and the button stay hidden until the delayed load succeeds, so after a
            // load error they are never shown.
            gsCodePicker1.Visible = false;
            bCheckAll.Visible = false;
            WizDescription = "Select all of the localities you wish to add to " + PackageStuffs.ShortName;
        }

        public override void WizPerformPageAction(NavigationDirection nd)
        {
            // Sets the wait cursor and pumps messages so the cursor appears before the slower load
            // in WizPerformDelayedAction starts.
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
        }

        public override void WizPerformDelayedAction()
        {
            // The current tick count serves as the identifier for a failure event logged by this
            // load.
            string eventIdentifier = DateTime.Now.Ticks.ToString();
            try
            {
                // The picker is filled before it is made visible, so the user never sees a partly
                // loaded list.
                gsCodePicker1.Initialize(true);
                gsCodePicker1.FillUp(null);
                gsCodePicker1.Visible = true;
                bCheckAll.Visible = true;
                this.Cursor = Cursors.Default;
                Application.DoEvents();

            }
            catch (Exception x)
            {
                // Logs the exception with the event identifier and then shows the user a short
                // error box.
                TheirCompanyLogger.For(null).LogFullEvent(null, "AddNewCodes", null, eventIdentifier, 
                    EventInitiators.Client, "Load Error", "Unexpected Error Loading Choose New Page", EventReportVisibility.ClientCanViewServic, null, x);
                VisualUtils.ShowError("Unable to load local localties.", "Load Error");
            }
            finally
            {
                // Restores the cursor whether or not the load succeeded.
                this.Cursor = Cursors.Default;
            }
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            NewCodeState state = (NewCodeState)base.State;
            if (gsCodePicker1.SelectedItems.Count == 0)
            {
                VisualUtils.ShowInfo("You must select one or more localities to add to Great Plains before continuing.", "No Localities Selected");
                return false;
            }
            // A new list is built on every forward move, so going back and forward again replaces
            // the earlier selection instead of adding to it.
            state.ToAdd = new List<LocalCodeDescriptionString>();
            foreach (LocalCodeDescriptionString desc in gsCodePicker1.SelectedItems)
                state.ToAdd.Add(desc);

            return true;
        }


        #endregion


        private void bCheckAll_Click(object sender, EventArgs e)
        {
            // The button's own text holds the toggle state: while it reads "Check All" a click
            // checks every item and flips the text to "Uncheck All". Changing either literal
            // breaks the toggle.
            gsCodePicker1.CheckAll(bCheckAll.Text == "Check All" ? true : false);
            bCheckAll.Text = bCheckAll.Text == "Check All" ? "Uncheck All" : "Check All";
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.bCheckAll = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.gsCodePicker1 = new Syvetix.PayrollInspector.New.GSCodePicker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(487, 31);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please check the box next to each of the Syvetix localities that you wish to " +
                "add.  Localities that have already been added (or that have been mapped to exist" +
                "ant local codes) will not be displayed.";
            // 
            // bCheckAll
            // 
            this.bCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCheckAll.Location = new System.Drawing.Point(341, 118);
            this.bCheckAll.Name = "bCheckAll";
            this.bCheckAll.Size = new System.Drawing.Size(75, 23);
            this.bCheckAll.TabIndex = 2;
            this.bCheckAll.Text = "Check All";
            this.bCheckAll.UseVisualStyleBackColor = true;
            this.bCheckAll.Visible = false;
            this.bCheckAll.Click += new System.EventHandler(this.bCheckAll_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(338, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(157, 32);
            this.label2.TabIndex = 3;
            this.label2.Text = "Only codes that are checked and visible will be added.  ";
            // 
            // gsCodePicker1
            // 
            this.gsCodePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gsCodePicker1.BackColor = System.Drawing.Color.Transparent;
            this.gsCodePicker1.Location = new System.Drawing.Point(3, 48);
            this.gsCodePicker1.Name = "gsCodePicker1";
            this.gsCodePicker1.Size = new System.Drawing.Size(329, 326);
            this.gsCodePicker1.TabIndex = 1;
            this.gsCodePicker1.Visible = false;
            // 
            // ChooseNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bCheckAll);
            this.Controls.Add(this.gsCodePicker1);
            this.Controls.Add(this.label1);
            this.Name = "ChooseNew";
            this.Size = new System.Drawing.Size(503, 374);
            this.WizTitle = "Add Local Codes";
            this.ResumeLayout(false);

        }




        #endregion
    }
}
