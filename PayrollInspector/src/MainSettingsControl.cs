/*
 * Settings page control that loads and checks a registration key, shows version and connection
 * details, stores a run-on-startup flag and switches the SQL company connection. LoadSettingsAsync
 * is the background entry point: it waits for the proxy control to load, then runs
 * LoadAndValidateRegistrationSettings and LoadFileAndAboutSettings on pool threads, and each of
 * them makes its control changes through Invoke. ValidateRegistrationKey is used both by that load
 * path and by the Register button. It rebuilds the static registration from the key in txtReg, the
 * database EIN and the secure web service, aligns the selected certificate with the returned
 * company, then updates the labels and saves the key when no public error is set. Callers read the
 * stored result afterwards through Registration. A company change checks SQL access on the chosen
 * catalog and then restarts the application.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Forms;
using GSClientSecurityCommon;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector.SettingsScreensAndControls;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Several handlers cast ParentForm or Parent to MainForm and use its tracker list, so those
    /// handlers need the control to be hosted on that form.
    /// </summary>
    public class MainSettingsControl : UserControl
    {
        /// <summary>
        /// Static, so every instance and the Registration property share the last result.
        /// ValidateRegistrationKey replaces it rather than editing it.
        /// </summary>
        static WSDPIRegistrationInfo registration;

		/// <summary>
		/// Builds the designer controls and sets the three panels to white. Outside the designer it
		/// then loads the locally stored values, and leaves the slower registration and file work
		/// to LoadSettingsAsync.
		/// </summary>
		public MainSettingsControl()
		{
			InitializeComponent();

			this.panAbout.BackColor = this.proxySettingsControl.BackColor = panRegistration.BackColor = Color.White;

			// In the designer, stop before reading user settings.
			if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
				return;

			LoadInitialValues();
		}

		/// <summary>
		/// Sets the proxy control to its collapsed height, restacks the panels beneath it, and
		/// restores the run-on-startup box from user settings.
		/// </summary>
		private void LoadInitialValues()
		{
			this.proxySettingsControl.Height = 36;
			// Called directly because SizeChanged does not fire when the height is already 36, and
			// the panels below still need stacking.
			this.proxySettingsControl_SizeChanged(null, null);
			this.chkRunOnStartup.Checked = Properties.Settings.Default.RunOnStartup;

		}

		/// <summary>
		/// Callers can await this to know when the registration and about panels are filled. The
		/// two worker methods catch their own exceptions, so only a failure in LoadProxy or the
		/// logger can fault the returned task.
		/// </summary>
		public async Task LoadSettingsAsync()
		{
			TheirCompanyLogger.For(null).LogFullEvent(null, "Settings.Application", null, null, EventInitiators.System, "Loading variety of application settings asynchronously", null, EventReportVisibility.FileOnly, null, null);

			// The proxy load is awaited first, so the registration web call below only starts
			// after it completes. Validation and the file scan then run in parallel on pool
			// threads and reach the UI only through Invoke.
			await Task.Factory.StartNew(() => proxySettingsControl.LoadProxy());

			// The bool returned by LoadAndValidateRegistrationSettings is not read here; the
			// outcome is available afterwards through Registration.
			var validateTask = Task.Factory.StartNew(() => LoadAndValidateRegistrationSettings());

			var fileTask = Task.Factory.StartNew(() => LoadFileAndAboutSettings());

			await Task.WhenAll(validateTask, fileTask);

			TheirCompanyLogger.For(null).LogFullEvent(null, "Settings.Application", null, null, EventInitiators.System, "All Asynchronously Settings Loaded", null, EventReportVisibility.FileOnly, null, null);
		}

        /// <summary>
        /// Returns the shared static result of the most recent ValidateRegistrationKey call, or
        /// null before any call has run.
        /// </summary>
        public WSDPIRegistrationInfo Registration
        {
            get
            {
                return MainSettingsControl.registration;
            }
        }

        /// <summary>
        /// Handler for the Register button; the wait cursor covers the synchronous service call.
        /// </summary>
        private void bAuthorizeRegistration_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.ValidateRegistrationKey();
            // Here validation runs on the UI thread, so its Invoke calls run inline. Trackers are
            // initialised only after a successful authorization with none active yet.
            if (MainSettingsControl.registration.IsAuthorized && (this.ParentForm as MainForm).ActiveTrackers.Count == 0)
                (this.ParentForm as MainForm).InitializeAvailableTrackers();
            this.Cursor = Cursors.Default;
        }

		/// <summary>
		/// Fills txtReg from stored settings, checks it against the service, and on first use
		/// initialises cloud settings for the returned company. It returns true only when
		/// authorized with no public error, and any unexpected exception is logged and yields
		/// false. All UI work goes through Invoke, so it can run on a worker thread as
		/// LoadSettingsAsync does.
		/// </summary>
		public bool LoadAndValidateRegistrationSettings()
        {
            try
            {
				// Invoke blocks this worker until the UI thread has filled txtReg, so
				// ValidateRegistrationKey below sees the final key.
				this.Invoke(new MethodInvoker(() =>
				{ 
	                // User settings give the starting key; the DB value below may replace it.
	                this.txtReg.Text = Properties.Settings.Default.Registration;
	                // The internal-updates box is shown only when GeneralProperties.AtParks is
	                // true, and its state is copied from MainForm.UseInternalUpdates.
	                this.chkInternalUpdates.Visible = GeneralProperties.AtParks;
	                this.chkInternalUpdates.Checked = MainForm.UseInternalUpdates;

                    //if there was an error saving the reg key in mysettings previously, or a problem getting it from reg, use it from the db
                    try
                    {
                        // A non-blank key stored in the local DB takes precedence over the one in
                        // user settings.
                        var testdbReg = LocalDBSettingsStore.MySettings["LastSeenGSRegKey"];
                        if (!string.IsNullOrWhiteSpace(testdbReg))
                        {
                            this.txtReg.Text = testdbReg;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A DB read failure is only logged, and the key from user settings stays
                        // in txtReg.
                        TheirCompanyLogger.For(null).LogFullEvent(null, $"Settings.Application", null, null, EventInitiators.Unknown, $"Get Reg Key from DB Error", $"Error while attempting to get registration key from DB", EventReportVisibility.FileOnly, this.txtReg.Text, ex);
                    }

					TheirCompanyLogger.For(null).LogFullEvent(null, $"Settings.Application", null, null, EventInitiators.Unknown, $"Will be getting registration information from key", null, EventReportVisibility.FileOnly, this.txtReg.Text, null);

					Application.DoEvents();
				}));
                // ValidateRegistrationKey makes its own Invoke calls for label updates, so it is
                // called here without marshalling.
                this.ValidateRegistrationKey();

				// Cloud settings are initialised only once, using the company IDs from the
				// registration just fetched.
				if (GSCloudSettingStore.MySettings == null)
				{
                    try
                    {
                        GSCloudSettingStore.InitForCompany(this.Registration.ParentCompanyID, this.Registration.ChildCompanyID);
                    }
                    catch (Exception ex)
                    {
                        TheirCompanyLogger.For(null).LogFullEvent(null, $"Settings.Application", null, null, EventInitiators.System, $"Error Initailizing Cloud Settings from Regsitration", null, EventReportVisibility.Analytics, null, ex);
                        // This is set after ValidateRegistrationKey has already updated
                        // labErrorReg; here it makes the method return false.
                        this.Registration.PublicError = "Error retrieving your company's Payroll Inspector settings.";
                    }

				}

                // True only when a registration exists, carries no public error and is authorized.
                return this.Registration != null && this.Registration.PublicError == null && this.Registration.IsAuthorized;
            }
            catch (Exception ex)
            {
                // Errors outside the inner try blocks end here, such as failures in Invoke or in
                // the UI updates of ValidateRegistrationKey.
                Logger.WriteToLog("Error loading registration settings", ex);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the shared registration from txtReg and refreshes the registration labels. An
        /// empty key only sets a public error. Otherwise the method opens a SQL connection to read
        /// the EIN, asks the secure service for the registration, aligns the selected certificate
        /// with its parent company, and passes that company ID to the trackers and the logger. Any
        /// exception becomes a fresh registration with both error fields set. The final Invoke
        /// shows the expiry and locality text when authorized, then either shows the public error
        /// or saves the key.
        /// </summary>
        public void ValidateRegistrationKey()
		{
			TheirCompanyLogger.For(null).LogFullEvent(null, "Settings.Application", null, null, EventInitiators.Unknown, "Authorizing", "Performing authorization and loading registration information", EventReportVisibility.FileOnly, "ValidateRegistrationKey", null);
			
			this.Invoke(new MethodInvoker(() => {
                // Clears any stale error while the new check runs.
                this.labErrorReg.Visible = false;
                this.labErrorReg.Text = string.Empty;
                this.labErrorReg.BringToFront();
            }));

            try
            {
                // Start from a fresh object so an empty key or a failure never leaves an earlier
                // authorization in the shared static.
                MainSettingsControl.registration = new WSDPIRegistrationInfo();
                // A whitespace-only key counts as empty and skips the service call.
                if (this.txtReg.Text.Trim().Length == 0)
                {
                    // With this error set, the final Invoke shows it in red and the key is not
                    // saved.
                    MainSettingsControl.registration.PublicError = "You must provide a registration key to use this application.";
                }
                else
                {
                    // Declared before the using block so the log line after it can report the EIN
                    // that was sent.
                    string ein = null;
                    // The connection stays open only for the EIN lookup and the service call, and
                    // it is disposed before the labels are updated.
                    using (var con = new SqlConnection(MainForm.Scon1.ConnectionString))
                    {
                        con.Open();
                        // The EIN is read over the open connection and sent to the service along
                        // with the key and the database name.
                        ein = Syvetix.PayrollInspector.PayrollInspectorPackageStuffs.PackageStuffs.GetEIN(con);
                        // The service result replaces the fresh object created above. Its
                        // IsAuthorized, error and company fields are what every later step reads.
                        MainSettingsControl.registration = ((GSSecureServiceSoapClient)MainForm.GSServiceSingleton).GetWSDPIRegistrationInfo(MainForm.webkey, txtReg.Text, con.Database, ein);
                        if (!MainSettingsControl.registration.IsAuthorized)
                        {
                            // Zero localities makes the display code below leave the locality line
                            // blank.
                            MainSettingsControl.registration.NumLocalitiesAuthorized = 0;
                        }
                        else
                        {
                            //in case the user is logging into a company with their personal cert
                            //must dbl check that it belongs to the current parent company
                            if (CertManager.Instance.SelectedCert?.ParentCompanyID != registration.ParentCompanyID)
                            {
                                // No installed cert matches this company, so record the serial of
                                // the cert derived from the registration key. A null SelectedCert
                                // also lands here.
                                if (!CertManager.GetInstalledUserCerts().Any(x => x.ParentCompanyID == registration.ParentCompanyID))
                                    MachineLocalSettings.LastCertSerialForLoggedInCompany = CertManager.RegToCert(registration.RegistrationKey).SerialNumber;
                                

                                // A matching installed cert overrides the serial recorded above
                                // and becomes the selected cert.
                                var certinstalled = CertManager.GetInstalledUserCerts().FirstOrDefault(x => x.ParentCompanyID == registration.ParentCompanyID);
                                if (certinstalled != null)
                                {
                                    MachineLocalSettings.LastCertSerialForLoggedInCompany = certinstalled.TheCert.SerialNumber;
									CertManager.Instance.SwapSelectedInstalledCert(certinstalled);
								}
                                

                            }
                        }
                    }
					// Hides the error label for now; the final Invoke shows it again if a public
					// error is set.
					this.Invoke(new MethodInvoker(() => {
                        this.labErrorReg.ForeColor = Color.Black;
                        this.labErrorReg.Visible = false;
                    }));
                    ((this.ParentForm as MainForm).ActiveTrackers).ForEach(t => t.SetParentCompanyID(Registration.ParentCompanyID));
                    // Runs after the trackers get the new ID, and also when the key was not
                    // authorized.
                    TheirCompanyLogger.SetParentCompanyID(MainForm.Scon1.Database, Registration.ParentCompanyID);
                    // Writes the EIN used, the returned child company ID and the private error as
                    // a FileOnly event.
                    TheirCompanyLogger.For(null).LogTagOnEvent(null, "Finished Registration", $"ein In Use was {ein}; GetWSGltRegistrationInfo4 returned a child company id of {registration.ChildCompanyID}; private error was: {registration.PrivateError}", EventReportVisibility.FileOnly, null, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception discards a partial service result and leaves a fresh registration
                // holding only the errors.
                TheirCompanyLogger.For(null).LogTagOnEvent(null, "Unexpected Error Retrieving Registration", null, EventReportVisibility.Analytics, null, ex);
                MainSettingsControl.registration = new WSDPIRegistrationInfo();
                MainSettingsControl.registration.PublicError = "An unknown error occurred while requesting registration information.";
                MainSettingsControl.registration.PrivateError = ex.ToString();
            }
			// Runs after both the success and error paths, so the labels match whichever
			// registration is now stored.
			this.Invoke(new MethodInvoker(() => {
                if (MainSettingsControl.registration.IsAuthorized)
                {
                    // RegistrationLevel is inserted as it comes, and the expiry uses the current
                    // culture's short date format.
                    labRegExpires.Text = "Your " + MainSettingsControl.registration.RegistrationLevel + " registration expires " + MainSettingsControl.registration.RegistrationExpires.ToShortDateString();
                    // For example, 12 used of 500 authorized reads "You are currently updating 12
                    // localities and are authorized to check 500 localities.", while 100000
                    // authorized shows "Unlimited".
                    if (MainSettingsControl.registration.NumLocalitiesAuthorized > 0)
                    {
                        // Counts use N0 grouping, for example 1234 shows as "1,234" in a US
                        // culture. Limits of 99999 or more show as "Unlimited".
                        labRegNumAUthorized.Text = "You are currently updating " + MainSettingsControl.registration.NumLocalitiesAlreadyUsed.ToString("N0")
                            + " localities and are authorized to check " + (Registration.NumLocalitiesAuthorized >= 99999 ? "Unlimited" : MainSettingsControl.registration.NumLocalitiesAuthorized.ToString("N0")) + " localities.";
                    }
                    else
                    {
                        // An authorized registration with zero or fewer localities shows only the
                        // expiry line.
                        labRegNumAUthorized.Text = "";
                    }
                }
                else
                {
                    // Not authorized: both detail lines are cleared, whether or not an error is
                    // shown next.
                    labRegExpires.Text = "";
                    labRegNumAUthorized.Text = "";
                }

                // Saving the key depends only on PublicError being null, not on IsAuthorized.
                if (MainSettingsControl.registration.PublicError != null)
                {
                    // Red marks a failure; the earlier Invoke had set the label to black.
                    labErrorReg.ForeColor = Color.Red;
                    labErrorReg.Text = MainSettingsControl.registration.PublicError;
                    labErrorReg.Visible = true;
                    labErrorReg.BringToFront();
                }
                else
                {
                    Properties.Settings.Default.Registration = txtReg.Text;
                    Properties.Settings.Default.Save();
                    try
                    {
                        // The DB copy is the one LoadAndValidateRegistrationSettings prefers on
                        // the next load.
                        LocalDBSettingsStore.MySettings["LastSeenGSRegKey"] = txtReg.Text;
                    }
                    catch (Exception ex)
                    {
                        // A failed DB save is only logged; the settings copy above is already
                        // saved.
                        TheirCompanyLogger.For(null).LogFullEvent(null, $"Settings.Application", null, null, EventInitiators.Unknown, $"Error Saving Key to DB", $"Error while attempting to save regkey in db for later.", EventReportVisibility.Alert, nameof(ValidateRegistrationKey), null);
                    }
                }
            }));
        }

        /// <summary>
        /// Reads the file versions of the executing assembly and of three DLLs beside it, finds the
        /// newest write time among the folder's files, and posts all the text to the about panel in
        /// one Invoke. Any failure is logged and leaves the panel's placeholders in place.
        /// </summary>
        public void LoadFileAndAboutSettings()
        {
            try
            {

				TheirCompanyLogger.For(null).LogFullEvent(null, "Settings.Application", null, null, EventInitiators.System, "Loading File and About Settings", null, EventReportVisibility.Analytics, null, null);
				// Version
				string location = Assembly.GetExecutingAssembly().Location;
                string versionText = "v " + FileVersionInfo.GetVersionInfo(location).FileVersion;
                // From here on, location holds the application folder, which is used for the DLL
                // paths and for the file scan.
                location = System.IO.Path.GetDirectoryName(location);
                // If any of these DLLs is absent, GetVersionInfo throws and the catch below runs.
                // The labels then keep "Loading..." and llChangeConnection stays hidden.
                string utilsText = "v " + FileVersionInfo.GetVersionInfo(location + @"\GSUtils.dll").FileVersion;
                string trackerText = "v " + FileVersionInfo.GetVersionInfo(location + @"\PayrollTracker.dll").FileVersion;
                string coverageTrackerVersionText = "v " + FileVersionInfo.GetVersionInfo(location + @"\TrackerAcaEmployeeCoverage.dll").FileVersion;

                // Floor value: if the folder holds only excluded files, 1/1/1900 is shown.
                var lastUpdate = new DateTime(1900, 1, 1);
                // Only top-level files are scanned; subfolders are not searched.
                foreach (var file in Directory.GetFiles(location))
                {
                    var actfile = new FileInfo(file);
                    // Lower-casing makes the exclusion checks case-insensitive.
                    var filename = actfile.Name.ToLower();
                    // Files whose lower-cased name contains "gplogins" or "lastpass" never count
                    // toward the last update date.
                    if (!filename.Contains("gplogins") && !filename.Contains("lastpass") && actfile.LastWriteTime > lastUpdate)
                        lastUpdate = actfile.LastWriteTime;
                }

				// All values are computed on the worker first, so the UI thread only assigns text.
				this.Invoke(new MethodInvoker(() => {
                    this.lVersion.Text = versionText;
                    this.lGSUtils.Text = utilsText;
                    this.lTrackerVersion.Text = trackerText;
                    this.lblLastUpdateDate.Text = lastUpdate.ToShortDateString();
                    // Filling lConnected also lets llChangeConnection_LinkClicked go past its
                    // early return, which it takes while this text is empty.
                    this.lConnected.Text = "Connected to [" + (MainForm.Scon1.Database) + "] on [" + (MainForm.Scon1.DataSource) + "]";
                    
					this.llChangeConnection.Visible = true;
                    this.lblCoverageTrackerVersion.Text = coverageTrackerVersionText;
                }));
            }
            catch (Exception ex)
            {
				TheirCompanyLogger.For(null).LogFullEvent(null, "Settings.Application", null, null, EventInitiators.User, "Error loading file and about settings", null, EventReportVisibility.FileOnly, null, ex);
			}
		}

        /// <summary>
        /// A normal click switches to another company. It can cancel running inspections, then asks
        /// for a server and catalog, and loops until the chosen login has full access to UPR00100.
        /// After that it resets the proxy settings and restarts the application. The only await is
        /// the tracker cancellation.
        /// </summary>
        private async void llChangeConnection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // lConnected stays empty until LoadFileAndAboutSettings has filled it.
            if (this.lConnected.Text == string.Empty)
                return;
            // Shift-click opens SqlRunner on the current connection instead of switching
            // companies. Its failures are swallowed.
            if(Control.ModifierKeys == Keys.Shift)
            {
                try
                {
                    // Server, catalog and credentials are parsed back out of the current
                    // connection string.
                    var builder = new SqlConnectionStringBuilder(MainForm.Scon1.ConnectionString);
                    Syvetix.GSUtils.SqlRunner sr = new SqlRunner(builder.DataSource, builder.InitialCatalog, builder.UserID, builder.Password, builder.ConnectionString);
                    sr.Show();
                }
                catch 
                {

                }
            }
            else
            {
                //if any tracker is currently active (canceling), throw a waring
                if ((this.ParentForm as MainForm).ActiveTrackers.Any(t => t.TrackerState == TrackerStates.Active))
                {
                    // Asks only when some tracker is active. All inspections are cancelled and
                    // awaited before the login dialog opens.
                    if (MessageBox.Show("Are you sure you would like to change companies?\r\nThe widget(s) you currently have inspecting will be cancelled.", "Confirm Dynamics Payroll Inspector Company Change", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        await (this.ParentForm as MainForm).CancelandAwaitAllTrackerInspections();
                    }
                    else
                        return;
                }

                // Folder under the user's roaming AppData that is passed to each DPILogin dialog.
                string prefUserLocation = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Syvetix\Payroll Inspector");

                // First login dialog; ShowServerCatalogOnly is set only on this one and not on the
                // retry dialog below.
                DPILogin login = new DPILogin(false, prefUserLocation);
                login.ShowServerCatalogOnly = true;
                // A cancelled dialog or null connection string leaves the current company
                // untouched.
                if (login.ShowDialog() != DialogResult.OK || login.ConnectionString == null)
                    return;

                // Copied into locals so the retry loop can replace them with values from a later
                // login dialog.
                String Server, Catalog, User, Password;
                Server = login.Server;
                Catalog = login.Catalog;
                User = login.Username;
                Password = login.Password;

                // done stays true while another attempt is needed, and it is cleared only when the
                // access check passes.
                bool done = true;
                // Repeats until the access check on UPR00100 passes or the user cancels the retry
                // dialog.
                while (done)
                {
                    try
                    {
                        // The test connection is built from only these four values, so any other
                        // setting in login.ConnectionString plays no part in the check.
                        Syvetix.SqlUtils2.CheckFullSqlAccess(new SqlConnection(new SqlConnectionStringBuilder()
                        {
                            DataSource = Server,
                            InitialCatalog = Catalog,
                            UserID = User,
                            Password = Password
                        }.ConnectionString), "UPR00100");
                        done = false;
                    }
                    catch
                    {
                        // Any exception from the check, including a failed connection, is reported
                        // as insufficient permissions.
                        VisualUtils.ShowInfo("In order to switch into this company, you must have sufficient permissions", "Insufficient Credentials Provided");
                        var _login = new DPILogin(false, prefUserLocation);
                        // Only Cancel aborts; any other dialog result retries the check with the
                        // new values.
                        if (_login.ShowDialog() == DialogResult.Cancel)
                            return;
                        Server = _login.Server;
                        Catalog = _login.Catalog;
                        User = _login.Username;
                        Password = _login.Password;
                    }
                }

                // Uses Parent, not ParentForm, so the control must sit directly on MainForm or
                // this cast throws.
                MainForm mf = (MainForm)this.Parent;
                // Set before Restart, which closes the open forms.
                mf.ShouldReallyClose = true;
                GeneralProperties.ProxySettings.ResetProxySettings();
                System.Windows.Forms.Application.Restart();

            }
        }

        private void chkRunOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            // Saved on every toggle, including the one LoadInitialValues causes when loading the
            // stored value.
            Properties.Settings.Default.RunOnStartup = this.chkRunOnStartup.Checked;
            Properties.Settings.Default.Save();
        }

        private void llViewChangeList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the changelist address to the shell, which opens it with the default handler.
            Process.Start("http://www.syvetix.example/changelists/dpi.php");
        }

        /// <summary>
        /// Handler for the proxy control's SizeChanged. LoadInitialValues also calls it directly
        /// with null arguments, which the handler never reads.
        /// </summary>
        private void proxySettingsControl_SizeChanged(object sender, EventArgs e)
        {
            // Stacks the panels below the proxy control with 6-pixel gaps. With the designer
            // sizes, proxy bottom 176+36=212 puts panAbout at 218, and its bottom 218+188=406 puts
            // panStartup at 412.
            this.panAbout.Location = new Point(this.panAbout.Location.X, this.proxySettingsControl.Bottom + 6);
            this.panStartup.Location = new Point(this.panStartup.Location.X, this.panAbout.Bottom + 6);
        }

        /// <summary>
        /// Setting Checked in LoadAndValidateRegistrationSettings also lands here, writing back the
        /// same value.
        /// </summary>
        private void chkInternalUpdates_CheckedChanged(object sender, EventArgs e)
        {
            // Only the static on MainForm changes; nothing is saved here.
            MainForm.UseInternalUpdates = chkInternalUpdates.Checked;
		}

        /// <summary>
        /// The components container is released only on explicit disposal, then the base class
        /// disposes the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout. The Y positions set here for panAbout (466) and panStartup (660) are
        /// overwritten at run time by proxySettingsControl_SizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
			this.panAbout = new System.Windows.Forms.Panel();
			this.llViewChangeList = new System.Windows.Forms.LinkLabel();
			this.lblLastupdateText = new System.Windows.Forms.Label();
			this.lblLastUpdateDate = new System.Windows.Forms.Label();
			this.llChangeConnection = new System.Windows.Forms.LinkLabel();
			this.label15 = new System.Windows.Forms.Label();
			this.lConnected = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lVersion = new System.Windows.Forms.Label();
			this.lTrackerVersion = new System.Windows.Forms.Label();
			this.lGSUtils = new System.Windows.Forms.Label();
			this.panRegistration = new System.Windows.Forms.Panel();
			this.chkInternalUpdates = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.labServiceLevel = new System.Windows.Forms.Label();
			this.labRegExpires = new System.Windows.Forms.Label();
			this.labErrorReg = new System.Windows.Forms.Label();
			this.bApplyReg2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txtReg = new System.Windows.Forms.TextBox();
			this.labRegNumAUthorized = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panStartup = new System.Windows.Forms.Panel();
			this.chkRunOnStartup = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblCoverageTrackerVersion = new System.Windows.Forms.Label();
			this.proxySettingsControl = new Syvetix.PayrollInspector.SettingsScreensAndControls.ProxySettingsControl();
			this.panAbout.SuspendLayout();
			this.panRegistration.SuspendLayout();
			this.panStartup.SuspendLayout();
			this.SuspendLayout();
			// 
			// panAbout
			// 
			this.panAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panAbout.BackColor = System.Drawing.Color.White;
			this.panAbout.Controls.Add(this.label3);
			this.panAbout.Controls.Add(this.lblCoverageTrackerVersion);
			this.panAbout.Controls.Add(this.llViewChangeList);
			this.panAbout.Controls.Add(this.lblLastupdateText);
			this.panAbout.Controls.Add(this.lblLastUpdateDate);
			this.panAbout.Controls.Add(this.llChangeConnection);
			this.panAbout.Controls.Add(this.label15);
			this.panAbout.Controls.Add(this.lConnected);
			this.panAbout.Controls.Add(this.label4);
			this.panAbout.Controls.Add(this.label10);
			this.panAbout.Controls.Add(this.label12);
			this.panAbout.Controls.Add(this.lVersion);
			this.panAbout.Controls.Add(this.lTrackerVersion);
			this.panAbout.Controls.Add(this.lGSUtils);
			this.panAbout.Location = new System.Drawing.Point(20, 466);
			this.panAbout.Name = "panAbout";
			this.panAbout.Size = new System.Drawing.Size(658, 188);
			this.panAbout.TabIndex = 16;
			// 
			// llViewChangeList
			// 
			this.llViewChangeList.AutoSize = true;
			this.llViewChangeList.Location = new System.Drawing.Point(282, 121);
			this.llViewChangeList.Name = "llViewChangeList";
			this.llViewChangeList.Size = new System.Drawing.Size(103, 13);
			this.llViewChangeList.TabIndex = 13;
			this.llViewChangeList.TabStop = true;
			this.llViewChangeList.Text = "View DPI Changelist";
			this.llViewChangeList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llViewChangeList_LinkClicked);
			// 
			// lblLastupdateText
			// 
			this.lblLastupdateText.AutoSize = true;
			this.lblLastupdateText.ForeColor = System.Drawing.Color.Black;
			this.lblLastupdateText.Location = new System.Drawing.Point(16, 121);
			this.lblLastupdateText.Name = "lblLastupdateText";
			this.lblLastupdateText.Size = new System.Drawing.Size(115, 13);
			this.lblLastupdateText.TabIndex = 12;
			this.lblLastupdateText.Text = "Last Automatic Update";
			// 
			// lblLastUpdateDate
			// 
			this.lblLastUpdateDate.ForeColor = System.Drawing.Color.Black;
			this.lblLastUpdateDate.Location = new System.Drawing.Point(166, 121);
			this.lblLastUpdateDate.Name = "lblLastUpdateDate";
			this.lblLastUpdateDate.Size = new System.Drawing.Size(100, 13);
			this.lblLastUpdateDate.TabIndex = 11;
			this.lblLastUpdateDate.Text = "Loading...";
			// 
			// llChangeConnection
			// 
			this.llChangeConnection.AutoSize = true;
			this.llChangeConnection.Location = new System.Drawing.Point(282, 67);
			this.llChangeConnection.Name = "llChangeConnection";
			this.llChangeConnection.Size = new System.Drawing.Size(101, 13);
			this.llChangeConnection.TabIndex = 10;
			this.llChangeConnection.TabStop = true;
			this.llChangeConnection.Text = "Change Connection";
			this.llChangeConnection.Visible = false;
			this.llChangeConnection.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llChangeConnection_LinkClicked);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.Black;
			this.label15.Location = new System.Drawing.Point(30, 6);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(43, 15);
			this.label15.TabIndex = 9;
			this.label15.Text = "About";
			// 
			// lConnected
			// 
			this.lConnected.Location = new System.Drawing.Point(272, 32);
			this.lConnected.Name = "lConnected";
			this.lConnected.Size = new System.Drawing.Size(284, 84);
			this.lConnected.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(51, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(82, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Tracker Version";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(63, 65);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(70, 13);
			this.label10.TabIndex = 6;
			this.label10.Text = "Utility Version";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Location = new System.Drawing.Point(34, 37);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(97, 13);
			this.label12.TabIndex = 1;
			this.label12.Text = "Application Version";
			// 
			// lVersion
			// 
			this.lVersion.ForeColor = System.Drawing.Color.Black;
			this.lVersion.Location = new System.Drawing.Point(166, 37);
			this.lVersion.Name = "lVersion";
			this.lVersion.Size = new System.Drawing.Size(100, 13);
			this.lVersion.TabIndex = 2;
			this.lVersion.Text = "Loading...";
			// 
			// lTrackerVersion
			// 
			this.lTrackerVersion.ForeColor = System.Drawing.Color.Black;
			this.lTrackerVersion.Location = new System.Drawing.Point(166, 93);
			this.lTrackerVersion.Name = "lTrackerVersion";
			this.lTrackerVersion.Size = new System.Drawing.Size(100, 13);
			this.lTrackerVersion.TabIndex = 4;
			this.lTrackerVersion.Text = "Loading...";
			// 
			// lGSUtils
			// 
			this.lGSUtils.ForeColor = System.Drawing.Color.Black;
			this.lGSUtils.Location = new System.Drawing.Point(166, 65);
			this.lGSUtils.Name = "lGSUtils";
			this.lGSUtils.Size = new System.Drawing.Size(100, 13);
			this.lGSUtils.TabIndex = 3;
			this.lGSUtils.Text = "Loading...";
			// 
			// panRegistration
			// 
			this.panRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panRegistration.BackColor = System.Drawing.Color.White;
			this.panRegistration.Controls.Add(this.chkInternalUpdates);
			this.panRegistration.Controls.Add(this.label5);
			this.panRegistration.Controls.Add(this.labServiceLevel);
			this.panRegistration.Controls.Add(this.labRegExpires);
			this.panRegistration.Controls.Add(this.labErrorReg);
			this.panRegistration.Controls.Add(this.bApplyReg2);
			this.panRegistration.Controls.Add(this.label2);
			this.panRegistration.Controls.Add(this.txtReg);
			this.panRegistration.Controls.Add(this.labRegNumAUthorized);
			this.panRegistration.Location = new System.Drawing.Point(20, 40);
			this.panRegistration.Name = "panRegistration";
			this.panRegistration.Size = new System.Drawing.Size(658, 130);
			this.panRegistration.TabIndex = 15;
			// 
			// chkInternalUpdates
			// 
			this.chkInternalUpdates.AutoSize = true;
			this.chkInternalUpdates.Location = new System.Drawing.Point(476, 32);
			this.chkInternalUpdates.Name = "chkInternalUpdates";
			this.chkInternalUpdates.Size = new System.Drawing.Size(104, 17);
			this.chkInternalUpdates.TabIndex = 19;
			this.chkInternalUpdates.Text = "Internal Updates";
			this.chkInternalUpdates.UseVisualStyleBackColor = true;
			this.chkInternalUpdates.Visible = false;
			this.chkInternalUpdates.CheckedChanged += new System.EventHandler(this.chkInternalUpdates_CheckedChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(30, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 15);
			this.label5.TabIndex = 13;
			this.label5.Text = "Registration";
			// 
			// labServiceLevel
			// 
			this.labServiceLevel.ForeColor = System.Drawing.Color.Green;
			this.labServiceLevel.Location = new System.Drawing.Point(80, 110);
			this.labServiceLevel.Name = "labServiceLevel";
			this.labServiceLevel.Size = new System.Drawing.Size(501, 15);
			this.labServiceLevel.TabIndex = 20;
			// 
			// labRegExpires
			// 
			this.labRegExpires.ForeColor = System.Drawing.Color.Green;
			this.labRegExpires.Location = new System.Drawing.Point(80, 59);
			this.labRegExpires.Name = "labRegExpires";
			this.labRegExpires.Size = new System.Drawing.Size(501, 13);
			this.labRegExpires.TabIndex = 18;
			// 
			// labErrorReg
			// 
			this.labErrorReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labErrorReg.ForeColor = System.Drawing.Color.Black;
			this.labErrorReg.Location = new System.Drawing.Point(80, 59);
			this.labErrorReg.Name = "labErrorReg";
			this.labErrorReg.Size = new System.Drawing.Size(501, 41);
			this.labErrorReg.TabIndex = 17;
			// 
			// bApplyReg2
			// 
			this.bApplyReg2.ForeColor = System.Drawing.Color.Black;
			this.bApplyReg2.Location = new System.Drawing.Point(347, 28);
			this.bApplyReg2.Name = "bApplyReg2";
			this.bApplyReg2.Size = new System.Drawing.Size(78, 23);
			this.bApplyReg2.TabIndex = 1;
			this.bApplyReg2.Text = "Register";
			this.bApplyReg2.UseVisualStyleBackColor = true;
			this.bApplyReg2.Click += new System.EventHandler(this.bAuthorizeRegistration_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(47, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Registration Key";
			// 
			// txtReg
			// 
			this.txtReg.ForeColor = System.Drawing.Color.Black;
			this.txtReg.Location = new System.Drawing.Point(144, 29);
			this.txtReg.Name = "txtReg";
			this.txtReg.Size = new System.Drawing.Size(181, 20);
			this.txtReg.TabIndex = 0;
			this.txtReg.WordWrap = false;
			// 
			// labRegNumAUthorized
			// 
			this.labRegNumAUthorized.ForeColor = System.Drawing.Color.Green;
			this.labRegNumAUthorized.Location = new System.Drawing.Point(80, 84);
			this.labRegNumAUthorized.Name = "labRegNumAUthorized";
			this.labRegNumAUthorized.Size = new System.Drawing.Size(501, 13);
			this.labRegNumAUthorized.TabIndex = 19;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(194, 24);
			this.label1.TabIndex = 14;
			this.label1.Text = "Application Settings";
			// 
			// panStartup
			// 
			this.panStartup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panStartup.BackColor = System.Drawing.Color.White;
			this.panStartup.Controls.Add(this.chkRunOnStartup);
			this.panStartup.Controls.Add(this.label6);
			this.panStartup.Location = new System.Drawing.Point(20, 660);
			this.panStartup.Name = "panStartup";
			this.panStartup.Size = new System.Drawing.Size(658, 29);
			this.panStartup.TabIndex = 17;
			// 
			// chkRunOnStartup
			// 
			this.chkRunOnStartup.AutoSize = true;
			this.chkRunOnStartup.Location = new System.Drawing.Point(89, 6);
			this.chkRunOnStartup.Name = "chkRunOnStartup";
			this.chkRunOnStartup.Size = new System.Drawing.Size(370, 17);
			this.chkRunOnStartup.TabIndex = 10;
			this.chkRunOnStartup.Text = "Automatically run all enabled trackers on startup and connection change.";
			this.chkRunOnStartup.UseVisualStyleBackColor = true;
			this.chkRunOnStartup.CheckedChanged += new System.EventHandler(this.chkRunOnStartup_CheckedChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(30, 6);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 15);
			this.label6.TabIndex = 9;
			this.label6.Text = "Startup";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(3, 149);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(131, 13);
			this.label3.TabIndex = 15;
			this.label3.Text = "Coverage Tracker Version";
			// 
			// lblCoverageTrackerVersion
			// 
			this.lblCoverageTrackerVersion.ForeColor = System.Drawing.Color.Black;
			this.lblCoverageTrackerVersion.Location = new System.Drawing.Point(166, 149);
			this.lblCoverageTrackerVersion.Name = "lblCoverageTrackerVersion";
			this.lblCoverageTrackerVersion.Size = new System.Drawing.Size(100, 13);
			this.lblCoverageTrackerVersion.TabIndex = 14;
			this.lblCoverageTrackerVersion.Text = "Loading...";
			// 
			// proxySettingsControl
			// 
			this.proxySettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.proxySettingsControl.BackColor = System.Drawing.Color.White;
			this.proxySettingsControl.IsEmbedded = true;
			this.proxySettingsControl.Location = new System.Drawing.Point(20, 176);
			this.proxySettingsControl.MaximumSize = new System.Drawing.Size(1200, 1000);
			this.proxySettingsControl.Name = "proxySettingsControl";
			this.proxySettingsControl.Size = new System.Drawing.Size(658, 36);
			this.proxySettingsControl.TabIndex = 18;
			this.proxySettingsControl.SizeChanged += new System.EventHandler(this.proxySettingsControl_SizeChanged);
			// 
			// MainSettingsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.proxySettingsControl);
			this.Controls.Add(this.panStartup);
			this.Controls.Add(this.panAbout);
			this.Controls.Add(this.panRegistration);
			this.Controls.Add(this.label1);
			this.Name = "MainSettingsControl";
			this.Size = new System.Drawing.Size(697, 703);
			this.panAbout.ResumeLayout(false);
			this.panAbout.PerformLayout();
			this.panRegistration.ResumeLayout(false);
			this.panRegistration.PerformLayout();
			this.panStartup.ResumeLayout(false);
			this.panStartup.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #region Control Declarations
        /// <summary>
        /// Control fields filled by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panAbout;
        private LinkLabel llViewChangeList;
        private Label lblLastupdateText;
        private Label lblLastUpdateDate;
        private LinkLabel llChangeConnection;
        private Label label15;
        private Label lConnected;
        private Label label4;
        private Label label10;
        private Label label12;
        private Label lVersion;
        private Label lTrackerVersion;
        private Label lGSUtils;
        private Panel panRegistration;
        private CheckBox chkInternalUpdates;
        private Label label5;
        private Label labServiceLevel;
        private Label labRegExpires;
        /// <summary>
        /// labErrorReg shares its location with labRegExpires, so the BringToFront calls in
        /// ValidateRegistrationKey keep it above the expiry text.
        /// </summary>
        private Label labErrorReg;
        private Button bApplyReg2;
        private Label label2;
        private TextBox txtReg;
        private Label labRegNumAUthorized;
        private Label label1;
        private Panel panStartup;
        private CheckBox chkRunOnStartup;
        private Label label6;
        /// <summary>
        /// Changes to its height drive the restacking of panAbout and panStartup.
        /// </summary>
        private ProxySettingsControl proxySettingsControl;
        private Label label3;
        private System.Windows.Forms.Label lblCoverageTrackerVersion;
        #endregion

    }
}
