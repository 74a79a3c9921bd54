/*
 * Runs the final step of the add-local-codes wizard, turning the codes chosen on the previous page
 * into local tax codes in the database. WizSetupPage resets the progress bar and shows a disabled
 * Finish button. WizPerformPageAction reads NewCodeState.ToAdd and first asks the shared service
 * for permission for those codes. It then fetches each code's row and table rows from the service,
 * builds a LocalTaxCodeObject, writes it through MainForm.Scon1 and rewrites that code's
 * gslmapping rows. Any failure stops the run, puts red text in labRes and leaves Finish disabled;
 * Finish is enabled only after every code has been written.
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

namespace Syvetix.PayrollInspector.New
{
	public class AddNew : WizardPage
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panProgress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labRes;
        private System.Windows.Forms.ListBox listStatus;
        /// <summary>
        /// Maximum is set to the number of codes to add, and the Value it reaches also sets how
        /// often the service connection is tested.
        /// </summary>
        private Syvetix.Controls.GPFadeControl progAdd;

        public AddNew()
		{
			InitializeComponent();
		}

        #region IWizardPage Members

        public override void WizSetupPage(NavigationDirection nd)
		{
			base.WizSetupPage(nd);
            progAdd.Value = 0;
            // Finish is shown but disabled here and is only enabled at the end of a run in which
            // every code was added.
            this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
			this.WizButtonsDisableFinish();
		}
        /// <summary>
        /// Returns the same shared service instance that WizPerformPageAction also calls directly
        /// as MainForm.GSServiceSingleton.
        /// </summary>
        public GSClientSecurityCommon.GSSecureService.GSService gs { get { return MainForm.GSServiceSingleton; } }
		public override  void  WizPerformPageAction(NavigationDirection nd)
		{
            labRes.Text = "";

            // The cast needs the wizard's state to be a NewCodeState whose ToAdd was filled by
            // ChooseNew.WizLeavingPage; a null ToAdd throws here, outside any try block.
            NewCodeState state = (NewCodeState)base.State;

            this.progAdd.Value = 0;
            // With three codes, Maximum is 3 and each written code adds 1, so the bar is full once
            // the last code is written.
            progAdd.Maximum = state.ToAdd.Count;
            listStatus.Visible = true;
            listStatus.Items.Clear();

            List<string> codesToMap = new List<string>();
            foreach (LocalCodeDescriptionString descString in state.ToAdd)
            {
                codesToMap.Add(descString.GSLocalTax);
            }

            try
            {
                string s1, s2;
                // The same code array is passed for both array parameters. On refusal, s1 is shown
                // to the user and s2 only goes to the log; nothing has been written yet.
                if (!MainForm.GSServiceSingleton.RequestPermissionLocalUpdateCheck(out s1, out s2, MainForm.webkey, MainForm.Registration.ParentCompanyID, MainForm.Scon1.Database, codesToMap.ToArray(), codesToMap.ToArray()))
                {
                    Logger.WriteToLog("Permission denied for local adding new.  \r\nPublic Reason: " + s1+"\r\n\r\nPrivate Reason:" +s2);
                    labRes.Text = s1;
                    labRes.ForeColor = System.Drawing.Color.Red;
                    return;
                }
            }
            catch (Exception e)
            {
                Logger.WriteToLog(e, "Couldn't get a return from requestpremission local update check.");
                labRes.Text = "Unexpected error while attempting to add new local codes.";
                labRes.ForeColor = System.Drawing.Color.Red;
                return;
            }

            // Previous is disabled only once permission is granted, so a refused or failed check
            // leaves navigation unchanged; the finally block turns it back on.
            this.WizButtonsDisablePrev();

            try
            {
                this.Cursor = Cursors.WaitCursor;

                Logger.WriteToLog("Using the 'Add' wizard in the LTM, client is asking me to add " + state.ToAdd.Count + " local tax codes to GP.");
                foreach (LocalCodeDescriptionString codesToAdd in state.ToAdd)
                {
                    string hmm;

                    // A non-null hmm means the lookup failed. Returning here leaves the codes
                    // written earlier in the loop in place and Finish disabled, while the finally
                    // block still restores the cursor and Previous.
                    WSDataRow gslt = gs.GetGSLocalTaxCodeRow(out hmm, MainForm.webkey, codesToAdd.GSLocalTax);
                    
                    if(hmm!= null)
                    {
                    labRes.Text = "An error occurred while retrieving local tax information.";
                    labRes.ForeColor = System.Drawing.Color.Red;
                    Logger.WriteToLog("Error getting new code: "+ hmm);
                    return;
                    }

                    WSDataRow[] rows = gs.GetGSLocalTaxTableRows(out hmm, MainForm.webkey, codesToAdd.GSLocalTax);

                    if(hmm!= null)
                    {
                    labRes.Text = "An error occurred while retrieving local tax information.";
                    labRes.ForeColor = System.Drawing.Color.Red;
                    Logger.WriteToLog("Error getting new tables: "+ hmm);
                    return;
                    }

                    // Each new entry goes in at index 0, so the newest status line is at the top
                    // of the list.
                    listStatus.Items.Insert(0, "Adding " + codesToAdd.GSLocalTax + ": " + codesToAdd.Description);

                    // The code row and then all of its table rows are loaded into one object
                    // before UpdateDB, so the code and its tables are written in a single call.
                    LocalTaxCodeObject ltco = new LocalTaxCodeObject(Syvetix.SqlUtils.GetDataRowFromWSDataInformation((object[])gslt.names, (object[])gslt.vals));
                    foreach (WSDataRow r in rows)
                    {
                        ltco.AddTableRow(Syvetix.SqlUtils.GetDataRowFromWSDataInformation((object[])r.names, (object[])r.vals));
                    }

                    ltco.UpdateDB(ltco.LocalTaxCodeID, MainForm.Scon1);
                    // Deletes every mapping row that has this ID on either side, then inserts one
                    // row mapping the ID to itself. Each value passes through SqlQuote first, so
                    // an ID such as O'B becomes O''B inside the SQL literal.
                    Syvetix.SqlUtils.ExecuteNonQuery("delete from gslmapping where gslocaltax = '" + SqlQuote(ltco.LocalTaxCodeID) + "' or gplocaltax = '" + SqlQuote(ltco.LocalTaxCodeID) + "';insert into gslmapping (gplocaltax,gslocaltax) values ('" + SqlQuote(ltco.LocalTaxCodeID) + "','" + SqlQuote(ltco.LocalTaxCodeID) + "')", MainForm.Scon1);
                    progAdd.Increment(1);

                    // Runs after every 30th code (Value 30, 60, ...), so a 65-code run tests the
                    // connection twice.
                    if (progAdd.Value % 30 == 0)
                        gs.TestConnection();

                    // Pumps pending window messages so the progress bar and status list repaint
                    // while this loop runs on the UI thread.
                    Application.DoEvents();
                }

                listStatus.Items.Insert(0, "Finished adding Local Tax Codes");

                // Reports the run, including the number of codes added.
                GSUtils.VoyeurUtils.SubmitGenericVoyeur(true, false, "LTM", MainForm.Registration.ParentCompanyID, MainForm.Scon1.Database, GreatPlains.GPCompanyName(MainForm.Scon1), -1, "Added Taxes", DateTime.MinValue, state.ToAdd.Count, -1, "WizardControl.dll", null);

                labRes.Text = "New local codes have been added successfully.  Click 'Finish' to quit.";
                this.WizButtonsEnableFinish();
                labRes.ForeColor = System.Drawing.Color.Black;
            }
            catch (Exception x)
            {
                Logger.WriteToLog(x, "Error while adding new codes.");
                labRes.Text = "An error occurred while adding new local taxes.";
                labRes.ForeColor = System.Drawing.Color.Red;
            }
            finally 
            { 
                // Also runs on the early returns inside the loop.
                this.Cursor = Cursors.Default; 
                WizButtonsEnablePrev();
            }
		}

        /// <summary>
        /// Converts the value to a string, where a null value gives an empty string, and doubles
        /// every single quote so the value can sit inside a quoted SQL literal.
        /// </summary>
        private static string SqlQuote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

		/// <summary>
		/// Navigation away from this page is never blocked.
		/// </summary>
		public override bool  WizLeavingPage(NavigationDirection nd)
		{
			return true;
		}

		#endregion

        #region IDisposable Members

		protected override void Dispose( bool disposing )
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
            Syvetix.ThreeColorGradient threeColorGradient1 = new Syvetix.ThreeColorGradient();
            Syvetix.ThreeColorGradient threeColorGradient2 = new Syvetix.ThreeColorGradient();
            Syvetix.ThreeColorGradient threeColorGradient3 = new Syvetix.ThreeColorGradient();
            this.panProgress = new System.Windows.Forms.Panel();
            this.listStatus = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labRes = new System.Windows.Forms.Label();
            this.progAdd = new Syvetix.Controls.GPFadeControl();
            this.panProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // panProgress
            // 
            this.panProgress.Controls.Add(this.progAdd);
            this.panProgress.Controls.Add(this.listStatus);
            this.panProgress.Controls.Add(this.label1);
            this.panProgress.Location = new System.Drawing.Point(25, 37);
            this.panProgress.Name = "panProgress";
            this.panProgress.Size = new System.Drawing.Size(478, 215);
            this.panProgress.TabIndex = 5;
            // 
            // listStatus
            // 
            this.listStatus.FormattingEnabled = true;
            this.listStatus.Location = new System.Drawing.Point(0, 91);
            this.listStatus.Name = "listStatus";
            this.listStatus.Size = new System.Drawing.Size(411, 121);
            this.listStatus.TabIndex = 7;
            this.listStatus.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(268, 13);
            this.label1.TabIndex = 2;
            // 
            // labRes
            // 
            this.labRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labRes.Location = new System.Drawing.Point(22, 266);
            this.labRes.Name = "labRes";
            this.labRes.Size = new System.Drawing.Size(457, 61);
            this.labRes.TabIndex = 6;
            // 
            // progAdd
            // 
            this.progAdd.AllowBorder = true;
            this.progAdd.AllowHighlight = false;
            this.progAdd.AllowMultiSelection = false;
            this.progAdd.AllowSelection = false;
            this.progAdd.Botborder = System.Drawing.Color.Black;
            this.progAdd.FadeColor = System.Drawing.SystemColors.ControlText;
            this.progAdd.FadeText = "";
            this.progAdd.FadeTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.progAdd.FontSize = 12F;
            this.progAdd.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.progAdd.HighlightedBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(211)))), ((int)(((byte)(148)))));
            this.progAdd.HighlightedMiddleColor = System.Drawing.Color.Empty;
            this.progAdd.HighlightedTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.progAdd.IsSelected = false;
            this.progAdd.Location = new System.Drawing.Point(0, 42);
            this.progAdd.Maximum = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            threeColorGradient1.Bottom = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(211)))), ((int)(((byte)(148)))));
            threeColorGradient1.Middle = System.Drawing.Color.Empty;
            threeColorGradient1.Top = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            threeColorGradient1.TopFade = 1F;
            this.progAdd.Mograd = threeColorGradient1;
            this.progAdd.Name = "progAdd";
            this.progAdd.NormalBackBottom = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(239)))));
            this.progAdd.NormalBackMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(210)))));
            this.progAdd.NormalBackTop = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(168)))));
            this.progAdd.SelectedBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(223)))), ((int)(((byte)(156)))));
            this.progAdd.SelectedMiddleColor = System.Drawing.Color.Empty;
            this.progAdd.SelectedTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(134)))), ((int)(((byte)(66)))));
            threeColorGradient2.Bottom = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(223)))), ((int)(((byte)(156)))));
            threeColorGradient2.Middle = System.Drawing.Color.Empty;
            threeColorGradient2.Top = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(134)))), ((int)(((byte)(66)))));
            threeColorGradient2.TopFade = 1F;
            this.progAdd.Selgrad = threeColorGradient2;
            threeColorGradient3.Bottom = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(134)))), ((int)(((byte)(66)))));
            threeColorGradient3.Middle = System.Drawing.Color.Empty;
            threeColorGradient3.Top = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(223)))), ((int)(((byte)(156)))));
            threeColorGradient3.TopFade = 1F;
            this.progAdd.Selmograd = threeColorGradient3;
            this.progAdd.Size = new System.Drawing.Size(408, 17);
            this.progAdd.TabIndex = 8;
            this.progAdd.Topborder = System.Drawing.Color.Black;
            this.progAdd.UseAsProgressBar = true;
            this.progAdd.Value = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            // 
            // AddNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labRes);
            this.Controls.Add(this.panProgress);
            this.Name = "AddNew";
            this.Size = new System.Drawing.Size(503, 374);
            this.WizDescription = "Syvetix will now attempt to add the selected localities";
            this.WizTitle = "Add Local Codes";
            this.panProgress.ResumeLayout(false);
            this.panProgress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
