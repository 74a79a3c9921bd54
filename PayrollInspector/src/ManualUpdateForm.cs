/*
 * Shows a small dialog that checks for program updates and reports the outcome through one shared
 * window state. The constructor starts in the checking state. Load may instead settle on an
 * applied-success or applied-failure state by checking synchronously, and Shown then runs the
 * check on a background task unless one of those two states was chosen. Every state change goes
 * through SetWindowState, which rewrites the labels, visibility and button captions. Both click
 * handlers branch on the same state to decide whether to open a page or to close with OK or Cancel
 * for the caller to act on.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syvetix.PayrollInspector
{
    public partial class ManualUpdateForm : Form
    {
        /// <summary>
        /// When true, Load treats any update still needed as a failure of an update just applied,
        /// instead of offering it as new.
        /// </summary>
        bool checkIfUpdatesApplied;
        int parentCompanyID;
        string updateMode;

        /// <summary>
        /// The ID and mode are only stored here and passed on to the update query in HasUpdates;
        /// the starting state is set after InitializeComponent, but the controls are not adjusted
        /// until Load calls SetWindowState.
        /// </summary>
        public ManualUpdateForm(int parentCompanyID, bool checkForAppliedUpdates, string updateMode="Standard")
        {
            InitializeComponent();
            this.currentWindowState = FormWindowState.CheckForUpdates;
            this.parentCompanyID = parentCompanyID;
            this.updateMode = updateMode;
            this.checkIfUpdatesApplied = checkForAppliedUpdates;
        }

        /// <summary>
        /// Builds one request per local folder, pairing the executable folder and its Resources and
        /// Literals subfolders with matching remote names, and returns true when the query returns
        /// at least one file. It is called from Load on the UI thread and from Shown inside
        /// Task.Run.
        /// </summary>
        bool HasUpdates()
        {
            GSUtils.Logger.WriteToLog("Checking for updates");
            GSUtils.Transmit.FileInfoRequestCollection reqs = new GSUtils.Transmit.FileInfoRequestCollection();

            string path = Path.GetDirectoryName(Application.ExecutablePath);
            List<string> paths = new List<string>();
            paths.Add(path);
            paths.Add(path + "\\Resources");
            paths.Add(path + "\\Literals");

            // Each local path is paired by index with its remote name, so the order of the list
            // above must match these calls.
            reqs.AddFileRequest(paths[0], "PayrollInspector");
            reqs.AddFileRequest(paths[1], "PayrollInspector\\Resources");
            reqs.AddFileRequest(paths[2], "PayrollInspector\\Literals");

            List<GSUtils.Transmit.FileInfo> updates = GSUtils.Transmit.GetNeededUpdates3(reqs, null, this.parentCompanyID, this.updateMode);
            return updates.Count > 0;
        }

        /// <summary>
        /// Read by the display method and by both click handlers; the same button does a different
        /// thing depending on this value.
        /// </summary>
        FormWindowState currentWindowState;
        enum FormWindowState
        {
            CheckForUpdates,
            NoUpdatesFound,
            UpdatesAvailable,
            UpdatesAppliedSuccessfully,
            UpdatesAppliedFailed

        }

        /// <summary>
        /// Single entry point for state changes, so the field and the visible controls stay in
        /// step.
        /// </summary>
        void SetWindowState(FormWindowState newWindowState)
        {
            currentWindowState = newWindowState;
            UpdateFormToMatchState();
        }

        void UpdateFormToMatchState()
        {
            switch (this.currentWindowState)
            {
                case FormWindowState.CheckForUpdates:
                    this.lblUpdateFormStatus.Text = "Checking for Updates...";
                    this.lblCurrentStatusDetails.Visible = false;
                    this.pbCheckForUpdates.Visible = true;
                    this.btnLeft.Visible = false;
                    // While checking, the right button is the only way out; its handler closes
                    // with Cancel in this state.
                    this.btnRight.Text = "Cancel";
                    break;
                case FormWindowState.NoUpdatesFound:
                    this.lblUpdateFormStatus.Text = "No updates were found.";
                    this.pbCheckForUpdates.Visible = false;
                    this.lblCurrentStatusDetails.Visible = true;
                    this.lblCurrentStatusDetails.Text = "You are currently up to date.";
                    this.btnLeft.Visible = true;
                    this.btnLeft.Text = "View Changelist";
                    this.btnRight.Text = "OK";
                    break;
                case FormWindowState.UpdatesAvailable:
                    this.lblUpdateFormStatus.Text = "New updates are available.";
                    this.pbCheckForUpdates.Visible = false;
                    this.lblCurrentStatusDetails.Visible = false;
                    this.btnLeft.Visible = true;
                    this.btnLeft.Text = "Cancel";
                    this.btnRight.Text = "Launch Updater";
                    break;
                case FormWindowState.UpdatesAppliedSuccessfully:
                    this.lblUpdateFormStatus.Text = "Updates successfully applied.";
                    this.pbCheckForUpdates.Visible = false;
                    this.lblCurrentStatusDetails.Visible = true;
                    this.lblCurrentStatusDetails.Text = "You are currently up to date.";
                    this.btnLeft.Visible = true;
                    this.btnLeft.Text = "View Changelist";
                    this.btnRight.Text = "OK";
                    break;
                case FormWindowState.UpdatesAppliedFailed:
                    this.lblUpdateFormStatus.Text = "Update failed and was not applied.";
                    this.pbCheckForUpdates.Visible = false;
                    this.lblCurrentStatusDetails.Visible = true;
                    this.lblCurrentStatusDetails.Text = "If error continues, contact customer support for assistance.";
                    this.btnLeft.Visible = true;
                    this.btnLeft.Text = "Try Again";
                    this.btnRight.Text = "Close";
                    break;
            }

            // Processes pending window messages so the new texts and visibility are painted at
            // once.
            Application.DoEvents();
        }

        private void ManualUpdateForm_Load(object sender, EventArgs e)
        {
            // This check runs synchronously before the form is shown: if nothing is still needed,
            // the earlier update counts as applied, otherwise as failed.
            if (this.checkIfUpdatesApplied)
            {
                if (!HasUpdates())
                    this.currentWindowState = FormWindowState.UpdatesAppliedSuccessfully;
                else
                    this.currentWindowState = FormWindowState.UpdatesAppliedFailed;
            }

            // Applied even when the state is unchanged, so the constructor's checking state is
            // also drawn.
            SetWindowState(this.currentWindowState);

            //set last updated date:
            DateTime lastModified = new DateTime(2015, 1, 1);
            // Takes the newest creation time among .dll and .exe files beside the executable,
            // starting from a fixed floor; with one file older and one newer than the floor, the
            // newer file's time is shown, and with none newer the floor itself is shown.
            DirectoryInfo parentDir = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
            foreach (FileInfo f in parentDir.GetFiles())
            {
                if (f.Extension == ".dll" || f.Extension == ".exe")
                {
                    if (f.CreationTime > lastModified)
                        lastModified = f.CreationTime;
                }
            }
            lblLastUpdatedDateTime.Text = lastModified.ToShortDateString() + " at " + lastModified.ToShortTimeString();
        }

        /// <summary>
        /// In the failed state, Try Again closes with OK and leaves the retry to the caller; Cancel
        /// in the available state closes with Cancel.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            switch (this.currentWindowState)
            {
                case FormWindowState.NoUpdatesFound:
                case FormWindowState.UpdatesAppliedSuccessfully:
                    // Opens the change list page with the system's default handler; the form stays
                    // open.
                    System.Diagnostics.Process.Start("http://updates.example/changelists/dpi.php");
                    break;
                case FormWindowState.UpdatesAvailable:
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                case FormWindowState.UpdatesAppliedFailed:
                    DialogResult = DialogResult.OK;
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Every state except UpdatesAvailable closes with Cancel; launching needs a confirmation
        /// first.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            switch (this.currentWindowState)
            {
                case FormWindowState.CheckForUpdates:
                case FormWindowState.NoUpdatesFound:
                case FormWindowState.UpdatesAppliedSuccessfully:
                case FormWindowState.UpdatesAppliedFailed:
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                case FormWindowState.UpdatesAvailable:

                    // If the user declines the warning, the form stays open in the same state.
                    if(MessageBox.Show("Launching the updater will require Payroll Inspector to automatically restart." +
                        "\r\nAny widgets you currently have inspecting will be cancelled and returned to previous results, if available.",
                        "Launch Updater", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }

                    break;
            }
        }

        /// <summary>
        /// Because the await resumes on the UI thread, SetWindowState below runs there and can
        /// touch the controls.
        /// </summary>
        private async void ManualUpdateForm_Shown(object sender, EventArgs e)
        {
            //If we're just checking for applied success, there is nothing more to check
            if (this.currentWindowState== FormWindowState.UpdatesAppliedSuccessfully 
                || this.currentWindowState== FormWindowState.UpdatesAppliedFailed)
                return;

            // The query runs on a thread-pool thread so the form keeps painting its progress image
            // meanwhile.
            bool updates = await Task.Run(() =>
            {
                return HasUpdates();
            });
            if (updates)
            {
                SetWindowState(FormWindowState.UpdatesAvailable);
            }
            else
            {
                SetWindowState(FormWindowState.NoUpdatesFound);
            }
        }


    }
}
