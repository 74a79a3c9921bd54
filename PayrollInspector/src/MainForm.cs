/*
 * Runs the main window of a tray-resident payroll inspection tool. It opens shared SQL connections
 * from static login fields, loads tracker plug-ins from DLLs beside the executable, shows each one
 * as a widget, and rechecks them on a System.Timers timer. The content screens all sit at the same
 * position and size, and the sidebar handlers choose one with BringToFront; most of them first
 * require an authorized registration. MainForm_Load runs startup in a fixed order: data source,
 * database check, settings (which assign the static s that Registration reads), trackers, then the
 * timer. Closing only hides the window to the tray unless ShouldReallyClose was set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Syvetix.GSUtils;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using DiagnosticsProcess = System.Diagnostics.Process;
using DrawingIcon = System.Drawing.Icon;
using Syvetix.GSLocalTaxUpdater;
using System.Runtime.InteropServices;
using System.Text;
using Syvetix.PayrollInspector.SettingsScreensAndControls;
using Syvetix.PayrollInspector.New;
using Syvetix.PayrollInspector.Reports;
using Microsoft.Win32;
using System.Threading.Tasks;
using System.Timers;
using Syvetix.PayrollInspector.Geocode;
using WPFControlsLibrary;
using Syvetix.PayrollInspector.SystemTrayForms;
using Timer = System.Timers.Timer;

namespace Syvetix.PayrollInspector
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Built in MainForm_Load from Scon1's connection string. The same instance goes to every
        /// tracker's InitTracker, to the work locations screen and to the advanced settings dialog.
        /// It is null until Load runs.
        /// </summary>
        private IDpiDataSource _mainFormDataSource;

        /// <summary>
        /// Tray icon states ordered by severity. row_TrackerStateChanged compares them numerically
        /// and only raises the level, so the values must keep increasing from OK to ERRORED.
        /// </summary>
        private static readonly int IconStatus_OK = 0;
        private static readonly int IconStatus_THINKING = 1;
        private static readonly int IconStatus_ALERT = 2;
        private static readonly int IconStatus_ERRORED = 3;

        /// <summary>
        /// Last status handed to SetFormIcons. It starts at OK and is overwritten on each call,
        /// including by the THINKING status that Load sets.
        /// </summary>
        private int currentIconStatus = IconStatus_OK;
        /// <summary>
        /// Sent as the first argument of the tax-code service query in GetTaxChangesSince.
        /// </summary>
        public static string webkey = "YOUR_WEB_KEY";
        /// <summary>
        /// Guards the lazy creation in GSServiceSingleton so that concurrent callers end up sharing
        /// one instance.
        /// </summary>
        private static object gsLockObject = new object();

        /// <summary>
        /// Public HTML fragment made of two line breaks followed by small-print text, so it can be
        /// appended after other HTML.
        /// </summary>
        public static string disclaimer = "<br><br><small>Syvetix has made every attempt to ensure the accuracy of this information, but it is your responsibility to ensure that the local tax information provided by this application is accurate and applicable to your corporation.  Syvetix will not be liable for any penalties or adverse consequences resulting from updating your accounting system with these changes.</small>";

        /// <summary>
        /// Created in the constructor only when HideOnStartup is false, and closed in Load's
        /// finally under the same condition. It stays null otherwise, so every use checks
        /// HideOnStartup first.
        /// </summary>
        private Splash splashScreen;

        //SQL connection info
        public static string serverName;
        /// <summary>
        /// These login fields must be filled before the form is constructed, because the
        /// constructor already reads Scon1, which builds its connection from them. databaseName is
        /// also the company key that AddButtonsToCompanySelector looks up.
        /// </summary>
        public static string databaseName;
        public static string userName;
        public static string password;
        /// <summary>
        /// Passed to every GetSqlConnection call. The test connection in bSubCompany_Clicked
        /// ignores it and uses a user ID and password.
        /// </summary>
        public static bool IsWindowsAuth;
        /// <summary>
        /// When true, no splash is created. Load then logs a minimized start, shows an "updated"
        /// balloon and leaves the window hidden in the tray.
        /// </summary>
        public static bool HideOnStartup;
        /// <summary>
        /// Three independent connections, each built lazily with the same login by its own
        /// property. ResetAllConnections closes and clears all three at once.
        /// </summary>
        private static SqlConnection scon1;
        private static SqlConnection scon2;
        private static SqlConnection scon3;
        private static GSService GSServiceInternal;

        /// <summary>
        /// Windows message for a left-button press in the non-client area (title bar or border).
        /// WndProc treats it as a click that closes the company dropdown.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;

        /// <summary>
        /// Elapsed on a System.Timers timer runs on a thread-pool thread, which is why the icon and
        /// alert-label updates check InvokeRequired. The timer is stopped for the length of each
        /// check and restarted afterwards.
        /// </summary>
        private Timer trackerCheckTimer;

        /// <summary>
        /// Trackers loaded for this registration. It is null until InitializeAvailableTrackers
        /// assigns it and is left as an empty list when loading fails; ActiveTrackers hides the
        /// null case for outside callers.
        /// </summary>
        internal List<Tracker> activeTrackers;

        /// <summary>
        /// Settings screen instance assigned in MainForm_Load. The static Registration property
        /// reads it, so anything that touches Registration before that assignment fails.
        /// </summary>
        public static MainSettingsControl s;

        /// <summary>
        /// Backed by the application's user settings. The setter saves at once, so a change
        /// survives a restart without another Save call.
        /// </summary>
        public static bool UseInternalUpdates
        {
            get
            {
                return Properties.Settings.Default.InternalUpdates;
            }
            set
            {
                Properties.Settings.Default.InternalUpdates = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Text form of UseInternalUpdates. It is passed to ManualUpdateForm and appended to the
        /// updater arguments as "UpdateMode:Internal" or "UpdateMode:Standard".
        /// </summary>
        public static string UpdateMode
        {
            get
            {
                if (UseInternalUpdates) return "Internal";
                return "Standard";
            }
        }

        /// <summary>
        /// Closes any open shared connection and drops all three references. The next read of
        /// Scon1, Scon2 or Scon3 then builds a new connection from the current static login fields.
        /// </summary>
        public static void ResetAllConnections()
        {
            if (scon1 != null && scon1.State == ConnectionState.Open) scon1.Close();
            if (scon2 != null && scon2.State == ConnectionState.Open) scon2.Close();
            if (scon3 != null && scon3.State == ConnectionState.Open) scon3.Close();

            scon3 = null;
            scon2 = null;
            scon1 = null;
        }
        /// <summary>
        /// Builds the connection when it is missing or its connection string is empty, then opens
        /// it if it is in any state other than Open, so every caller receives the same open
        /// connection.
        /// </summary>
        public static SqlConnection Scon1
        {
            get
            {
                if (scon1 == null || scon1.ConnectionString == string.Empty)
                {
                    scon1 = GreatPlains.GetSqlConnection(serverName, databaseName, userName, password, false, IsWindowsAuth);
                }
                if (scon1.State != ConnectionState.Open)
                    scon1.Open();
                return scon1;
            }
        }
        /// <summary>
        /// Same lazy open-on-read pattern as Scon1, on its own field.
        /// llAdvancedSettings_LinkClicked copies its connection string into a separate connection.
        /// </summary>
        public static SqlConnection Scon3
        {
            get
            {
                if (scon3 == null || scon3.ConnectionString == string.Empty)
                {
                    scon3 = GreatPlains.GetSqlConnection(serverName, databaseName, userName, password, false, IsWindowsAuth);
                }
                if (scon3.State != ConnectionState.Open)
                    scon3.Open();
                return scon3;
            }
        }
        /// <summary>
        /// Same lazy open-on-read pattern as Scon1, kept on a third connection object.
        /// </summary>
        public static SqlConnection Scon2
        {
            get
            {
                if (scon2 == null || scon2.ConnectionString == string.Empty)
                {
                    scon2 = GreatPlains.GetSqlConnection(serverName, databaseName, userName, password, false, IsWindowsAuth);
                }
                if (scon2.State != ConnectionState.Open)
                    scon2.Open();
                return scon2;
            }
        }

        public static string GeocoderKey
        {
            get
            {
                return "YOUR_GEOCODER_KEY";
            }
        }
        /// <summary>
        /// Minutes between scheduled checks, converted to milliseconds for the timer. The default
        /// of 5 minutes gives 300,000 ms; a registration whose ParentCompanyID is 27160 gets 30
        /// minutes, or 1,800,000 ms. The ?? 0 only covers a null registration value, because
        /// Registration itself reads s and needs the settings loaded.
        /// </summary>
        private double CheckTimerInterval
        {
            get
            {
                int minutes = 5;
                if (((int?)Registration?.ParentCompanyID ?? 0) == 27160) minutes = 30;
                return TimeSpan.FromMinutes(minutes).TotalMilliseconds;
            }
        }

        /// <summary>
        /// Creates the service client once under gsLockObject and returns that same instance
        /// afterwards. GetTaxChangesSince casts it to the SOAP client type.
        /// </summary>
        public static GSService GSServiceSingleton
        {
            get
            {
                lock (gsLockObject)
                {
                    if (GSServiceInternal == null)
                    {
                        GSServiceInternal = new GSService("");
                    }
                    return GSServiceInternal;
                }
            }
        }

        /// <summary>
        /// The order of these steps matters. Controls are created first and the splash appears
        /// next. TLS 1.2 is then forced and the logger is pointed at Scon1, which opens the shared
        /// connection, so the static login fields must already hold valid values.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            
            // Keeps these five buttons out of the Tab order.
            bNew.TabStop = bReport.TabStop = bSettings.TabStop = bGeocode.TabStop = bUpdate.TabStop = false;

            //If start minimized is off, show splash
            if (!HideOnStartup)
            {
                splashScreen = new Splash();
                splashScreen.ShowInTaskbar = false;
                splashScreen.Show();
            }

            if (this.DesignMode)
            {                
                return;
            }
            // Sets the process-wide protocol for later HTTPS calls, such as the tax-code service,
            // to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        
            TheirCompanyLogger.InitLogFor(-1, databaseName, Scon1.ConnectionString);
                        
            string binPath = GeneralProperties.RecordPayrollInspectorPathInformation();

            TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Startup", null, null, EventInitiators.Software, "Recording Payroll Inspector Path", binPath, EventReportVisibility.Both);

            // The form stays fully transparent until MainForm_Load's finally sets Opacity to 1.
            // The half-built window is never visible, and the splash covers the wait.
            this.Opacity = 0;//hide form until it is fully loaded
        }

        /// <summary>
        /// Asks the tax-code service for codes changed since the given UTC time and returns only
        /// how many came back. A service failure throws to the caller.
        /// </summary>
        private int GetTaxChangesSince(DateTime sinceTimeUTC)
        {
            return ((GSSecureServiceSoapClient)GSServiceSingleton).GetGSLocalTaxCodesChangedSince(webkey, sinceTimeUTC).Length;
        }

        /// <summary>
        /// Fills the summary panel of the older home screen from the newest geocoding and
        /// tax-update audit entries. When an audit entry is missing, the label shows the time one
        /// day ago and the tax count runs from a fixed early date, so every change on record is
        /// counted.
        /// </summary>
        private void SetHomescreenTrackers()
        {
            var lastGeocode = AuditLogger.GetLatestAuditForAction(AuditLogger.Actions.GEOCODING, Scon1);
            var lastTaxUpdate = AuditLogger.GetLatestAuditForAction(AuditLogger.Actions.TAXUPDATE, Scon1);
            int employeesHired = 0;
            int employeesWhoChangedLocations = 0;

            if (lastGeocode != null)
            {
                lblLastGeoCode.Text = "Last update: " + lastGeocode.TIMESTAMPUTC.ToLocalTime().ToString("g");
            }
            else
            {
                lblLastGeoCode.Text = "Last update: " + DateTime.Now.AddDays(-1).ToString("g");
            }

            int totalChanges = employeesHired + employeesWhoChangedLocations;
            // N0 adds group separators and no decimals, so 1234 shows as "1,234" under an en-US
            // culture.
            lblTotalChanges.Text = totalChanges.ToString("N0");
            // Only an exact count of 1 switches the header to the singular.
            if (totalChanges == 1)
            {
                labEmployeeChangesHeader.Text = "Employee Changed";
            }
            lblEmployeesHired.Text = employeesHired.ToString("N0");
            lblEmployeesWhoChangedLocations.Text = employeesWhoChangedLocations.ToString("N0");

            int taxChanges = 0;
            if (lastTaxUpdate != null)
            {
                lblLastRateUpdate.Text = "Last update: " + lastTaxUpdate.TIMESTAMPUTC.ToLocalTime().ToString("g");
                taxChanges = GetTaxChangesSince(lastTaxUpdate.TIMESTAMPUTC);
            }
            else
            {
                lblLastRateUpdate.Text = "Last update: " + DateTime.Now.AddDays(-1).ToString("g");
                taxChanges = GetTaxChangesSince(new DateTime(1900, 1, 1));
            }

            // A count of 100 or more leaves the label's previous text in place.
            if (taxChanges < 100)
            {
                lblTaxRateChanges.Text = taxChanges.ToString("N0");
            }
            if (taxChanges == 1)
            {
                labTaxChangesHeader.Text = "Tax Rate Changed";
            }
        }

        /// <summary>
        /// Status-strip feedback for a connectivity test run elsewhere: black text on success, red
        /// on failure.
        /// </summary>
        public void ReportInternetTestResult(bool success)
        {
            if (success)
            {
                tsInternetConnection.Text = "Internet Connection Established";
                tsInternetConnection.ForeColor = Color.Black;
                return;
            }
            tsInternetConnection.Text = "Internet Connection Failed";
            tsInternetConnection.ForeColor = Color.Red;
        }

        /// <summary>
        /// Startup runs as async void, so everything before the first await executes synchronously
        /// on the UI thread. Each failure branch returns, and the finally still reveals or hides
        /// the form and closes the splash. The steps depend on each other: the data source comes
        /// from Scon1, the database check runs before any tracker touches the data, and settings
        /// load before Registration is read.
        /// </summary>
        private async void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.DesignMode)
                {
                    return;
                }

                // A minimized start also shows an "updated" balloon and hides the window. The
                // finally below hides it again after setting Opacity to 1.
                if (HideOnStartup)
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Startup", null, null, EventInitiators.Software, "Application Start", "Main Form set to start up minimized");
                    ShowBalloonMessage("Payroll Inspector has been successfully updated", "Updates Applied", ToolTipIcon.Info, 5);
                    this.Hide();
                }

                // Built from the already open Scon1. The trackers, the work-locations screen and
                // the advanced settings dialog all receive this one instance.
                _mainFormDataSource = new GPDpiDataSource(Scon1.ConnectionString);
                // The tray starts on the THINKING icon until InitializeAvailableTrackers or a
                // later state change replaces it.
                SetFormIcons(IconStatus_THINKING);

                var activatedTrackers = Properties.Settings.Default.ActivatedTrackers;

                // Shows the home panel disabled under a loading label. The DoEvents calls let the
                // window repaint before the blocking work that follows.
                panContentHome.BringToFront();
                this.Cursor = Cursors.WaitCursor;
                labProgramLoading.Visible = true;
                panContentHome.Enabled = false;
                labProgramLoading.BringToFront();
                Application.DoEvents();

                tsGPConnection.Text = "Connected to " + Scon1.DataSource + "." + Scon1.Database;
                Application.DoEvents();

                try
                {
                    // Reads every GSHASH entry whose key starts with "Address" and writes them
                    // into one log event as KEY:VALUE pairs joined with no separator. A failure
                    // here is only logged, and startup continues.
                    var addressSettings = new StringBuilder();
                    using (var com = Scon1.CreateCommand())
                    {
                        if (com.Connection.State != ConnectionState.Open)
                            com.Connection.Open();

                        com.CommandText = "SELECT [KEY], [VALUE] FROM GSHASH WHERE [KEY] LIKE 'Address%'";
                        using (var reader = (GSSqlDataReader)com.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                addressSettings.Append(reader.GetString("KEY") + ":" + reader.GetString("VALUE"));
                            }
                        }
                    }

                    TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Startup", null, null, EventInitiators.Software, "GSHash Address Settings", addressSettings.ToString(), EventReportVisibility.Both);
                }
                catch (Exception ex)
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Startup", null, null, EventInitiators.Software, "Error Getting Settings", "We were unable to get settings of GSHASH", EventReportVisibility.Both, null, ex);
                }

                try
                {
                    // The company selector gets a separate connection because it switches its
                    // connection to the system database. Passing Scon1 would move the shared
                    // connection off the company database.
                    AddButtonsToCompanySelector(GreatPlains.GetSqlConnection(serverName, databaseName, userName, password, false, IsWindowsAuth));

                    if (!HideOnStartup)
                    {
                        // splashScreen is null on a hidden start, so the status text is set only
                        // when the splash exists.
                        splashScreen.loadingLabel.Text = "Checking Database for Compatibility. Please do not close DPI during this process.";
                    }

                    if (!_mainFormDataSource.InitializeDataSource(true))
                    {
                        // Close() goes through MainForm_FormClosing. ShouldReallyClose is set
                        // first, so the form really closes and loading stops here.
                        ShouldReallyClose = true;
                        Close();
                        return;
                    }
                    // The local tax codes are listed once the install scripts have created gslmapping.
                    Task.Run(() => localCodeIdentificationSettingsSingleton.mapCodes1.ResetAvailableTaxCodesBasedOnSpecials());

                    TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Startup", null, null, EventInitiators.Software, "Application Start", "Main Form Beginning Load");

                    // This catch only sees failures while creating or starting the task. Anything
                    // Init throws stays on the pool thread inside the task.
                    try
                    {
                        Task workLocationsTask = new Task(new Action(() => settingsWorkLocationJursSingleton.Init(_mainFormDataSource)));
                        workLocationsTask.Start();
                    }
                    catch (Exception ex)
                    {
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Startup", null, null, EventInitiators.Software, "Unexpceted error iniatilizing work locations on thread", "Dynamics Payroll Inspector was unable to load work location settings.", EventReportVisibility.None, null, ex);
                    }

                    try
                    {
                        // The settings store is pointed at this company's connection before the
                        // settings control loads. s is assigned before the await, so Registration
                        // works once loading returns.
                        LocalDBSettingsStore.InitForConnection(Scon1.ConnectionString, LocalDBSettingsStore.CacheMode.Cached);
                        s = mainSettingsControlSingleton;
                        await s.LoadSettingsAsync();
                    }
                    catch (Exception ex)
                    {
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Settings", null, null, EventInitiators.Software, "Unexpceted error starting application", "Dynamics Payroll Inspector was unable to load configuration settings and can not start.", EventReportVisibility.None, null, ex);
                        VisualUtils.ShowError("Dynamics Payroll Inspector was unable to load configuration settings and can not start.", "Configuration Error");
                        // This Close() is cancelled into a hide by MainForm_FormClosing,
                        // so the process keeps running in the tray after the error box.
                        Close();
                        return;
                    }

                    // Without a valid, authorized registration, the settings screen is shown and
                    // loading stops here. The finally still reveals the form, but no trackers or
                    // timer are started.
                    if (s.Registration == null || s.Registration.PublicError != null || !s.Registration.IsAuthorized)
                    {
                        bSettings_Click(bSettings, null);
                        return;
                    }

                    // Manual update checks become available only on this authorized path.
                    tsmiCheckForUpdates.Enabled = true;

                    // ManualUpdatesApplied is saved as true by tsmiCheckForUpdates_Click, so the
                    // dialog is offered again at every start. OK reapplies updates without waiting
                    // for a minimized window; Cancel clears the flag.
                    if (Properties.Settings.Default.ManualUpdatesApplied)
                    {
                        var updateForm = new ManualUpdateForm(s.Registration.ParentCompanyID, true, UpdateMode);
                        if (updateForm.ShowDialog() == DialogResult.OK)
                        {
                            Properties.Settings.Default.ManualUpdatesApplied = true;
                            Properties.Settings.Default.Save();
                            DoUpdates(false);
                        }
                        else
                        {
                            Properties.Settings.Default.ManualUpdatesApplied = false;
                            Properties.Settings.Default.Save();
                        }
                    }

                    // Only a positive parent company ID is remembered. Zero or a negative value
                    // keeps the last saved one.
                    if (s.Registration.ParentCompanyID > 0)
                    {
                        Properties.Settings.Default.LastParentCompanyID = s.Registration.ParentCompanyID;
                        Properties.Settings.Default.Save();
                    }

                    tsRegKey.Text = "Authorized User";
                    // The audit log button is disabled in the designer and enabled only on this
                    // authorized path, which is why bAuditLog_Click has no registration check of
                    // its own.
                    bAuditLog.Enabled = true;
                }
                catch (Exception ex)
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Startup", null, null, EventInitiators.Software, "Unexpected error starting application", "Main Form End of Load", EventReportVisibility.None, null, ex);
                    VisualUtils.ShowError("The Dynamics Payroll Inspector was unable to load properly and must close.", "Unable to Load");
                    // ShouldReallyClose is still false here, so this Close is also cancelled into
                    // a hide. The inner catch only absorbs a failure of Close itself.
                    try
                    {
                        Close();
                        return;
                    }
                    catch
                    {
                    }
                }

                if (!HideOnStartup)
                {
                    splashScreen.loadingLabel.Text = "Loading Trackers and Settings....";
                }

                // Trackers are loaded first and their widgets sorted. Then every control in the
                // window, including the new widgets, gets the click hook that closes the company
                // dropdown.
                InitializeAvailableTrackers();
                ReorderTrackers();
                HookControl(this);
            }
            catch (Exception ex)
            {
                // An error that escapes the steps above is only logged. The finally still shows or
                // hides the form.
                TheirCompanyLogger.For(null).LogFullEvent(null, null, null, null, EventInitiators.Software, "Application Start", "Global Error initializing the Payroll Inspector", EventReportVisibility.None, null, ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;

                // These branches mirror the constructor: the splash exists only when HideOnStartup
                // is false.
                if (HideOnStartup)
                {
                    this.Opacity = 1;
                    this.Hide();
                }
                else
                {
                    // Centers the form on the splash's center, clamped at 0 on each axis. For a
                    // splash at (400, 300) sized 400 by 200 and a form 1000 by 769, the center is
                    // (600, 400), so X = 600 - 500 = 100 and Y = 400 - 384 = 16.
                    var location = new Point(splashScreen.Left + splashScreen.Width / 2, splashScreen.Top + splashScreen.Height / 2);
                    location.X = Math.Max(0, location.X - this.Width / 2);
                    location.Y = Math.Max(0, location.Y - this.Height / 2);
                    this.Location = location;

                    splashScreen.Close();
                    this.Opacity = 1;
                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                }

                labProgramLoading.Visible = false;
                panContentHome.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the trackers this registration allows and initializes each with the shared data
        /// source and settings. It adds a widget for each initialized tracker, shows pending update
        /// notices, adjusts the sidebar, optionally runs a first inspection and starts the timer.
        /// An unauthorized registration returns at once, so no timer starts.
        /// </summary>
        public void InitializeAvailableTrackers()
        {
            if (!Registration.IsAuthorized)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, null, null, null, EventInitiators.Software, "Tracker Init", "Tried to initialize DPI but registration is not authorized.");
                return;
            }

            // Static values on TrackerVariables, set from the current registration before any
            // tracker is built.
            Trackers.TrackerVariables.sqlConnectionString = Scon1.ConnectionString;
            Trackers.TrackerVariables.RegisteredParentCompanyID = Registration.ParentCompanyID;
            Trackers.TrackerVariables.RegisteredChildCompanyID = Registration.ChildCompanyID;
            Trackers.TrackerVariables.TheirCompanyID = Registration.TheirCompanyID;

            // One ID shared by every log event of this load, so the events can be grouped.
            var correlationID = Guid.NewGuid().ToString();

            try
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Application.TrackerLoad", null, correlationID, EventInitiators.Software, "Loading up homescreen trackers", null, EventReportVisibility.None, "reg level is " + Registration.RegistrationLevel);

                // Enum.Parse throws when the registration level text is not a
                // TrackerRegistrationLevels name. The outer catch then leaves activeTrackers as an
                // empty list.
                var regLevel = (TrackerRegistrationLevels)Enum.Parse(typeof(TrackerRegistrationLevels), Registration.RegistrationLevel);

                activeTrackers = new List<Tracker>(GetAllTrackersForMyRegistrationLevel());

                var activatedTrackers = Properties.Settings.Default.ActivatedTrackers;

                var updatesThatClientNeedsToBeNotifiedAbout = new List<TrackerUpdateInfo>();

                // Iterates a sorted copy so trackers initialize in DisplayOrder. If one tracker
                // fails, the failure is logged and the rest still load.
                foreach (var row in activeTrackers.OrderBy(row => row.DisplayOrder).ToList())
                {
                    try
                    {
                        // ActivatedTrackers is one "~"-separated string, maintained by
                        // ckEnable_CheckedChanged. A tracker starts enabled when its ID appears
                        // anywhere in it.
                        row.InitTracker(this._mainFormDataSource, Properties.Settings.Default.ActivatedTrackers.Contains(row.ID), LocalDBSettingsStore.MySettings,
                                        Registration.ParentCompanyID, Registration.ChildCompanyID, Registration.TheirCompanyID, Registration.EIN);

                        if (row.Initialized)
                        {
                            TheirCompanyLogger.For(null).LogFullEvent(null, "Application.TrackerLoad", null, correlationID, EventInitiators.Software, "just initialized the tracker", null, EventReportVisibility.None, "reg level is " + Registration.RegistrationLevel);

                            // Uses the scon1 field directly; Scon1 was already read earlier in
                            // this method, so the field is set.
                            row.AppSettings.CurrentCompany = scon1.Database;

                            var theControlToAdd = new TrackerWidget(row);
                            flowWidgets.Controls.Add(theControlToAdd);
                            // Widgets are stacked by count. With a height of 120, the third widget
                            // lands at y = 2 * 121 = 242. ReorderTrackers later repositions them
                            // by sort order.
                            var widgetHeight = theControlToAdd.Height + 1;
                            theControlToAdd.Location = new Point(0, (flowWidgets.Controls.Count - 1) * widgetHeight);
                            theControlToAdd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                            TheirCompanyLogger.For(null).LogFullEvent(null, "Application.TrackerLoad", null, correlationID, EventInitiators.Software, "loaded the height", null, EventReportVisibility.None, "reg level is " + Registration.RegistrationLevel);

                            // The 510-pixel minimum width stops each widget from shrinking below
                            // that width when the panel narrows.
                            theControlToAdd.MinimumSize = new Size(510, theControlToAdd.Height);
                            // Subscribed only after the widget exists, so state changes reach the
                            // tray icon handler with the widget already in place.
                            row.TrackerStateChanged += row_TrackerStateChanged;
                            
                            TheirCompanyLogger.For(null).LogFullEvent(null, "Application.TrackerLoad", null, correlationID, EventInitiators.Software, "fired state changed", null, EventReportVisibility.None, "reg level is " + Registration.RegistrationLevel);
                        }
                        
                        // A version string that new Version cannot parse throws here and lands in
                        // this tracker's catch, after its widget has already been added.
                        var trackerVersion = new Version(row.Version);

                        // Keeps update notices whose assembly major and minor versions match the
                        // tracker's own version and whose name is not yet in the "~"-separated
                        // acknowledged list.
                        row.TrackerUpdateInfos
                            .Where(t => t.TrackerAssemblyVersion.Major == trackerVersion.Major && t.TrackerAssemblyVersion.Minor == trackerVersion.Minor)
                            .Where(t => !Syvetix.PayrollInspector.Properties.Settings.Default.AcknowledgedUpdateInfos.Contains(t.UpdateName))
                            .ToList().ForEach(ui => updatesThatClientNeedsToBeNotifiedAbout.Add(ui));
                    }
                    catch (Exception ex)
                    {
                        TheirCompanyLogger.For(null).LogEssentialInfoEvent(row?.ID ?? "row is null", "failed on tracker load", "", ex);                        
                    }
                }

                // Notices are shown modally one after another, once all trackers are loaded. Only
                // OK records the name, so a dismissed notice appears again at the next start.
                updatesThatClientNeedsToBeNotifiedAbout.ForEach(u => {
                    var updateInfoForm = new TrackerUpdateInfoForm(u);
                    if(updateInfoForm.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.AcknowledgedUpdateInfos += u.UpdateName + "~";
                        Properties.Settings.Default.Save();
                    }
                    
                });

                TheirCompanyLogger.For(null).LogTagOnEvent(null, "Loaded " + activeTrackers.Count.ToString() + " trackers", null, EventReportVisibility.None,
                    string.Join(",", activeTrackers.Select(row => row.ToString()).ToArray()), null);
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogTagOnEvent(null, "Error loading trackers", null, EventReportVisibility.None, null, ex);
                if (activeTrackers == null) activeTrackers = new List<Tracker>();
            }

            // When neither tax-code recommendation tracker loaded, the code identification and
            // work location entries and their alert pills are hidden from the sidebar.
            if (!activeTrackers.Select(a => a.ID).Contains("RecommendTaxCodesEnterpriseTracker"))
            {
                if (!activeTrackers.Select(a => a.ID).Contains("RecommendTaxCodesBasicTracker"))
                {
                    bLocalCodeIndentification.Visible = false;
                    bWorkLocations.Visible = false;
                    lblLocalAlert.Visible = false;
                    lblLocationsAlert.Visible = false;
                }
            }

            // The THINKING icon from Load is replaced with OK only when no tracker is
            // ActiveAndResolved. Otherwise it stays until row_TrackerStateChanged recomputes it.
            if(activeTrackers.Where(t => t.TrackerState == TrackerStates.ActiveAndResolved).ToList().Count == 0)
            {
                SetFormIcons(IconStatus_OK);
            }

            // With RunOnStartup set, every eligible tracker is inspected right away, regardless of
            // its own schedule.
            if (Syvetix.PayrollInspector.Properties.Settings.Default.RunOnStartup)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Application.TrackerLoad", null, correlationID, EventInitiators.Software, "Asking active trackers to actually check for alerts", null, EventReportVisibility.None, null);
                CheckForTrackerAlerts(correlationID, true);
            }

            // When the RunOnStartup check ran, it already restarted the timer. This block covers
            // the path where it did not run, and reapplies the interval either way.
            if (trackerCheckTimer == null)
            {
                trackerCheckTimer = new Timer();
                trackerCheckTimer.Elapsed += trackerCheckTimer_Elapsed;
            }

            trackerCheckTimer.Interval = CheckTimerInterval;
            trackerCheckTimer.Start();
        }

        private void SetMainIcons(Icon icon)
        {
            this.notifyIcon.Icon = icon;
        }

        /// <summary>
        /// Maps the status to a tray icon. OK and THINKING share the normal logo, ALERT and ERRORED
        /// share the error logo, and any other value keeps the form's icon. The tray update is
        /// marshaled to the UI thread when the call comes from the timer, and exceptions are
        /// swallowed so an icon failure cannot break a check.
        /// </summary>
        private void SetFormIcons(int iconStatus)
        {
            try
            {
                currentIconStatus = iconStatus;

                pbSecureStatus.Image = pbSecureStatus.InitialImage;

                var displayIcon = this.Icon;

                if (iconStatus == IconStatus_OK)
                {
                    displayIcon = ShieldIcons.SysTrayLogo;
                }
                else if (iconStatus == IconStatus_THINKING)
                {
                    displayIcon = ShieldIcons.SysTrayLogo;
                }
                else if (iconStatus == IconStatus_ALERT)
                {
                    displayIcon = ShieldIcons.SysTrayErrorLogo;
                }
                else if (iconStatus == IconStatus_ERRORED)
                {
                    displayIcon = ShieldIcons.SysTrayErrorLogo;
                }

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        SetMainIcons(displayIcon);
                    }));
                }
                else
                {
                    SetMainIcons(displayIcon);
                }
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Recomputes the tray status from all enabled trackers, not only the sender.
        /// CheckInProgress raises the status to THINKING and ActiveAndAlerting raises it to ALERT;
        /// Errored sets ERRORED, which nothing afterwards lowers. For trackers in states
        /// CheckInProgress then ActiveAndAlerting, the status goes to 1, then 2, giving ALERT. A
        /// sender that is not a Tracker is ignored.
        /// </summary>
        void row_TrackerStateChanged(object sender, EventArgs e)
        {
            var row = sender as Trackers.Tracker;

            if (row == null) return;

            int iconStatus = IconStatus_OK;

            foreach (var thisRow in activeTrackers)
            {
                if (thisRow.TrackerIsEnabled)
                {
                    if(thisRow.TrackerState == TrackerStates.CheckInProgress)
                    {
                        if(iconStatus < IconStatus_THINKING)
                        {
                            iconStatus = IconStatus_THINKING;
                        }
                    }
                    else if (thisRow.TrackerState == TrackerStates.ActiveAndAlerting)
                    {
                        if(iconStatus < IconStatus_ALERT)
                        {
                            iconStatus = IconStatus_ALERT;
                        }
                    }
                    else if(thisRow.TrackerState == TrackerStates.Errored)
                    {
                        iconStatus = IconStatus_ERRORED;
                    }
                }
            }

            SetFormIcons(iconStatus);

            // Whether a balloon appears depends on the sender alone, so only the tracker that just
            // changed can raise one.
            UpdateBalloonTipWithCurrentAlertedTrackerInfo(row);
        }

        /// <summary>
        /// Runs the package's pre-inspection stored procedures in the listed order, on a connection
        /// of its own built from Scon1's connection string. The first procedure that throws stops
        /// the rest. The exception reaches CheckForTrackerAlerts, which logs it and inspects
        /// anyway.
        /// </summary>
        private void PerformPreInspectionTasks()
        {
            Logger.WriteToLog("Preforming Pre Inspection Tasks");

            using (var scon = new SqlConnection(MainForm.Scon1.ConnectionString))
            {
                scon.Open();

                using (var com = new SqlCommand("", scon))
                {
                    com.CommandType = CommandType.StoredProcedure;

                    foreach (var trackerProc in PackageStuffs.GetNonQuerySqlProcsToExecutePreInspection("GP"))
                    {
                        com.CommandText = trackerProc;
                        Logger.WriteToLog("Executing pre inspection proc: " + trackerProc);
                        com.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by startup and the timer. It stops the timer and runs the pre-inspection
        /// procedures. It then asks each enabled tracker in a settled state (ActiveAndResolved,
        /// ActiveAndAlerting or None) to inspect, when forced or when its schedule says so, and
        /// restarts the timer with a fresh interval. Trackers in other states, such as
        /// CheckInProgress, Errored or RecentlyEnabled, are skipped. activeTrackers must be loaded
        /// before this is called.
        /// </summary>
        private void CheckForTrackerAlerts(string loggingBatch, bool checkNoMatterWhat = false)
        {
            if (trackerCheckTimer != null)
            {
                trackerCheckTimer.Stop();//Stop it. It gets re-enabled when the list of trackers is finished checking themselves
            }

            try
            {
                PerformPreInspectionTasks();
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Trackers", null, loggingBatch, EventInitiators.Undefined, "Error while preforming pre inspection tasks", "None", 0, null, ex);
            }

            foreach (var tracker in activeTrackers)
            {
                if (tracker.TrackerIsEnabled)
                {
                    if (((tracker.TrackerState == TrackerStates.ActiveAndResolved) || (tracker.TrackerState == TrackerStates.ActiveAndAlerting) || (tracker.TrackerState == TrackerStates.None)))
                    {
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Trackers", tracker.ID, loggingBatch, EventInitiators.Undefined, "About to ask an active tracker to actually check for alerts", "Will be a threaded call. Current trackerstate= " + tracker.TrackerState.ToString() + ", last checked @" + tracker.LastCheckedForAlerts.ToString(), EventReportVisibility.None);

                        try
                        {
                            // The widget starts the inspection, which the log above describes as a
                            // threaded call, so this loop does not wait for results.
                            if (checkNoMatterWhat || tracker.ShouldIInspectNow)
                            {
                                (tracker.TrakerWidget as TrackerWidget).InspectNow();
                            }
                        }
                        catch (Exception ex)
                        {
                            TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Trackers", null, loggingBatch, EventInitiators.Undefined, "Error while asking a tracker to check for alerts on thread", tracker.ID, 0, null, ex);
                        }
                    }
                }
            }

            // Created only if it was never made, so the Elapsed handler is attached just once.
            if (trackerCheckTimer == null)
            {
                trackerCheckTimer = new Timer();
                trackerCheckTimer.Elapsed += trackerCheckTimer_Elapsed;
            }

            // Restarted after the loop, so the next tick comes a full interval after this check
            // was dispatched rather than after the previous tick.
            trackerCheckTimer.Interval = CheckTimerInterval;
            trackerCheckTimer.Start();
        }

        /// <summary>
        /// Runs on a pool thread for timer ticks, and on the UI thread when pbSecureStatus_Click
        /// calls it with null arguments. The order is: updates (only while minimized, since
        /// DoUpdates is passed true), the work-location address refresh, then tracker alerts. All
        /// three share one correlation ID.
        /// </summary>
        private void trackerCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var correlationID = Guid.NewGuid();

            if (trackerCheckTimer == null)
            {
                trackerCheckTimer = new Timer();
                trackerCheckTimer.Elapsed += trackerCheckTimer_Elapsed;
                trackerCheckTimer.Interval = CheckTimerInterval;
            }

            TheirCompanyLogger.For(null).LogFullEvent(null, "Application", null, correlationID.ToString(), EventInitiators.Schedule, "Tracker Check Timer has Elapsed. Will be asking trackers to check for alerts.",
                "Tracker Timer Interval was: " + trackerCheckTimer.Interval.ToString(), EventReportVisibility.None);
            
            // Update failures, including the permission exception from CheckForAndApplySQLUpdates,
            // are logged and do not stop the checks below.
            try
            {
                DoUpdates(true);
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Updater", null, correlationID.ToString(), EventInitiators.Schedule, "Error while performing update", "", EventReportVisibility.Description, null, ex);
            }
            
            CheckForChangedWorkLocationAddresses();
            CheckForTrackerAlerts(correlationID.ToString());
        }

        /// <summary>
        /// Never returns null. It creates an empty list when trackers have not loaded, so callers
        /// can query it before InitializeAvailableTrackers runs.
        /// </summary>
        public List<Tracker> ActiveTrackers
        {
            get
            {
                if (activeTrackers == null)
                {
                    activeTrackers = new List<Trackers.Tracker>();
                }
                return activeTrackers;
            }
        }

        /// <summary>
        /// Places the tracker's report control in the reports screen, sizes it to the container and
        /// brings that screen to the front. The close button's Tag keeps the widget so
        /// btnCloseReports_Click can find the tracker. A null control leaves the container
        /// transparent.
        /// </summary>
        public void ShowWidgetReports(TrackerWidget sourceWidget, Control widgetReportsControl)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Settings", sourceWidget.Tracker.ID, null, EventInitiators.User, "Tracker Reports Viewed", sourceWidget.Tracker.ToString());

                panActualReportsContainer.Controls.Clear();
                panActualReportsContainer.Controls.Add(widgetReportsControl);

                if (widgetReportsControl != null)
                {
                    widgetReportsControl.Width = panActualReportsContainer.Width;
                    widgetReportsControl.Height = panActualReportsContainer.Height;
                }

                lblReportsTitle.Text = sourceWidget.Tracker.WidgetReportHeader;
                lblReportsDescription.Text = sourceWidget.Tracker.WidgetReportsDescription;

                btnCloseReports.Tag = sourceWidget;

                panActualReportsContainer.BackColor = widgetReportsControl == null ? Color.Transparent : Color.White;

                panWidgetReports.BringToFront();
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Reports", sourceWidget.Tracker.ID, null, EventInitiators.User, "Error loading Tracker Reports", sourceWidget.Tracker.ToString(), EventReportVisibility.None, null, ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the settings screen for one tracker. The Tags are set before the checkbox is
        /// touched because ckEnable_CheckedChanged reads bCloseWidgetSettings.Tag, and assigning
        /// Checked can raise it. HookControl lets clicks inside the tracker's control close the
        /// company dropdown; showing the same control again adds another hook, and each extra run
        /// only hides the dropdown again.
        /// </summary>
        public void ShowWidgetSettings(TrackerWidget sourceWidget, Control widgetSettingsControl)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Settings", sourceWidget.Tracker.ID, null, EventInitiators.User, "Tracker Settings Viewed", sourceWidget.Tracker.ToString());

                HookControl(widgetSettingsControl);
                panActualWidgetSettingsContainer.Controls.Clear();
                panActualWidgetSettingsContainer.Controls.Add(widgetSettingsControl);

                if(widgetSettingsControl != null)
                {
                    widgetSettingsControl.Width = panActualWidgetSettingsContainer.Width;
                    widgetSettingsControl.Height = panActualWidgetSettingsContainer.Height;
                }

                labWidgetSettingsTitle.Text = sourceWidget.Tracker.LiteralWidgetStandardHeader + " Settings";
                labWidgetSettingsDescription.Text = GetWidgetSettingsDescriptionText(sourceWidget.Tracker);
                bCloseWidgetSettings.Tag = sourceWidget;

                labSetupTrackerStats.Text = sourceWidget.Tracker.ChecksumBasedTrackerStatistics;
                llSetFrequency.Tag = sourceWidget.Tracker;
                llAdvancedSettings.Tag = sourceWidget.Tracker;

                panActualWidgetSettingsContainer.BackColor = widgetSettingsControl == null ? Color.Transparent : Color.White;

                labSettingsError.Text = sourceWidget.Tracker.SettingsError;

                ckEnableTracker.Enabled = true;
                // There are three cases. A settings error unchecks the box, which disables the
                // tracker through the handler. A public error message is shown with a hint and
                // leaves the box as it was. Otherwise the box mirrors whether the tracker is
                // Disabled, and the description replaces the error text.
                if (!string.IsNullOrWhiteSpace(sourceWidget.Tracker.SettingsError))
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Setup", sourceWidget.Tracker.ID, null, EventInitiators.User, "Showing Settings Error on Settings Page", sourceWidget.Tracker.SettingsError);
                    ckEnableTracker.Checked = false;
                    labSettingsError.Visible = true;
                    labWidgetSettingsDescription.Visible = false;
                }
                else if (!string.IsNullOrWhiteSpace(sourceWidget.Tracker.ErrorPublicMessage))
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Setup", sourceWidget.Tracker.ID, null, EventInitiators.User, "Showing Widget Error on Settings Page", sourceWidget.Tracker.ErrorPublicMessage);
                    // A period is added only when missing: "Connection lost" becomes "Connection
                    // lost. Reset results within Advanced Settings to try again."
                    labSettingsError.Text = sourceWidget.Tracker.ErrorPublicMessage + (sourceWidget.Tracker.ErrorPublicMessage.EndsWith(".") ? "" : ".") + " Reset results within Advanced Settings to try again.";
                    labSettingsError.Visible = true;
                    labWidgetSettingsDescription.Visible = false;
                }
                else
                {
                    ckEnableTracker.Checked = !(sourceWidget.Tracker.TrackerState == TrackerStates.Disabled);
                    labSettingsError.Visible = false;
                    labWidgetSettingsDescription.Visible = true;
                }
                // Called directly because assigning Checked its current value raises no
                // CheckedChanged, yet the container's Enabled state and the activated list still
                // need to be synced to this tracker.
                ckEnable_CheckedChanged(null, null);

                panWidgetSettings.BringToFront();
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Settings", sourceWidget.Tracker.ID, null, EventInitiators.User, "Error loading Tracker Settings", sourceWidget.Tracker.ToString(), EventReportVisibility.None, null, ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Joins the tracker's description and its frequency description with a space.
        /// lnkSetFrequency_LinkClicked reuses this after a frequency change.
        /// </summary>
        string GetWidgetSettingsDescriptionText(Tracker tracker)
        {
            return tracker.LiteralWidgetDescription + " " + tracker.TrackingFrequencyBehaviorDescription;
        }

        /// <summary>
        /// Shows the tracker's resolution form modally, centered on this form and kept out of the
        /// taskbar. ResolutionFormIsActive is true only while the dialog is open. OK stamps
        /// LastShowedResolution, and with RunOnStartup set the widget reinspects after any result.
        /// </summary>
        public void ShowWidgetResolution(TrackerWidget sourceWidget, Form widgetResolutionForm)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolution", sourceWidget.Tracker.ID, null, EventInitiators.User, "Tracker Resolution Viewed", sourceWidget.Tracker.ToString());

                widgetResolutionForm.StartPosition = FormStartPosition.CenterParent;
                widgetResolutionForm.ShowInTaskbar = false;
                widgetResolutionForm.Icon = this.Icon;

                sourceWidget.Tracker.ResolutionFormIsActive = true;
                if(widgetResolutionForm.ShowDialog() == DialogResult.OK)
                {
                    sourceWidget.Tracker.LastShowedResolution = DateTimeOffset.Now;
                }
                sourceWidget.Tracker.ResolutionFormIsActive = false;

                if (Syvetix.PayrollInspector.Properties.Settings.Default.RunOnStartup)
                    sourceWidget.InspectNow();
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolution", sourceWidget.Tracker.ID, null, EventInitiators.User, "Error loading Tracker Resolution", "Last resolution was " + sourceWidget.Tracker.LastShowedResolution.ToString(), EventReportVisibility.None, null, ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reports a launch through VoyeurUtils, then runs the updater with its form always shown;
        /// updater failures are only logged. It reads s.Registration, so settings must be loaded,
        /// and its object parameter fits thread-start delegates.
        /// </summary>
        private void ThreadedStuff(object o)
        {
            VoyeurUtils.SubmitGenericVoyeur(true, false, "LTM", s.Registration.ParentCompanyID, MainForm.Scon1.Database, GreatPlains.GPCompanyName(MainForm.Scon1), -1, "Launched");
            try
            {
                Logger.WriteToLog("Checking for updates.");
                GeneralProperties.RunUpdater("LOCALTAXMANAGER", SilentModes.AlwaysShowForm, MainForm.Scon1.DataSource, MainForm.Scon1.Database);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error while running the updater.");
            }
        }
        /// <summary>
        /// Opens the new tax code wizard modally, then refreshes the home summary in a separate
        /// try, so the counts refresh even when the wizard fails.
        /// </summary>
        private void bNew_Click(object sender, EventArgs e)
        {
            try
            {
                AuditLogger.GeocodeActionItem ai = new AuditLogger.GeocodeActionItem();
                ai.ACTIONMODULE = AuditLogger.Actions.HOMEPAGEACTION;
                ai.DESCRIPTION = @"User clicked add new tax button on homepage.";
                ai.TIMESTAMPUTC = DateTime.UtcNow;
                ai.USERID = Environment.UserName;
                NewWizardForm wfCodes = new NewWizardForm();
                wfCodes.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Unexpected error adding new codes.");
                VisualUtils.ShowError("The new tax code wizard experienced an error and was unable to complete.", "Unexpected Error");
            }

            try
            {
                //refresh the numbers
                SetHomescreenTrackers();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Unexpected error refreshing trackers.");
                VisualUtils.ShowError("Error refreshing trackers.", "Unexpected Error");
            }
        }

        /// <summary>
        /// Both the Settings button and the startup path for an unauthorized registration land
        /// here. bApplicationSettings_Click has no registration check, so this screen stays
        /// reachable.
        /// </summary>
        private void bSettings_Click(object sender, EventArgs e)
        {
            bApplicationSettings_Click(sender, e);
            ColorThisSettingsBarButton(sender);
        }

        private void bUpdate_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the "Geocode Now" button in the designer. The refresh sits inside the outer
        /// try, so it runs only when the wizard returns without throwing.
        /// </summary>
        private void bGeocode_Click(object sender, EventArgs e)
        {
            try
            {
                GeoWizardForm geoWiz = new GeoWizardForm();
                geoWiz.ShowDialog();
                try
                {
                    //refresh the numbers
                    SetHomescreenTrackers();
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(ex, "Unexpected error refreshing trackers.");
                    VisualUtils.ShowError("Error refreshing trackers.", "Unexpected Error");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Unexpected error during the Geocode Wizard.");
                VisualUtils.ShowError("The Geocode wizard experienced an error and was unable to complete.", "Unexpected Error");
            }


        }

        private void bNew_MouseEnter(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        }

        private void bNew_MouseLeave(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        }

        private void bReport_MouseEnter(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        }

        /// <summary>
        /// Restores the button's background image from the form's resources when the pointer
        /// leaves.
        /// </summary>
        private void bReport_MouseLeave(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            bReport.BackgroundImage = resources.GetObject("bReport.BackgroundImage") as Image;
        }

        private void bSettings_MouseEnter(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        }

        private void bSettings_MouseLeave(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            bSettings.BackgroundImage = resources.GetObject("bSettings.BackgroundImage") as Image;
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetHomescreenTrackers();
        }

        /// <summary>
        /// splitter4 and splitter3 are the lines directly above and below Home, so both are
        /// highlighted along with the button.
        /// </summary>
        private void bHome_MouseEnter(object sender, EventArgs e)
        {
            splitter4.BackColor = splitter3.BackColor = DPITheming.PurpleHighlight;
            bHome.ForeColor = DPITheming.PurpleHighlight;
            (sender as Button).ForeColor = DPITheming.PurpleHighlight;
        }
        private void bHome_MouseLeave(object sender, EventArgs e)
        {
            splitter3.BackColor = splitter4.BackColor = Color.DimGray;
            bHome.ForeColor = Color.Black;
        }

        /// <summary>
        /// Highlights only when the dropdown holds more than one control; with one or none, the
        /// button keeps its plain look.
        /// </summary>
        private void bCompany_MouseEnter(object sender, EventArgs e)
        {
            if (flowCompanyOptions.Controls.Count > 1)
            {
                Button butt = (sender as Button);
                splitter4.BackColor = DPITheming.PurpleHighlight;
                butt.ForeColor = DPITheming.PurpleHighlight;
                bCompany.Image = Properties.Resources.DownArrowForDDL_Purple;
            }
        }
        private void bCompany_MouseLeave(object sender, EventArgs e)
        {
            if (flowCompanyOptions.Controls.Count > 1)
            {
                Button butt = (sender as Button);
                splitter4.BackColor = Color.DimGray;
                butt.ForeColor = Color.Black;
                bCompany.Image = Properties.Resources.DownArrowForDDL_Black;
            }
        }
        /// <summary>
        /// Hovering a company entry moves focus into the dropdown, so its LostFocus can fire when
        /// focus later leaves.
        /// </summary>
        private void bCompanySub_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = DPITheming.PurpleHighlight;
            flowCompanyOptions.Focus();
        }
        private void bCompanySub_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Black;
        }

        /// <summary>
        /// Shared hover handler for the settings group; splitter3 and splitter1 bound the group.
        /// The control under the pointer is found from the cursor position rather than from the
        /// sender, and entries are matched by their visible Text. Renaming "Tax Code
        /// Identification" or "Work Locations" therefore stops the pill highlight. The Settings
        /// header keeps its color.
        /// </summary>
        private void SettingsEnter(object sender, EventArgs e)
        {
            splitter1.BackColor = splitter3.BackColor = DPITheming.PurpleHighlight;
            var contr = panSideBar.GetChildAtPoint(panSideBar.PointToClient(System.Windows.Forms.Cursor.Position));

            if (contr != null)
            {
                if (contr.Text == "Tax Code Identification")
                {
                    lblLocalAlert.BackColor = Color.White;
                }
                if (contr.Text == "Work Locations")
                {
                    lblLocationsAlert.BackColor = Color.White;
                }
                if (contr.Name != bSettings.Name)
                {
                    contr.ForeColor = DPITheming.PurpleHighlight;
                }
            }
        }
        /// <summary>
        /// Resets all four settings entries together and returns each alert pill to its button's
        /// background color.
        /// </summary>
        private void SettingsLeave(object sender, EventArgs e)
        {
            splitter1.BackColor = splitter3.BackColor = Color.DimGray;
            lblLocalAlert.BackColor = bLocalCodeIndentification.BackColor;
            lblLocationsAlert.BackColor = bWorkLocations.BackColor;
            bLocalCodeIndentification.ForeColor = bWorkLocations.ForeColor = bSettings.ForeColor = bApplicationSettings.ForeColor = Color.Black;
        }

        private void bReports_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// splitter5 and splitter1 are the lines below and above Audit Log.
        /// </summary>
        private void bAuditLog_MouseEnter(object sender, EventArgs e)
        {
            splitter5.BackColor = splitter1.BackColor = DPITheming.PurpleHighlight;
            bAuditLog.ForeColor = DPITheming.PurpleHighlight;
        }
        private void bAuditLog_MouseLeave(object sender, EventArgs e)
        {
            splitter5.BackColor = splitter1.BackColor = Color.DimGray;
            bAuditLog.ForeColor = Color.Black;
        }

        /// <summary>
        /// Builds a new bitmap of the same size and copies each pixel, except those close to
        /// oldColor (hue within 0.1 degrees and red within 10). Close pixels with alpha above 150
        /// become newColor; close pixels at 150 or below are never written and stay transparent in
        /// the new bitmap. For oldColor (255, 0, 0), an opaque (250, 0, 0) pixel matches, with hue
        /// 0 and red 5 apart, and is replaced.
        /// </summary>
        public static Bitmap ColorReplace(Bitmap scrBitmap, Color oldColor, Color newColor)
        {
            Bitmap tgtBitmap = new Bitmap(scrBitmap.Width, scrBitmap.Height);
            Color curColor;
            for (int y = 0; y < scrBitmap.Width; y++)
            {
                for (int x = 0; x < scrBitmap.Height; x++)
                {
                    curColor = scrBitmap.GetPixel(y, x);
                    if (Math.Abs(curColor.GetHue() - oldColor.GetHue()) < 0.1 && Math.Abs(curColor.R - oldColor.R) < 10)//Color the same, but not alpha
                    {
                        if (curColor.A > 150) //not transparent
                        {
                            tgtBitmap.SetPixel(y, x, newColor);
                        }
                    }
                    else
                    {
                        tgtBitmap.SetPixel(y, x, curColor);
                    }
                }
            }
            return tgtBitmap;
        }
        /// <summary>
        /// Reads through s, so it throws NullReferenceException until MainForm_Load assigns s.
        /// </summary>
        public static WSDPIRegistrationInfo Registration
        {
            get
            {
                return s.Registration;
            }
        }
        public static List<BriefLocalCode4> gsLocalCodeLibrary { get; set; }

        /// <summary>
        /// Marks the clicked sidebar button WhiteSmoke and every other sidebar button Transparent.
        /// A sender that is not a Button, such as an alert pill label or the null passed by
        /// OpenLocalCodeIdentificationScreen, leaves the colors unchanged. A pill that is currently
        /// white stays white; otherwise it takes its button's new color.
        /// </summary>
        private void ColorThisSettingsBarButton(object ob)
        {
            Button b = ob as Button;
            if (b == null) return;
            panSideBar.BringToFront();
            foreach (object o in panSideBar.Controls)
            {
                var but = o as Control as Button;
                if (but != null)
                {
                    if (b == but)
                    {
                        (but).BackColor = Color.WhiteSmoke;
                    }
                    else
                    {
                        var s = but.Text.Trim();
                        if (s == "Settings")
                        {
                            s.ToString();
                        }
                        (but).BackColor = Color.Transparent;
                    }
                }
            }
            lblLocationsAlert.BackColor = lblLocationsAlert.BackColor == Color.White ? Color.White : bWorkLocations.BackColor;
            lblLocalAlert.BackColor = lblLocalAlert.BackColor == Color.White ? Color.White : bLocalCodeIndentification.BackColor;
        }
        /// <summary>
        /// Not gated on registration, unlike the other sidebar screens, so settings remain
        /// reachable while unauthorized.
        /// </summary>
        private void bApplicationSettings_Click(object sender, EventArgs e)
        {
            ColorThisSettingsBarButton(sender);
            mainSettingsControlSingleton.BringToFront();
        }

        /// <summary>
        /// Ignored until the registration is authorized; after that the home screen comes to the
        /// front.
        /// </summary>
        private void bHome_Click(object sender, EventArgs e)
        {
            if (Registration == null || !Registration.IsAuthorized) return;
            panContentHome.BringToFront();
            ColorThisSettingsBarButton(sender);
        }

        private void bReports_Click(object sender, EventArgs e)
        {
            if (Registration == null || !Registration.IsAuthorized) return;
            reportsHomeSingleton.BringToFront();
            ColorThisSettingsBarButton(sender);
        }

        /// <summary>
        /// A positive count shows the number on the pill. Zero or a negative count clears and hides
        /// it.
        /// </summary>
        private void setUnidentifiedLocalsAlert(int numInUse)
        {
            if (numInUse > 0)
            {
                lblLocalAlert.Text = numInUse.ToString();
                lblLocalAlert.Visible = true;
            }
            else
            {
                lblLocalAlert.Text = "";
                lblLocalAlert.Visible = false;
            }
        }

        /// <summary>
        /// Updates the pill only while trackers are unloaded or neither tax-code recommendation
        /// tracker is active; otherwise the call does nothing. Calls from other threads are
        /// marshaled to the UI thread with a blocking Invoke.
        /// </summary>
        public void SetUnidentifiedLocalsAlert(int numInUse)
        {
            if (activeTrackers == null
                || (!activeTrackers.Select(a => a.ID).Contains("RecommendTaxCodesEnterpriseTracker")
                    && !activeTrackers.Select(a => a.ID).Contains("RecommendTaxCodesBasicTracker")))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        setUnidentifiedLocalsAlert(numInUse);
                    }));
                }
                else
                {
                    setUnidentifiedLocalsAlert(numInUse);
                }
            }
        }

        /// <summary>
        /// Refreshes the changed-address list on a pool thread so the timer tick is not held up. If
        /// the screen could not be created, building the delegate from the null screen throws, and
        /// the catch logs it.
        /// </summary>
        private void CheckForChangedWorkLocationAddresses()
        {
            try
            {
                Task T = new Task(new Action(settingsWorkLocationJursSingleton.RefreshListOfLocationsWithChangedAddresses));
                T.Start();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error checking for work locations that changed address", ex);
            }
        }

        /// <summary>
        /// The Work Locations screen hosts WPF. Where WPF cannot load, constructing it throws (Mono
        /// fails the type as the constructor is compiled), and the window opens without the screen.
        /// </summary>
        private Geocode.GeoWorkLocationJurs CreateWorkLocationsScreen()
        {
            try
            {
                // Without the WPF host (Mono) the screen's type is not touched: a type of this
                // assembly that failed to load makes Mono's WCF configuration, which reflects over
                // every loaded assembly to find a contract, fail the next client created.
                if (Type.GetType("System.Windows.Forms.Integration.ElementHost, WindowsFormsIntegration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
                    throw new FileNotFoundException("WindowsFormsIntegration, the WPF host, is not available.");
                return NewWorkLocationsScreen();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "The Work Locations screen could not be loaded.");
                return null;
            }
        }

        private static Geocode.GeoWorkLocationJurs NewWorkLocationsScreen()
        {
            return new Geocode.GeoWorkLocationJurs();
        }

        /// <summary>
        /// Same rules as setUnidentifiedLocalsAlert. DoEvents then processes pending messages so
        /// the pill repaints right away.
        /// </summary>
        private void setLocationsThatNeedJursAlert(int numOfLocations)
        {
            if (numOfLocations > 0)
            {
                lblLocationsAlert.Text = numOfLocations.ToString();
                lblLocationsAlert.Visible = true;
            }
            else
            {
                lblLocationsAlert.Text = "";
                lblLocationsAlert.Visible = false;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Marshals to the UI thread when called from another thread, blocking the caller until the
        /// update finishes.
        /// </summary>
        public void SetWorkLocationAddressChangedAlert(int numOfLocations)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    setLocationsThatNeedJursAlert(numOfLocations);
                }));
            }
            else
            {
                setLocationsThatNeedJursAlert(numOfLocations);
            }
        }

        /// <summary>
        /// Passes null so the registration gate still applies while the sidebar coloring is left
        /// alone.
        /// </summary>
        public void OpenLocalCodeIdentificationScreen()
        {
            bLocalCodeIndentification_Click(null, null);
        }

        private void bLocalCodeIndentification_Click(object sender, EventArgs e)
        {
            if (Registration == null || !Registration.IsAuthorized) return;
            localCodeIdentificationSettingsSingleton.BringToFront();
            ColorThisSettingsBarButton(sender);
        }

        private void bWorkLocations_Click(object sender, EventArgs e)
        {
            if (Registration == null || !Registration.IsAuthorized) return;
            ColorThisSettingsBarButton(sender);
            settingsWorkLocationJursSingleton.BringToFront();
        }

        /// <summary>
        /// Refreshes the audit log each time the screen opens. If the refresh fails, the failure is
        /// logged and the screen stays shown with its previous content.
        /// </summary>
        private void bAuditLog_Click(object sender, EventArgs e)
        {
            ColorThisSettingsBarButton(sender);
            reportsAuditSingleton.BringToFront();
            try
            {
                reportsAuditSingleton.RefreshLog();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error while attempting to initailize the work locations.", ex);
            }
        }

        private void l_Click(object sender, EventArgs e)
        {
            flowWidgets.Focus();
        }

        private void l_Enter(object sender, EventArgs e)
        {

            flowWidgets.Focus();
        }

        /// <summary>
        /// Gives the widget panel focus whenever the pointer enters it.
        /// </summary>
        private void flowWidgets_MouseEnter(object sender, EventArgs e)
        {
            flowWidgets.Focus();
        }

        /// <summary>
        /// Restores the window from the tray: it is shown in the taskbar again, unminimized and
        /// activated. A balloon click reuses this handler.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ShowInTaskbar = true;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            this.BringToFront();

            Application.DoEvents();
        }

        /// <summary>
        /// Counts sources with alerts, not alerts. Unidentified codes add at most 1 and work
        /// locations add at most 1; each tracker outside Disabled and CheckInProgress adds 1 if it
        /// has any alerts. Three unidentified codes plus two alerting trackers give 3.
        /// </summary>
        private int SysTrayAlerts
        {
            get
            {
                var alertCount = 0;
                if (localCodeIdentificationSettingsSingleton != null)
                    if (localCodeIdentificationSettingsSingleton.NumberOfUnidentifiedLocalsInUse > 0) alertCount++;
                if (settingsWorkLocationJursSingleton != null)
                    if (settingsWorkLocationJursSingleton.NumberOfLocationsWithAlerts > 0) alertCount++;
                if (activeTrackers != null)
                {
                    foreach (var rTracker in activeTrackers)
                    {
                        if (rTracker.TrackerState != TrackerStates.Disabled && rTracker.TrackerState != TrackerStates.CheckInProgress)
                            if (rTracker.AlertCount > 0)
                                alertCount++;
                    }
                }

                return alertCount;
            }
        }

        /// <summary>
        /// Left click only; right click opens the tray context menu set in the designer. The
        /// message template needs two arguments, and when no tracker is enabled the "no trackers
        /// enabled" text replaces it. String.Format leaves text without placeholders unchanged.
        /// With 2 alerts the result is "2 potential issues found with &lt;company&gt;'s payroll".
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    var alertCount = SysTrayAlerts;

                    string msg = alertCount > 0 ? "{0} found with {1}'s payroll" : "No Action Required";

                    if (ActiveTrackers.Where(at => at.TrackerIsEnabled).Count() == 0)
                    {
                        msg = "There are no trackers enabled";
                    }

                    if(alertCount > 0)
                    {
                        msg = String.Format(msg, (alertCount > 1 ? alertCount.ToString() + " potential issues" : "1 potential issue"), GreatPlains.GPCompanyName(MainForm.Scon1));
                    }

                    var menuActionItems = BuildMenuActionItems();

                    var sysTrayMenu = new SysTrayLeftClickMenu(alertCount > 0, msg, menuActionItems, this);
                    sysTrayMenu.Show();
                    sysTrayMenu.Focus();
                    sysTrayMenu.BringToFront();
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog("There was a problem when trying to build left click context menu... Exception: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Lists the actions for the tray pop-up: unidentified codes, work locations with issues,
        /// and one item per live tracker. For trackers, a stored last-known state is preferred over
        /// the current one unless it is RecentlyEnabled, Disabled, CheckInProgress or Errored. Only
        /// ActiveAndAlerting and ActiveAndResolved produce an item, flagged as an alert only when
        /// alerting.
        /// </summary>
        private List<MenuActionItem> BuildMenuActionItems()
        {
            var menuActionItems = new List<MenuActionItem>();

            if (localCodeIdentificationSettingsSingleton != null)//When app is started
            {
                if (localCodeIdentificationSettingsSingleton.NumberOfUnidentifiedLocalsInUse > 0)
                {
                    var cnt = localCodeIdentificationSettingsSingleton.NumberOfUnidentifiedLocalsInUse;
                    // A count of 1 gives "1 local tax code is not properly identified"; 4 gives "4
                    // local tax codes are not properly identified".
                    var numHas = cnt == 1 ? "1 local tax code is" : cnt.ToString() + " local tax codes are";

                    menuActionItems.Add(new MenuActionItem(true, string.Format("{0} not properly identified", numHas), bLocalCodeIndentification_Click, null));
                }
            }

            if (settingsWorkLocationJursSingleton != null)//when app is normally used
            {
                // This count uses NumberOfLocationsWithIssues, while SysTrayAlerts and the context
                // menu use NumberOfLocationsWithAlerts.
                if (settingsWorkLocationJursSingleton.NumberOfLocationsWithIssues > 0)
                {
                    var locationsMissingJurisdictions = settingsWorkLocationJursSingleton.NumberOfLocationsWithIssues;
                    var numCount = locationsMissingJurisdictions == 1 ? "1 work location needs" : locationsMissingJurisdictions.ToString() + " work locations need";
                    menuActionItems.Add(new MenuActionItem(true, string.Format("{0} updated tax jurisdictions", numCount), bWorkLocations_Click, null));
                }
            }

            if (activeTrackers != null)//when app is normally used
            {
                foreach (Tracker rTracker in activeTrackers)
                {
                    var trackerState = rTracker.TrackerState;
                    if (rTracker.AppSettings.CompanySettings != null && rTracker.AppSettings.CompanySettings.LastKnownTrackerState != TrackerStates.RecentlyEnabled && rTracker.AppSettings.CompanySettings.LastKnownTrackerState != TrackerStates.Disabled
                                                                            && rTracker.AppSettings.CompanySettings.LastKnownTrackerState != TrackerStates.CheckInProgress && rTracker.AppSettings.CompanySettings.LastKnownTrackerState != TrackerStates.Errored)
                    {
                        trackerState = rTracker.AppSettings.CompanySettings.LastKnownTrackerState;
                    }

                    // The live state still decides eligibility: a tracker that is currently
                    // Disabled or checking gets no item, even when its stored state is settled.
                    if (rTracker.TrackerState != TrackerStates.Disabled && rTracker.TrackerState != TrackerStates.CheckInProgress)
                    {
                        if (trackerState == TrackerStates.ActiveAndAlerting || trackerState == TrackerStates.ActiveAndResolved)
                        {                            
                            menuActionItems.Add(new MenuActionItem(trackerState == TrackerStates.ActiveAndAlerting, rTracker.GetLiteralForStatus(trackerState).SystemTrayNotification, trackerAlertMenuItem_Click, rTracker));
                        }
                    }
                }
            }

            return menuActionItems;
        }

        /// <summary>
        /// Rebuilds cmsLeftClick from scratch: summary label, separator, code and location items,
        /// one item per tracker that is not Disabled, then the open link. Labels are then fixed at
        /// the strip's width plus 32 pixels and centered.
        /// </summary>
        private void BuildLeftClickContextMenu()
        {
            cmsLeftClick.Items.Clear();

            var menuItemsToAdd = new List<ToolStripItem>();

            var alertMenuItem = BuildAlertMenuItem();
            if (alertMenuItem != null)
            {
                menuItemsToAdd.Add(alertMenuItem);
            }

            menuItemsToAdd.Add(new ToolStripSeparator());

            if (localCodeIdentificationSettingsSingleton != null)//When app is started
            {
                if (localCodeIdentificationSettingsSingleton.NumberOfUnidentifiedLocalsInUse > 0)
                {
                    menuItemsToAdd.Add(BuildContextMenuItem(localCodeIdentificationSettingsSingleton.NumberOfUnidentifiedLocalsInUse.ToString() + " local tax codes are not properly identified", bLocalCodeIndentification_Click));
                }
            }

            if (settingsWorkLocationJursSingleton != null)//when app is normally used
            {
                if (settingsWorkLocationJursSingleton.NumberOfLocationsWithAlerts > 0)
                {
                    if (settingsWorkLocationJursSingleton.NumberOfLocationsWithAlerts == 1)
                    {
                        menuItemsToAdd.Add(BuildContextMenuItem("1 work location needs updated tax jurisdictions", bWorkLocations_Click));
                    }
                    else
                    {
                        menuItemsToAdd.Add(BuildContextMenuItem(settingsWorkLocationJursSingleton.NumberOfLocationsWithAlerts.ToString() + " work locations need updated tax jurisdictions", bWorkLocations_Click));
                    }
                }
            }             

            if (activeTrackers != null)//when app is normally used
            {
                foreach (Tracker rTracker in activeTrackers)
                {
                    if (rTracker.TrackerState != TrackerStates.Disabled)
                    {
                        menuItemsToAdd.Add(BuildContextMenuItem(rTracker));
                    }
                }
            }

            menuItemsToAdd.Add(BuildOpenToolStripItem());

            if (cmsLeftClick != null && menuItemsToAdd != null && cmsLeftClick.Items != null)
            {
                cmsLeftClick.Items.AddRange(menuItemsToAdd.ToArray());

                var maxWidth = cmsLeftClick.Width + 32;
                foreach (var ton in cmsLeftClick.Items)
                {
                    if (ton as ToolStripLabel != null)
                    {
                        (ton as ToolStripLabel).AutoSize = false;
                        (ton as ToolStripLabel).TextAlign = ContentAlignment.MiddleCenter;
                        (ton as ToolStripLabel).Width = maxWidth;
                    }
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Shrinks the alert icon to 19 by 19. Handlers run in subscription order, so the item runs
        /// the given action first and then focuses this form.
        /// </summary>
        private ToolStripItem BuildContextMenuItem(string message, EventHandler clickEvent)
        {
            var tmpItem = new ToolStripMenuItem(message, new Bitmap(ShieldIcons.Alert, new Size(19, 19)));
            tmpItem.Click += clickEvent;
            tmpItem.Click += FocusFormOnSystemTrayMenuItem_Click;
            return tmpItem;
        }

        private void FocusFormOnSystemTrayMenuItem_Click(object sender, EventArgs e)
        {
            this.Focus();
        }

        private ToolStripItem BuildOpenToolStripItem()
        {
            var tmpItem = new ToolStripLabel("Open Payroll Inspector");
            tmpItem.ForeColor = Color.Blue;
            tmpItem.IsLink = true;
            tmpItem.LinkBehavior = LinkBehavior.HoverUnderline;
            tmpItem.Click += toolStripMenuItemOpen_Click;
            return tmpItem;
        }

        /// <summary>
        /// Counts trackers that are not Disabled and have alerts. With no alerts the template has
        /// no placeholders, so the text is just "No Action Required", though the company name is
        /// still read from Scon1. Alert text is shown in red.
        /// </summary>
        private ToolStripItem BuildAlertMenuItem()
        {
            if (activeTrackers == null) return null;
            var alertCount = 0;
            foreach (var rTracker in activeTrackers)
            {

                if (rTracker.TrackerState != TrackerStates.Disabled)
                {
                    if (rTracker.AlertCount > 0) alertCount++;
                }
            }

            var misstText = alertCount > 0 ? "{0} found with {1}'s payroll" : "No Action Required";

            var item = new ToolStripLabel(String.Format(misstText, (alertCount > 1 ? alertCount.ToString() + " potential issues" : "1 potential issue"), GreatPlains.GPCompanyName(MainForm.Scon1)));

            if (alertCount > 0)
            {
                item.ForeColor = System.Drawing.Color.Red;
            }

            return item;
        }

        private void UpdateBalloonTipWithCurrentAlertedTrackerInfo(Tracker currentTracker)
        {
            //Messaging is meant for users to know there is a recently closed alert - not to indicate the number of currently unresolved alerts

            if ((currentTracker.TrackerState == TrackerStates.ActiveAndAlerting) && currentTracker.TrackerIsEnabled)
            {
                ShowBalloonMessage(currentTracker.LiteralsToDisplayOnWidgetForCurrentStatus.SystemTrayNotification, currentTracker.LiteralsToDisplayOnWidgetForCurrentStatus.Title, ToolTipIcon.Warning, 5);
            }
        }

        /// <summary>
        /// The tray balloon timeout is in milliseconds, so 5 seconds becomes 5000.
        /// </summary>
        private void ShowBalloonMessage(string message, string title, ToolTipIcon tti, int displayLengthInSeconds)
        {
            notifyIcon.BalloonTipIcon = tti;
            notifyIcon.BalloonTipTitle = title;
            notifyIcon.BalloonTipText = message;
            notifyIcon.ShowBalloonTip(1000 * displayLengthInSeconds);
        }

        /// <summary>
        /// Sets the item's text to black on hover, replacing the HotTrack color from the designer.
        /// </summary>
        private void noHighlightToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            var tss = sender as ToolStripMenuItem;

            tss.ForeColor = Color.Black;
        }

        /// <summary>
        /// Unlike BuildMenuActionItems, any stored last-known state overrides the live state here.
        /// The item starts with a 19 by 19 OK icon and switches to the alert icon when alerting.
        /// The Tag carries the tracker for trackerAlertMenuItem_Click.
        /// </summary>
        private ToolStripItem BuildContextMenuItem(Tracker t)
        {
            var displayStatus = t.TrackerState;
            if (t.AppSettings.CompanySettings != null)
            {
                displayStatus = t.AppSettings.CompanySettings.LastKnownTrackerState;
            }
            var tmpItem = new System.Windows.Forms.ToolStripMenuItem(t.GetLiteralForStatus(displayStatus).SystemTrayNotification.ToString(), new Bitmap(ShieldIcons.OK, new Size(19, 19)));

            var subTitle = LiteralFactory.ConvertLiteralFormulaToTextWithVariableSubstitution(t, t.LiteralsToDisplayOnWidgetForCurrentStatus.SubTitle);
            var subTitle1 = subTitle.ToString();

            if (displayStatus == TrackerStates.ActiveAndAlerting)
            {
                tmpItem.Image = ShieldIcons.Alert;
            }

            tmpItem.Tag = t;
            tmpItem.Click += trackerAlertMenuItem_Click;

            return tmpItem;
        }

        /// <summary>
        /// Returns a new bitmap scaled to the given size and leaves the source image unchanged.
        /// </summary>
        public static Image resizeImage(Image imgToResize, Size size)
        {
            return (Image)(new Bitmap(imgToResize, size));
        }

        public void trackerAlertMenuItem_Click(object sender, EventArgs e)
        {
            // The tray pop-up's MenuActionItem and the context menu's ToolStripMenuItem both carry
            // the tracker in their Tag.
            var ots = sender as MenuActionItem;

            // Only a tracker that is alerting right now opens its resolution form. Other states,
            // and items without a tracker in their Tag, do nothing.
            var tracker = (ots != null ? ots.Tag : (sender as ToolStripItem)?.Tag) as Tracker;
            if (tracker == null) return;

            if (tracker.TrackerState != TrackerStates.ActiveAndAlerting) return;

            try
            {
                this.ShowWidgetResolution(tracker.TrakerWidget as TrackerWidget, tracker.ResolveAlertsDialogForm);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error while trying to display tracker resolution wizard after clicking alert in sys tray", ex);
            }
        }

        /// <summary>
        /// Minimizing hides the window into the tray. The window state stays Minimized, which is
        /// what DoUpdates(true) checks for before a scheduled update.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
        }


        /// <summary>
        /// Scans the executable's folder for DLLs whose file name contains "tracker" in any case,
        /// skipping PayrollTracker.dll, and loads each one. Every type assignable to Tracker is
        /// built, non-public constructors allowed. A tracker is kept when the registration
        /// authorizes one of its products and its level is AnyRegistration or equals the
        /// registration's level. Reads Registration, so settings must be loaded.
        /// </summary>
        public static List<Tracker> GetAllTrackersForMyRegistrationLevel()
        {
            var rt = new List<Tracker>();

            try
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Application.LoadingTrackers", null, Guid.NewGuid().ToString(), EventInitiators.Software, "Dynamically Loading Trackers", "for level " + Registration.RegistrationLevel, EventReportVisibility.Both);

                string executingAssemblyPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                var availTrackerDLLs = Directory.GetFiles(executingAssemblyPath, "*.dll").Where(f => System.IO.Path.GetFileName(f).IndexOf("tracker", StringComparison.OrdinalIgnoreCase) >= 0);

                foreach (var p in availTrackerDLLs)
                {
                    // Exact, case-sensitive file name match.
                    if (System.IO.Path.GetFileName(p) == "PayrollTracker.dll") continue;

                    var executingAssemblyT = Assembly.LoadFile(p);

                    var fileVersionString = "v" + System.Diagnostics.FileVersionInfo.GetVersionInfo(p).FileVersion;

                    // GetTypes throwing, for example when a dependency is missing, falls outside
                    // the per-type try. It ends the whole scan, and the trackers gathered so far
                    // are returned.
                    foreach (var t in executingAssemblyT.GetTypes().Where(row => typeof(Tracker).IsAssignableFrom(row)))
                    {
                        try
                        {
                            TheirCompanyLogger.For(null).LogFullEvent(null, "Application.LoadingTrackers", null, Guid.NewGuid().ToString(), EventInitiators.Software, "Found Tracker Type", t.ToString() + " (" + fileVersionString + ") from file " + p, EventReportVisibility.Both);

                            // Types that cannot be constructed, such as abstract ones, fail here
                            // and are only logged.
                            Tracker constructedTracker = (Tracker)Activator.CreateInstance(t, true);
                            // Without authorized localities, the tax-rate tracker and every
                            // tracker whose ID starts with "RecommendTaxCodes" are dropped.
                            if (Registration.NumLocalitiesAuthorized == 0)
                            {
                                if (constructedTracker.ID == "TaxRatesChangedTracker" || constructedTracker.ID.StartsWith("RecommendTaxCodes"))
                                {
                                    TheirCompanyLogger.For(null).LogFullEvent(null, "Application.LoadingTrackers", null, Guid.NewGuid().ToString(), EventInitiators.Software, "Not authorized for tax widget", t.ToString() + " from file " + p, EventReportVisibility.Both);
                                    continue;
                                }
                            }

                            // Product matching is by substring: a tracker qualifies when its
                            // CRMProductID contains any authorized product string.
                            if (Registration.AuthorizedProducts.Any(d => constructedTracker.CRMProductID.Contains(d)))
                            {
                                var loadedReg = (Trackers.TrackerRegistrationLevels)Enum.Parse(typeof(Trackers.TrackerRegistrationLevels), Registration.RegistrationLevel);

                                if (constructedTracker.SupportedRegistrationLevel == TrackerRegistrationLevels.AnyRegistration || constructedTracker.SupportedRegistrationLevel == loadedReg)
                                {
                                    rt.Add(constructedTracker);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            TheirCompanyLogger.For(null).LogFullEvent(null, "Application.LoadingTrackers", null, Guid.NewGuid().ToString(), EventInitiators.Software, "trackerload failed for " + (t?.ToString() ?? "tracker to load is null"), "for level " + Registration.RegistrationLevel, EventReportVisibility.None, null, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Application.LoadingTrackers", null, Guid.NewGuid().ToString(), EventInitiators.Software, "Error Loading Trackers", "for level " + Registration.RegistrationLevel, EventReportVisibility.None, null, ex);
            }

            return rt;
        }

        /// <summary>
        /// Closes the settings screen for the widget kept in the button's Tag. A tracker waiting to
        /// be enabled is enabled now and, if it has never been inspected (LastInspected is
        /// DateTime.MinValue), inspected at once. The widgets are then re-sorted.
        /// </summary>
        private void bCloseWidgetSettings_Click(object sender, EventArgs e)
        {
            var tracker = (sender as Button).Tag as TrackerWidget;

            TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolution", tracker.Tracker.ID, null, EventInitiators.User, "Tracker Settings Closed", tracker.Tracker.ToString());

            tracker.Tracker.SetupFormIsActive = false;

            if(tracker.Tracker.TrackerState == TrackerStates.RecentlyEnabled)
            {
                tracker.Tracker.EnableTracker();

                if (tracker.Tracker.AppSettings.LastInspected == DateTime.MinValue)
                {
                    tracker.InspectNow();
                }
            }

            ReorderTrackers();
            
            panContentHome.BringToFront();
            
        }

        private void bCloseWidgetResolution_Click(object sender, EventArgs e)
        {
            var tracker = (sender as Button).Tag as TrackerWidget;

            TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolution", tracker.Tracker.ID, null, EventInitiators.User, "Tracker Resolution Closed", tracker.Tracker.ToString());

            panContentHome.BringToFront();
        }

        /// <summary>
        /// Keeps the tracker, the container and the saved activation list in line with the
        /// checkbox. The list is a "~"-separated string. An ID is appended as "~ID" when a tracker
        /// not yet listed is ActiveAndResolved or RecentlyEnabled; the first "~ID" is cut out when
        /// a listed tracker is Disabled. For "~A~B", disabling B finds "~B" at index 2 and removes
        /// 2 characters, leaving "~A".
        /// </summary>
        private void ckEnable_CheckedChanged(object sender, EventArgs e)
        {
            var tracker = bCloseWidgetSettings.Tag as TrackerWidget;

            if (ckEnableTracker.Checked && tracker.Tracker.TrackerState == TrackerStates.Disabled)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Setup", tracker.Tracker.ID, null, EventInitiators.User, "Tracker Activated by User", null);

                tracker.Tracker.MarkTrackerAsWaitingToEnable();
            }
            else if (!ckEnableTracker.Checked && tracker.Tracker.TrackerState != TrackerStates.Disabled)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Setup", tracker.Tracker.ID, null, EventInitiators.User, "Tracker Deactivated by User", null);

                tracker.Tracker.DisableTracker();
            }


            panActualWidgetSettingsContainer.Enabled = ckEnableTracker.Checked;

            if (!(Syvetix.PayrollInspector.Properties.Settings.Default.ActivatedTrackers.Contains(tracker.Tracker.ID)))
            {
                if (tracker.Tracker.TrackerState == TrackerStates.ActiveAndResolved
                    || tracker.Tracker.TrackerState == TrackerStates.RecentlyEnabled)
                {
                    Syvetix.PayrollInspector.Properties.Settings.Default.ActivatedTrackers += "~" + tracker.Tracker.ID;
                    Syvetix.PayrollInspector.Properties.Settings.Default.Save();

                    var test = Syvetix.PayrollInspector.Properties.Settings.Default.ActivatedTrackers;
                }
            }
            else if (tracker.Tracker.TrackerState == TrackerStates.Disabled)
            {
                int nextPosition = Syvetix.PayrollInspector.Properties.Settings.Default.ActivatedTrackers.IndexOf("~" + tracker.Tracker.ID);
                if (nextPosition > -1)
                {
                    Syvetix.PayrollInspector.Properties.Settings.Default.ActivatedTrackers = Syvetix.PayrollInspector.Properties.Settings.Default.ActivatedTrackers.Remove(nextPosition, ("~" + tracker.Tracker.ID).Length);


                    Syvetix.PayrollInspector.Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Sorts widgets with their own comparison and restacks them from the top. The scroll
        /// position is reset first because child locations in a scrolling panel are relative to the
        /// current scroll offset. With a height of 120, the widget at index 2 goes to y = 2 * 120 +
        /// 1 = 241.
        /// </summary>
        private void ReorderTrackers()
        {
            flowWidgets.AutoScrollPosition = new Point(0, 0);

            List<TrackerWidget> sets = new List<TrackerWidget>();
            foreach (TrackerWidget w in flowWidgets.Controls)
            {
                sets.Add(w);
            }
            sets.Sort();

            foreach(TrackerWidget w in sets)
            {
                w.Location = new Point(0, sets.IndexOf(w) * w.Height + 1);
            }
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            notifyIcon_MouseDoubleClick(null, null);
        }

        /// <summary>
        /// ShouldReallyClose is set first so the FormClosing raised by Application.Exit lets the
        /// form close.
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            ShouldReallyClose = true;

            Application.Exit();
        }

        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            this.ShowInTaskbar = true;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Focus();
        }

        /// <summary>
        /// Read by MainForm_FormClosing; while false, every close becomes a hide. It is set before
        /// the tray Exit, the failed database check, the company-switch restart and the update
        /// restart.
        /// </summary>
        public bool ShouldReallyClose = false;

        /// <summary>
        /// The tray icon is hidden on a real close so it does not linger in the notification area
        /// after the process ends.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ShouldReallyClose)
            {

                e.Cancel = true;
                this.Hide();

                ShowBalloonMessage("We are still running and protecting your payroll", "Dynamics Payroll Inspector", ToolTipIcon.Info, 5);
            }
            else
            {
                notifyIcon.Visible = false;
            }
        }

        /// <summary>
        /// Opens the table uploader non-modally with the install folder, the company connection
        /// string, the package's upload tables and the parent company ID. A failure to build it is
        /// only logged.
        /// </summary>
        private void tsmiUploadData_Click(object sender, EventArgs e)
        {
            try
            {
                Syvetix.TableUploader.GPUploadForm tsf = new TableUploader.GPUploadForm(Path.GetDirectoryName(Application.ExecutablePath), scon1.ConnectionString, PackageStuffs.TablesToUpload(scon1).ToList(), Registration.ParentCompanyID, "UPR00100", "EMPLOYID");
                tsf.Show();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "error with table uploader");
            }
        }

        private void cmsLeftClick_MouseHover(object sender, EventArgs e)
        {
        }

        private void cmsLeftClick_Paint(object sender, PaintEventArgs e)
        {
            sender.ToString();
            e.ToString();
        }

        private void toolStripItem_Paint(object sender, PaintEventArgs e)
        {
            sender.ToString();
        }

        private void bLocalCodeIndentification_BackColorChanged(object sender, EventArgs e)
        {
        }

        private void bLocalCodeIndentification_ForeColorChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the pill white while its button is pressed or hovered; SettingsLeave restores it.
        /// </summary>
        private void bLocalCodeIndentification_MouseDown(object sender, MouseEventArgs e)
        {
            lblLocalAlert.BackColor = Color.White;
        }

        private void bLocalCodeIndentification_MouseHover(object sender, EventArgs e)
        {
            lblLocalAlert.BackColor = Color.White;
        }

        private void bWorkLocations_MouseDown(object sender, MouseEventArgs e)
        {
            lblLocationsAlert.BackColor = Color.White;
        }

        private void bWorkLocations_MouseHover(object sender, EventArgs e)
        {
            lblLocationsAlert.BackColor = Color.White;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the advanced settings dialog on a dedicated connection copied from Scon3's
        /// connection string and disposed when the dialog ends. Afterwards, a tracker left waiting
        /// to be enabled gets its box checked and the statistics text is refreshed. The dialog can
        /// also ask for the whole settings screen to close, as if Close were clicked.
        /// </summary>
        private void llAdvancedSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var tracker = llAdvancedSettings.Tag as Tracker;
            using (var con1 = new System.Data.SqlClient.SqlConnection(MainForm.Scon3.ConnectionString))
            {
                con1.Open();

                var advancedSettings = new AdvancedSettingsForm(_mainFormDataSource, tracker, con1);

                advancedSettings.ShowDialog();

                if (tracker.TrackerState == TrackerStates.RecentlyEnabled)
                {
                    ckEnableTracker.Checked = true;
                }

                labSetupTrackerStats.Text = tracker.ChecksumBasedTrackerStatistics;

                if (advancedSettings.ShutDownSettings)
                {
                    bCloseWidgetSettings_Click(this.bCloseWidgetSettings, null);
                }
            }
        }

        /// <summary>
        /// Clicking the logo runs a full scheduled cycle on the UI thread. The update step is
        /// skipped unless the window is minimized.
        /// </summary>
        private void pbSecureStatus_Click(object sender, EventArgs e)
        {
            trackerCheckTimer_Elapsed(null, null);
        }
        private void pbSecureStatus_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws a one-pixel-wide rectangle with a 2-pixel pen down the left edge of a panel,
        /// picture box or button, in bHome's background color. Other senders are ignored.
        /// </summary>
        private void panLeftGrayBar_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rectangle;

            if (sender is Panel)
                rectangle = (sender as Panel).ClientRectangle;
            else if (sender is PictureBox)
                rectangle = (sender as PictureBox).ClientRectangle;
            else if (sender is Button)
                rectangle = (sender as Button).ClientRectangle;
            else
                return;

            rectangle.Width = 1;

            var rectangle2 = new Pen(new SolidBrush(bHome.BackColor), 2);
            e.Graphics.DrawRectangle(rectangle2, rectangle);
        }

        /// <summary>
        /// BringToFront keeps the open dropdown above the sidebar buttons it overlaps.
        /// </summary>
        private void bCompany_Click(object sender, EventArgs e)
        {
            flowCompanyOptions.Visible = !flowCompanyOptions.Visible;
            flowCompanyOptions.BringToFront();
        }

        /// <summary>
        /// Attached only when the dropdown has entries. When raised by the form itself, through
        /// Deactivate or a click on the form's own surface, it closes an open dropdown by toggling
        /// it.
        /// </summary>
        private void bCompany_LostFocus(object sender, EventArgs e)
        {
            if (sender is MainForm)
            {
                if (flowCompanyOptions.Visible)
                {
                    bCompany_Click(sender, e);
                }
            }
            if (!bCompany.Focused && !flowCompanyOptions.Focused)
            {
                if (flowCompanyOptions.Visible && !flowCompanyOptions.ContainsFocus)
                {

                }
            }
        }
        
        /// <summary>
        /// Reads company IDs and names from the system database table SY01500 into a
        /// case-insensitive map and labels bCompany with the current company's name. It adds one
        /// button per other company, whose Tag holds that company's database key. Any failure, such
        /// as a duplicate key or the current database missing from the list, is logged and the
        /// steps after it are skipped.
        /// </summary>
        private void AddButtonsToCompanySelector(SqlConnection con)
        {
            try
            {
                Dictionary<string, string> companies = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                con.ChangeDatabase(GreatPlains.GetSystemDB(databaseName, con));

                using (var cmd = new SqlCommand("select * from SY01500 ORDER BY CMPNYNAM DESC", con))
                {

                    using (var reader1 = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (reader1.Read())
                        {
                            companies.Add(reader1.GetString("INTERID"), reader1.GetString("CMPNYNAM"));
                        }
                    }
                }

                bCompany.Text = companies[databaseName];

                var buttons = flowCompanyOptions.Controls.OfType<Button>().ToList();
                foreach (var key in companies.Keys)
                {
                    if (buttons.Count(a => companies.Keys.Contains(a.Name)) == 0)
                    {
                        if (key != databaseName)
                        {
                            var button = new Button();
                            button.Tag = key;
                            button.BackColor = System.Drawing.Color.White;
                            button.Cursor = System.Windows.Forms.Cursors.Hand;
                            button.Dock = System.Windows.Forms.DockStyle.Top;
                            button.FlatAppearance.BorderColor = System.Drawing.Color.White;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                            button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                            button.Location = new System.Drawing.Point(0, 0);
                            button.Name = key + "button";
                            button.Padding = new System.Windows.Forms.Padding(5, 0, 7, 0);
                            button.Size = new System.Drawing.Size(203, 40);
                            button.TabIndex = 53;

                            // Names under 20 characters are shown whole. Longer ones are cut to 17
                            // characters plus "...", 20 in all, with the full name in a tooltip; a
                            // 25-character name shows its first 17.
                            if (companies[key].Length < 20)
                            {
                                button.Text = companies[key];
                            }
                            else
                            {
                                button.Text = companies[key].Substring(0, 17) + "...";

                                ToolTip tp = new ToolTip();
                                tp.SetToolTip(button, companies[key]);
                            }

                            button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                            button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                            button.UseVisualStyleBackColor = false;

                            button.MouseEnter += bCompanySub_MouseEnter;
                            button.MouseLeave += bCompanySub_MouseLeave;
                            button.Click += bSubCompany_Clicked;
                            flowCompanyOptions.Controls.Add(button);
                            buttons = flowCompanyOptions.Controls.OfType<Button>().ToList();
                        }
                    }
                }

                // The buttons are the other companies; with none there is nothing to switch to, so
                // the arrow and the toggle handler are removed. The lost-focus hooks are only
                // attached when the dropdown can open.
                if (buttons.Count == 0)
                {
                    bCompany.Image = null;
                    bCompany.Click -= bCompany_Click;
                }
                else
                {
                    flowCompanyOptions.LostFocus += bCompany_LostFocus;
                    bCompany.LostFocus += bCompany_LostFocus;
                    Deactivate += bCompany_LostFocus;
                    this.MouseClick += bCompany_LostFocus;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Issue adding companies to company selector");
            }
        }

        /// <summary>
        /// Asks every widget whose tracker is mid-check to cancel, then returns a task that
        /// completes when all trackers have finished cancelling.
        /// </summary>
        public Task CancelandAwaitAllTrackerInspections()
        {
            foreach (TrackerWidget widg in flowWidgets.Controls.OfType<TrackerWidget>().Where(d => d.Tracker.TrackerState == TrackerStates.CheckInProgress))
            {
                widg.RequestCancellation();
            }
            return Task.WhenAll(activeTrackers.Select(tracker => tracker.AwaitCancelling()));
        }

        /// <summary>
        /// Switches companies. It confirms with the user, cancels running inspections and checks
        /// that the login has full access on UPR00100 in the target database, then saves that login
        /// and restarts. A failed check shows a credentials dialog and retries with what it
        /// returns, including its catalog in place of the clicked company. Cancel abandons the
        /// switch.
        /// </summary>
        public async void bSubCompany_Clicked(object sender, EventArgs e)
        {
            if (ActiveTrackers.Any(t => t.TrackerState == TrackerStates.CheckInProgress))
            {
                if (MessageBox.Show("Are you sure you would like to change companies?\r\nThe widget(s) you currently have inspecting will be cancelled.", "Confirm Dynamics Payroll Inspector Company Change", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    await CancelandAwaitAllTrackerInspections();
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("Are you sure you would like to change companies?", "Confirm Dynamics Payroll Inspector Company Change", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            var button = sender as Button;

            // Folder under the user's roaming application data, passed to DPILogin.
            string secure = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"Syvetix\Payroll Inspector");

            var newLogin = new DPILogin(false, secure);
            
            string sqlServerName = newLogin.Server;
            string sqlDbName = button.Tag as string;
            string userName = newLogin.Username;
            string password = newLogin.Password;

            newLogin.ShowServerCatalogOnly = true;

            bool bContinue = true;

            while(bContinue)
            {
                try
                {
                    // The test uses a SQL user ID and password from the saved login, not Windows
                    // authentication.
                    var testConnection = new SqlConnection(new SqlConnectionStringBuilder()
                    {
                        DataSource = sqlServerName,
                        InitialCatalog = sqlDbName,
                        UserID = userName,
                        Password = password
                    }.ConnectionString);

                    // Any throw, whether from the access check or from a failed connection, lands
                    // in the catch and prompts for credentials again.
                    SqlUtils2.CheckFullSqlAccess(testConnection, "UPR00100");

                    bContinue = false;
                }
                catch
                {
                    VisualUtils.ShowInfo("In order to switch into this company, you must have sufficient permissions", "Insufficient Credentials Provided");
                    var credentialsTest = new DPILogin(false, secure);
                    if(credentialsTest.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        sqlServerName = credentialsTest.Server;
                        sqlDbName = credentialsTest.Catalog;
                        userName = credentialsTest.Username;
                        password = credentialsTest.Password;
                    }
                }
            }
            

            // The new login is saved before the restart. The proxy settings are reset, and
            // ShouldReallyClose lets the restart's close go through.
            newLogin.SetLoginInfo(sqlServerName, sqlDbName, userName, password, false);

            ShouldReallyClose = true;
            GeneralProperties.ProxySettings.ResetProxySettings();
            Application.Restart();
        }

        private void MainForm_MouseClick(object sender, MouseEventArgs e)
        {
            (sender as Control).ToString();
        }
        /// <summary>
        /// Subscribes AllControlsMouseClick on the control and all its descendants, so a click
        /// anywhere under it can close the company dropdown. Controls added after the call are not
        /// covered.
        /// </summary>
        private void HookControl(Control controlToHook)
        {
            if (controlToHook == null) return;

            controlToHook.MouseClick += AllControlsMouseClick;

            foreach (Control ctrl in controlToHook.Controls)
            {
                this.HookControl(ctrl);
            }
        }
        /// <summary>
        /// Reverse of HookControl over the same tree.
        /// </summary>
        private void UnhookControl(Control controlToUnhook)
        {
            controlToUnhook.MouseClick -= AllControlsMouseClick;

            foreach (Control ctrl in controlToUnhook.Controls)
            {
                this.UnhookControl(ctrl);
            }
        }

        /// <summary>
        /// Title-bar and border presses never reach control MouseClick handlers. They are forwarded
        /// here after normal processing so they close the dropdown too.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_NCLBUTTONDOWN)
            {
                this.AllControlsMouseClick(this, null);
            }
        }
        /// <summary>
        /// Clicks on the dropdown, the company button or a company entry leave it open; any other
        /// click hides it.
        /// </summary>
        private void AllControlsMouseClick(object sender, MouseEventArgs e)
        {
            var control = sender as Control;

            if (control.Equals(flowCompanyOptions) || control.Equals(this.bCompany)) return;
            if ((control.Parent != null) && control.Parent.Equals(flowCompanyOptions)) return;
            if (flowCompanyOptions.Visible)
            {
                flowCompanyOptions.Visible = false;
            }
        }
        private void bx(object s, EventArgs e)
        {
            if (flowCompanyOptions.Visible)
                bCompany_Click(s, e);
        }

        /// <summary>
        /// Moving the window closes the dropdown.
        /// </summary>
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            AllControlsMouseClick(sender, null);
            sender.ToString();
        }

        /// <summary>
        /// Resets every entry to black each time the dropdown shows or hides, so no entry keeps its
        /// hover color.
        /// </summary>
        private void flowCompanyOptions_VisibleChanged(object sender, EventArgs e)
        {
            foreach (var con in flowCompanyOptions.Controls)
            {
                (con as Control).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Enabled only after Load confirms the registration. On OK, running inspections are
        /// cancelled and awaited first. The flag that makes the next start offer updates again is
        /// saved, and updates run without the minimized check.
        /// </summary>
        private async void tsmiCheckForUpdates_Click(object sender, EventArgs e)
        {
            if (new ManualUpdateForm(Registration.ParentCompanyID, false, UpdateMode).ShowDialog() == DialogResult.OK)
            {
                if (activeTrackers.Any(t => t.TrackerState == TrackerStates.CheckInProgress))
                {
                    await CancelandAwaitAllTrackerInspections();
                }

                Properties.Settings.Default.ManualUpdatesApplied = true;
                Properties.Settings.Default.Save();

                try
                {
                    DoUpdates(false);
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(ex, "Error while applying updates.");
                    VisualUtils.ShowError("The updates could not be applied.", "Update Error");
                }
            }
        }

        /// <summary>
        /// Scheduled calls pass true and update only while minimized; the manual and startup paths
        /// pass false. SQL updates run first, and a permission failure throws before any file
        /// update. The external updater is tried next, falling back to the batch-file method when
        /// it returns false.
        /// </summary>
        private void DoUpdates(bool checkForMinimizedWindowState = true)
        {
            if (checkForMinimizedWindowState)
            {
                if (this.WindowState != FormWindowState.Minimized) return;
            }

            CheckForAndApplySQLUpdates();
            //Try the new updater first
            if (!UpdateWithGSUpdater())
            {
                Logger.WriteToLog("Updating with the GSUpater was unsuccessful. Using bat file method");
                CheckForAndApplyFileUpdates();
            }
        }
        /// <summary>
        /// Returns True if the GSU was found and executed
        /// Returns False if the GSU was not found or had an error while trying to run.
        /// </summary>
        private bool UpdateWithGSUpdater()
        {
            try
            {
                Logger.WriteToLog("Will be trying to run the (new) Syvetix Updater to check for updates.");

                try
                {
                    // When the configured updater is missing but its executable exists at the
                    // fixed install path, that path is written to the LocalMachine registry key.
                    // If the key is absent, OpenSubKey returns null and the write throws into the
                    // catch below; a lack of write access ends up there too.
                    if (GeneralProperties.SyvetixUpdaterPath == null ||
                        !File.Exists(GeneralProperties.SyvetixUpdaterPathAndFile))
                    {
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Update", null, null, EventInitiators.Schedule, "Application Update", "GSUpdater was not found. Checking Registry", EventReportVisibility.Description);

                        //GSU was not found, now check in the "proper" location
                        if (File.Exists("c:\\program files\\syvetix software\\syvetix updater\\greenshadesupdater.exe"))
                        {
                            var regKeyLocalMachineFailsafe = Registry.LocalMachine.OpenSubKey("Software\\Syvetix", true);
                            regKeyLocalMachineFailsafe.SetValue("UpdaterPath", "c:\\program files\\syvetix software\\syvetix updater");
                        }
                    }
                }
                catch(Exception ex)
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Update", null, null, EventInitiators.Schedule, "Application Update", "Error checking registry for GSU path", EventReportVisibility.Description, null, ex);
                }

                if (GeneralProperties.SyvetixUpdaterPath != null &&
                    File.Exists(GeneralProperties.SyvetixUpdaterPathAndFile))
                {
                    FileInfo GSU = new FileInfo(GeneralProperties.SyvetixUpdaterPathAndFile);

                    // An updater executable last written before the cutoff in the code is treated
                    // as too old. Returning false sends DoUpdates to the batch-file method.
                    if ((GSU.LastWriteTime < new DateTime(2014, 9, 15)))
                    {
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Update", null, null, EventInitiators.Schedule, "Application Update", "It appears that this client has a GSU that doesn't support DPI. This needs to be updated.", EventReportVisibility.Description);

                        return false;
                    }
                    else
                    {   
                        var updateArguments = new List<string>();

                        // The option keys become extra updater arguments. Hashtable does not keep
                        // insertion order, so "DPI" and the UpdateMode key may come in either
                        // order.
                        var updateOptions = new System.Collections.Hashtable()
                        {
                            { "DPI", true },
                            { "UpdateMode:" + UpdateMode, true }
                        };

                        foreach (string key in updateOptions.Keys)
                        {
                            updateArguments.Add(key);
                        }

                        string argsToRun = null;
                        // Used only for logging. With server SRV and database DB1 it reads "DPI
                        // UpdateOnlyNoRestart SRV DB1" followed by the option keys; RunUpdater
                        // receives the parts separately.
                        argsToRun = "DPI " + SilentModes.UpdateOnlyNoRestart.ToString() + " " + serverName + " " + databaseName;
                        foreach (string s in updateArguments)
                        {
                            if (s != null)
                            {
                                argsToRun += (" " + s);
                            }
                        }

                        //kill any existing updater to keep it from hanging on
                        System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo();
                        si.CreateNoWindow = true;
                        si.UseShellExecute = false;
                        si.RedirectStandardOutput = true;
                        // Uses wmic to terminate running updater processes whose command line
                        // contains "DPI", and waits for it to finish. If wmic cannot start, the
                        // updater is launched anyway.
                        si.FileName = "wmic.exe";
                        si.Arguments = "process where(description = \"syvetixupdater.exe\" and commandline like \"%DPI%\") call terminate";
                        DiagnosticsProcess p = new DiagnosticsProcess();
                        p.StartInfo = si;
                        try
                        {
                            p.Start();
                            p.WaitForExit();
                        }
                        catch { TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Update", null, null, EventInitiators.Schedule, "unable to kill GSU, possibly client is running DPI in a citrix environment, launching GSU anyway", argsToRun, EventReportVisibility.Description); }

                        Logger.WriteToLog("Running GSU");

                        GeneralProperties.RunUpdater("DPI", SilentModes.UpdateOnlyNoRestart, serverName, databaseName, updateArguments.ToArray());

                        TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Update", null, null, EventInitiators.Schedule, "Client is launching the updater in silent mode through dpi", argsToRun, EventReportVisibility.Description);

                        // True means the updater was launched, not that it finished; it runs on
                        // its own.
                        return true;
                    }
                }
                else
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Update", null, null, EventInitiators.Schedule, "Application Update", "There was no GSU found for this client", EventReportVisibility.Description);
                }
            }
            catch (Exception updateEx)
            {
                Logger.WriteToLog(updateEx, "Error while attempting to use the Syvetix Updater to update.  Will try the classic updater next.");
                TheirCompanyLogger.For(null).LogFullEvent(null, "Application.Update", null, null, EventInitiators.Schedule, "Application Update", "Error attempting to use the GSU to update", EventReportVisibility.Description, null, updateEx);
                return false;
            }
            return false;
        }   

        /// <summary>
        /// Uses a new connection that is disposed at the end. Without enough permission it throws;
        /// otherwise it logs the number of pending updates and applies them all.
        /// </summary>
        private void CheckForAndApplySQLUpdates()
        {
            using (var conn = GreatPlains.GetSqlConnection(serverName, databaseName, userName, password, false, IsWindowsAuth))
            {
                var updater = new SqlUpdater();
                updater.Product = "PR_INSPECTOR";
                updater.Type = SqlUpdater.DatabaseType.Payroll;
                updater.ShowPermissionsWarning = false;
                updater.SetConnection(conn, false);

                if (!updater.HasEnoughPermissions)
                {
                    // Thrown out of DoUpdates. The timer and manual paths catch and log it; the
                    // startup path has no catch around DoUpdates.
                    throw new Exception("Current user does not have sufficient permission to apply sql updates. User: " +
                        userName);
                }

                if (updater.UnappliedCount > 0)
                {
                    TheirCompanyLogger.For(null).LogTagOnEvent(null, string.Format("Found {0} SQL updates to apply", updater.UnappliedCount), null, EventReportVisibility.Both);                    
                }

                updater.ApplyAllUpdates(false);
            }
        }

        /// <summary>
        /// Fallback file updater. It requires PIUpdate.bat in the install folder, requests updates
        /// for the install, Resources and Literals folders, and applies them. When any updated file
        /// is a .dll or .exe, it runs a copy of the batch file, elevated and hidden, with a "cd" to
        /// the install folder added after the first line, and the process exits at once.
        /// </summary>
        private void CheckForAndApplyFileUpdates()
        {
            Logger.WriteToLog("Checking for updates");

            Transmit.FileInfoRequestCollection fileRequests = new Transmit.FileInfoRequestCollection();
            string messageToLog = string.Format("Executable path for updates: {0}", Application.ExecutablePath);

            var InspectorPath = Path.GetDirectoryName(Application.ExecutablePath);

            string testBatFile = InspectorPath + @"\PIUpdate.bat";

            if (!File.Exists(testBatFile))
            {
                messageToLog += "\r\nPIUpdate file was not found. No file update will be performed";
                Logger.WriteToLog(messageToLog);
                TheirCompanyLogger.For(null).LogTagOnEvent(null, messageToLog, null, EventReportVisibility.Both);
                return;
            }

            /* Add each of our folders to update */
            List<string> folders = new List<string>();
            folders.Add(InspectorPath);
            folders.Add(InspectorPath + @"\Resources");
            folders.Add(InspectorPath + @"\Literals");

            /* Add our folders to the request */
            fileRequests.AddFileRequest(folders[0], "PayrollInspector");
            fileRequests.AddFileRequest(folders[1], @"PayrollInspector\Resources");
            fileRequests.AddFileRequest(folders[2], @"PayrollInspector\Literals");

            // An empty result ends the method here, before the batch file is touched.
            UpdateCollection updates = Transmit.GetNeededUpdates2(fileRequests);
            bool needsRestart = false;

            if (updates.Count == 0)
            {
                Logger.WriteToLog("No updates found");
                return;
            }

            messageToLog += string.Format("\r\nFound {0} updates to apply:\r\n", updates.Count);
            foreach (NeededUpdate need in updates.Updates)
            {
                // Case-insensitive extension test that stays true once set; updates "a.txt" and
                // "B.DLL" give true.
                needsRestart = (need.FileName.ToLower().EndsWith(".dll") || need.FileName.ToLower().EndsWith(".exe")) | needsRestart;
                messageToLog += string.Format("{0}\r\n", need.FileName);
            }

            Logger.WriteToLog(messageToLog);
            TheirCompanyLogger.For(null).LogTagOnEvent(null, messageToLog, null, EventReportVisibility.Both);

            Transmit.ApplyUpdates(updates, false);

            if (needsRestart)
            {
                //Copy the bat file and put a line near the top to switch to the correct diretory
                try
                {
                    File.Delete(InspectorPath + @"\PIUpdateToRun.bat");
                    int lineCounter = 0;
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(InspectorPath + @"\PIUpdate.bat"))
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(InspectorPath + @"\PIUpdateToRun.bat"))
                        {
                            while (!sr.EndOfStream)
                            {
                                string curLine = sr.ReadLine();
                                sw.WriteLine(curLine);
                                lineCounter++;
                                // After the first line, the copy gets "cd <install folder>" and a
                                // blank line; for an install in D:\Tools that line is "cd
                                // D:\Tools".
                                if (lineCounter == 1)
                                {
                                    sw.WriteLine(string.Format("cd {0}", InspectorPath));
                                    sw.WriteLine();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog("Error writing update bat", ex);
                    TheirCompanyLogger.For(null).LogTagOnEvent(null, ex.Message, null, EventReportVisibility.Both);
                    return;
                }
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.CreateNoWindow = true;
                // The runas verb asks for elevation. The launch does not wait, and
                // Environment.Exit ends this process immediately afterwards.
                p.StartInfo.Verb = "runas";
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                p.StartInfo.FileName = InspectorPath + @"\PIUpdateToRun.bat";
                p.Start();
                ShouldReallyClose = true;
                Environment.Exit(0);
            }
            return;
        }

        /// <summary>
        /// The link is hidden in the designer. When shown, it edits the tracker's inspection
        /// frequency: OK saves the new value through the tracker and refreshes the description
        /// text, and Cancel changes nothing.
        /// </summary>
        private void lnkSetFrequency_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var tracker = (sender as LinkLabel).Tag as Tracker;
            if (tracker != null)
            {
                var newFrequencyFormSingleton = new InspectionFrequencySetup(tracker.AppSettings.TrackerFrequency);
                if (newFrequencyFormSingleton.ShowDialog() == DialogResult.OK)
                {
                    var newFreq = newFrequencyFormSingleton.TrackerFrequency;

                    tracker.AppSettings.TrackerFrequency = newFreq;
                    tracker.SaveAppSettings();

                    labWidgetSettingsDescription.Text = GetWidgetSettingsDescriptionText(tracker);
                }
            }
        }

        /// <summary>
        /// Reads the widget from the button's Tag set in ShowWidgetReports, clears the reports flag
        /// and returns to the home screen.
        /// </summary>
        private void btnCloseReports_Click(object sender, EventArgs e)
        {
            var tracker = (sender as Button).Tag as TrackerWidget;

            TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Reports", tracker.Tracker.ID, null, EventInitiators.User, "Tracker Reports Closed", tracker.Tracker.ToString());

            tracker.Tracker.ReportsFormIsActive = false;

            panContentHome.BringToFront();
        }
    }
}
