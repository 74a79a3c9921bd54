/*
 * Shows the aggregate group editing control in a dialog and saves the groups it produces. The
 * constructor builds the control from the data source and the tracker's ID. It subscribes to the
 * control's change event so the Save button follows the control's SaveShouldBeEnabled flag. On
 * Save, the groups are read from the control and their company lists refreshed, and any group with
 * fewer than two companies blocks the save with a warning that names it. Otherwise a clone of the
 * data source is switched to each member company and initialized, then the control saves the
 * groups and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    public class AggregateGroupEditForm : Form
    {
        private AggregateGroupEditControl aggGroupEditControl;
        private Tracker myTracker;
        private IDpiDataSource dataSource;
        private IContainer components;
        private Panel panEditControlHolder;
        private Button btnCancel;
        private Button bSave;
        private Label lblTitle;
        private ProgressBar pbRunDPIInitSqlWait;

      
        public AggregateGroupEditForm(IDpiDataSource dataSource, Tracker MyTracker)
        {
            this.InitializeComponent();

            this.dataSource = dataSource;
  
            myTracker = MyTracker;
            // The form keeps this reference because both the Save handler and the enablement
            // handler read from the control.
            aggGroupEditControl = new AggregateGroupEditControl(dataSource, MyTracker.ID);
            aggGroupEditControl.CheckSaveEnabledStatus += new AggregateGroupEditControl.ControlItemsChanges(enableOrDisableSaveButton);
            panEditControlHolder.Controls.Add(aggGroupEditControl);
            // Setting the button here covers the state before the control raises its first change
            // event.
            bSave.Enabled = aggGroupEditControl.SaveShouldBeEnabled;
          
        }

        /// <summary>
        /// Raised by the control's CheckSaveEnabledStatus event; it re-reads the control's flag
        /// instead of keeping any state of its own.
        /// </summary>
        private void enableOrDisableSaveButton(object sender, EventArgs e)
        {
            bSave.Enabled = aggGroupEditControl.SaveShouldBeEnabled;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void bSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The company lists must be refreshed before the check below, because the check reads
            // CompaniesInGroup.
            List<DynamicsAcaAggregateGroup> aggGroupsToSave = aggGroupEditControl.GetAllSetUpAggregateGroups();
            //update the aggregate group's company lists
            aggGroupEditControl.UpdateAggGroupCompanyList(aggGroupsToSave);


           // Holds each failing group's ToString text, which is used as its name in the warning.
           List<string> groupsWithFewerThanTwoCompanies = new List<string>();

            foreach (DynamicsAcaAggregateGroup group in aggGroupsToSave)
            {
                if (group.CompaniesInGroup.Count < 2)
                {
                    groupsWithFewerThanTwoCompanies.Add(@group.ToString());
                }
            }

            if (groupsWithFewerThanTwoCompanies.Count > 0)
            {
                // Switches the wording: two failing groups give "groups" and "these", while one
                // gives "group" and "this".
                bool multiple = groupsWithFewerThanTwoCompanies.Count > 1;
                string msg = string.Empty;
                msg +=
                    $"You must add at least 2 companies to the following aggregated group{(multiple ? "s" : string.Empty)} in order to save :\r\n ";

                foreach (string groupName in groupsWithFewerThanTwoCompanies)
                {
                    msg += $"\r\n \t{groupName}";
                }

                msg +=
                    $"\r\n\r\nPlease either add companies or delete {(multiple ? "these" : "this")} aggregated group{(multiple ? "s" : string.Empty)} to save. ";
                MessageBox.Show(msg, "Invalid Aggregated Group Setup", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // Returning here leaves the form open with nothing saved, so the user can fix the
                // groups and press Save again.
                return;
            }
            else
            {

                //get a count of all the companies in all the aggregate groups!
                int countOfCompaniesToProcess = 0; //in total

                pbRunDPIInitSqlWait.Visible = true; //preparing

                if (iShouldLetTheUserSave(aggGroupsToSave) == false) return; //getting ready to save

                foreach (DynamicsAcaAggregateGroup group in aggGroupsToSave)
                {
                    foreach (var company in @group.CompaniesInGroup)
                    {
                        countOfCompaniesToProcess++;
                    }
                }

                // The bar's maximum is the total number of companies across all groups; for
                // example, groups of 2 and 3 companies give 5.
                pbRunDPIInitSqlWait.Maximum = countOfCompaniesToProcess;

                // run DPI init for each company ID in each aggregate group

                foreach (DynamicsAcaAggregateGroup group in aggGroupsToSave)
                {
                    var companyIdList = group.CompaniesInGroup.Select(x => x.ID);

                    foreach (string companyID in companyIdList) //x.ID is the datasource.companyid which is the payroll broker's company ID
                    {
                        //clone the datasource in order to get setup on a new payroll broker company.
                        IDpiDataSource newDataSource = this.dataSource.Clone();
                        // The company switch and the initialization run on a clone, not on
                        // this.dataSource. InitializeDataSource runs on the object that
                        // ChangeCompany returns, and both calls get true.
                        newDataSource.ChangeCompany(companyID, true).InitializeDataSource(true);
                    }
                }
            }

            // The groups are saved only after every company has been initialized; an exception in
            // that loop skips the save and leaves the form open.
            aggGroupEditControl.SaveAggregateGroups();
            this.Close(); //leave.  
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns false as soon as any group has no companies, and true for an empty list.
        /// </summary>
        private bool iShouldLetTheUserSave(List<DynamicsAcaAggregateGroup> DynamicAggGroupsToSave)
        {
            foreach (DynamicsAcaAggregateGroup group in DynamicAggGroupsToSave)
            {
                if (group.CompaniesInGroup.Count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// The progress bar starts hidden and sits between the Cancel and Save buttons, in the same
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AggregateGroupEditForm));
            this.panEditControlHolder = new Panel();
            this.btnCancel = new Button();
            this.bSave = new Button();
            this.lblTitle = new Label();
            this.pbRunDPIInitSqlWait = new ProgressBar();
            this.SuspendLayout();
            // 
            // panEditControlHolder
            // 
            this.panEditControlHolder.BorderStyle = BorderStyle.FixedSingle;
            this.panEditControlHolder.Location = new Point(-2, 31);
            this.panEditControlHolder.Name = "panEditControlHolder";
            this.panEditControlHolder.Size = new Size(603, 308);
            this.panEditControlHolder.TabIndex = 1;
            this.panEditControlHolder.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(12, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new Point(512, 345);
            this.bSave.Name = "bSave";
            this.bSave.Size = new Size(75, 23);
            this.bSave.TabIndex = 4;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new EventHandler(this.bSave_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(13, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(256, 20);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Manage Aggregated ALE Group";
            // 
            // pbRunDPIInitSqlWait
            // 
            this.pbRunDPIInitSqlWait.Location = new Point(131, 344);
            this.pbRunDPIInitSqlWait.Name = "pbRunDPIInitSqlWait";
            this.pbRunDPIInitSqlWait.Size = new Size(325, 23);
            this.pbRunDPIInitSqlWait.TabIndex = 6;
            this.pbRunDPIInitSqlWait.Visible = false;
            // 
            // AggregateGroupEditForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(599, 379);
            this.Controls.Add(this.pbRunDPIInitSqlWait);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panEditControlHolder);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AggregateGroupEditForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Manage Aggregated ALE Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
