/*
 * Defines the base for payroll trackers that inspect company data for alerts, together with the
 * settings classes they persist. A tracker is set up once through InitTracker, which loads its
 * display text, stores the company identifiers and data source, applies data filters and picks a
 * starting state. CheckForAlertsOnNewThread then runs an inspection in the background: it moves
 * the tracker to Thinking, calls the subclass's TrackerCheckForAlerts, logs the outcome and saves
 * the inspection times. Every state change goes through the trackerState field and is announced
 * with TrackerStateChanged. Per-tracker settings are stored as an XML file in the user's
 * application data folder, and timestamps live in a shared LocalDBSettingsStore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Syvetix.PayrollInspector.Filtering;

namespace Syvetix.PayrollInspector.Trackers
{
    /// <summary>
    /// Subclasses supply the identity members and the alert check itself; this class owns the state
    /// machine, the progress and state events, settings persistence and the widget text lookups
    /// shared by all trackers.
    /// </summary>
    public abstract class Tracker
    {
        public object TrakerWidget;
        /// <summary>
        /// Assigned in InitTracker; its connection string feeds sqlConnectionString, and batch
        /// cancellation passes it to the batcher.
        /// </summary>
        protected IDpiDataSource TrackerDataSource;
        protected TrackerBatcher Batcher;

        protected string GeocoderKey = "YOUR_GEOCODER_KEY";
        /// <summary>
        /// Upper bound reported with every progress event; the helpers below never clamp the
        /// current value against it.
        /// </summary>
        protected int thinkingProgressMaximum = 100;
        protected int thinkingProgressLastValue = 0;

        /// <summary>
        /// Loaded lazily by the AppSettings property on first access; stays null until then.
        /// </summary>
        private TrackerAppSettings appSettings = null;
        private Exception errorInternalDetails = null;
        private string errorPublicMessage = null;
        /// <summary>
        /// -1 until a caller sets YearToIncludeTerminatedEmployees; InitTracker passes the current
        /// value to ApplyTrackerFilters.
        /// </summary>
        protected int includeEmployeesTerminatedInThisYear = -1;
        protected int parentCompanyID = -1;
        protected string theirCompanyID = null;
        protected int childCompanyID = -1;
        protected string EIN = null;
        /// <summary>
        /// Set by InitTracker from LiteralFactory; the literal properties and lookups further down
        /// dereference it, so they need a successful InitTracker first.
        /// </summary>
        private TrackerLiterals literals;

        protected string sqlConnectionString = null;

        protected LocalDBSettingsStore localDBSettingsHash;
        /// <summary>
        /// Holds the ToString result once it has been built, so ID and Version are read only on the
        /// first call.
        /// </summary>
        private string cachedToString = null;

        public string SettingsError;

        /// <summary>
        /// True only after InitTracker finished without an exception; a failed init leaves it
        /// false.
        /// </summary>
        public bool Initialized = false;
        public bool SetupFormIsActive = false;
        public bool ResolutionFormIsActive = false;
        public bool ReportsFormIsActive = false;
        public bool IgnoreCache=false;
        public int AlertCount=0;
        

        /// <summary>
        /// Starts as Disabled; InitTracker replaces it, and SetMyTrackerState also copies each new
        /// value into the persisted company settings.
        /// </summary>
        protected TrackerStates trackerState = TrackerStates.Disabled;


        public abstract int DisplayOrder { get; }
        public abstract TrackerRegistrationLevels SupportedRegistrationLevel { get; }
        public abstract string ID { get; }
        public abstract int[] CRMProductID { get; }
        public abstract string Version { get; }
        /// <summary>
        /// So we don't run this tracker everytime.
        /// </summary>
        protected abstract bool AlertTrackerFromCache { get; }
        protected abstract void TrackerCheckForAlerts(string loggingBatchID, CancellationToken cancellationToken);
        public abstract Form ResolveAlertsDialogForm { get;}

        public virtual string FixNowText { get; } = "Fix Now";

        public event EventHandler TrackerStateChanged;
        public event ProgressEventDelegate TrackerThinkingProgressUpdated;

        /// <summary>
        /// Sets the progress to an absolute value and raises TrackerThinkingProgressUpdated with
        /// the stored maximum; nothing happens beyond storing the value when there are no
        /// subscribers.
        /// </summary>
        protected void ThinkingProgressUpdateValue(int progressValue, string progressText = null)
        {
            thinkingProgressLastValue = progressValue;
            if (TrackerThinkingProgressUpdated != null)
                TrackerThinkingProgressUpdated(this, new ProgressEventArgs(thinkingProgressLastValue, thinkingProgressMaximum, progressText));
        }
        /// <summary>
        /// It Adds the step on lastValue
        /// </summary>
        protected void ThinkingProgressIncrementValue(int step=1, string progressText = null)
        {
            thinkingProgressLastValue += step;
            if (TrackerThinkingProgressUpdated != null)
                TrackerThinkingProgressUpdated(this, new ProgressEventArgs(thinkingProgressLastValue, thinkingProgressMaximum, progressText));
        }
        /// <summary>
        /// Re-sends the current value and maximum so listeners can refresh only the text.
        /// </summary>
        protected void ThinkingProgressUpdateTextOnly(string progressText)
        {
            if (TrackerThinkingProgressUpdated != null)
                TrackerThinkingProgressUpdated(this, new ProgressEventArgs(thinkingProgressLastValue, thinkingProgressMaximum, progressText));
        }
        /// <summary>
        /// Jumps straight to the maximum, which signals completion, and sends no text.
        /// </summary>
        protected void ThinkingProgressCompleteValue()
        {
            thinkingProgressLastValue = thinkingProgressMaximum;
            if (TrackerThinkingProgressUpdated != null)
                TrackerThinkingProgressUpdated(this, new ProgressEventArgs(thinkingProgressLastValue, thinkingProgressMaximum));
        }

        protected void FireStateChangedEvent()
        {
            if (TrackerStateChanged != null)
                TrackerStateChanged(this, new EventArgs());
        }

        /// <summary>
        /// Carries a progress snapshot; ProgressText stays null when the two-argument constructor
        /// is used.
        /// </summary>
        public class ProgressEventArgs : EventArgs {
            public int Value;
            public int Maximum;
            public string ProgressText = null;
            public ProgressEventArgs() { }
            public ProgressEventArgs(int value, int max) {
                this.Maximum = max;
                this.Value = value;
            }
            public ProgressEventArgs(int value, int max, string progressText) : this(value, max) {
                this.ProgressText = progressText;
            }
        }
        public delegate void ProgressEventDelegate(object sender, ProgressEventArgs pea);
        public delegate void ThinkingProgressUpdateValueDelegate(int progressValue, string progressText);

        
        public string TrackingFrequencyBehaviorDescription
        {
            get
            {
                return AppSettings.TrackerFrequency.BehaviorDescription;
            }
        }
        /// <summary>
        /// Delegates to the frequency settings, passing the last time an inspection finished
        /// without cancellation.
        /// </summary>
        public bool ShouldIInspectNow {
            get {
                return AppSettings.TrackerFrequency.ShouldIInspectNow(AppSettings.LastInspected);
            }
        }
        /// <summary>
        /// First access reads the XML file, or falls back to defaults, and every later access
        /// reuses the same instance, so changes made through it stay in memory until
        /// SaveAppSettings writes them back.
        /// </summary>
        public TrackerAppSettings AppSettings
        {
            get
            {
                if (appSettings == null)
                {
                    appSettings = LoadAppTrackerSettings();
                }
                return appSettings;
            }
        }


        private TrackerAppSettings LoadAppTrackerSettings()
        {
            if (File.Exists(appTrackerSettingsPath))
            {
                return DeserializeAppSettingsFromXML(appTrackerSettingsPath);
            }
            else
            {
                return new TrackerAppSettings();
            }
        }

        /// <summary>
        /// An unreadable or malformed file yields default settings instead of an exception, so a
        /// corrupt file is overwritten by the next save.
        /// </summary>
        private TrackerAppSettings DeserializeAppSettingsFromXML(string appTrackerSettingsPath) {
            DataContractSerializer dcs = new DataContractSerializer(typeof(TrackerAppSettings));


            if (File.Exists(appTrackerSettingsPath)) {
                using (FileStream fs1 = File.OpenRead(appTrackerSettingsPath)) {
                    try {
                        return (TrackerAppSettings)dcs.ReadObject(fs1);
                    }
                    catch {
                        return new TrackerAppSettings();
                    }
                }
            }
            else {
                return new TrackerAppSettings();
            }
        }
        /// <summary>
        /// FileMode.Create overwrites an existing file in full; File.Open throws if the folder
        /// under application data does not exist.
        /// </summary>
        private void SerializeAppSettingsToXML(TrackerAppSettings settings) {
            DataContractSerializer dcs = new DataContractSerializer(typeof(TrackerAppSettings));
            using (FileStream res = File.Open(appTrackerSettingsPath, FileMode.Create)) {
                dcs.WriteObject(res, settings);
            }
        }


        /// <summary>
        /// Polls every 25 ms on a pool thread until another caller moves the state out of
        /// Cancelling, for example through BatchCancelled or DoBatchCancel.
        /// </summary>
        public Task AwaitCancelling()
        {
            return Task.Run(async () =>
             {
                 while (trackerState == TrackerStates.Cancelling)
                 {
                     await Task.Delay(25);
                 }
             });
        }

        /// <summary>
        /// First step of a cancel: marks the tracker Cancelling so AwaitCancelling callers wait
        /// until the cancel work finishes.
        /// </summary>
        public void SetBatchToCancelled()
        {
            SetMyTrackerState(TrackerStates.Cancelling);
            FireStateChangedEvent();
        }

        /// <summary>
        /// Restores the state saved in StatePriorToInspection when the inspection began, so a
        /// cancelled run leaves the tracker as it was before.
        /// </summary>
        public void BatchCancelled()
        {
            SetMyTrackerState(StatePriorToInspection);
            FireStateChangedEvent();
            
        }

        /// <summary>
        /// Runs the batcher's cleanup against the current data source before restoring the earlier
        /// state, which releases anyone waiting in AwaitCancelling.
        /// </summary>
        public virtual void DoBatchCancel()
        {
            Batcher.DoTrackerCancelWork(TrackerDataSource);
            BatchCancelled();
        }
        

        /// <summary>
        /// One file per tracker ID, for example an ID of "Tax" gives TaxAppTrackerSettings.xml in
        /// the folder below.
        /// </summary>
        string appTrackerSettingsPath { get { return Path.Combine(gsAppDataPath, ID + "AppTrackerSettings.xml"); } }

        string gsAppDataPath { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetix\\Payroll Inspector"); } }

        public string ErrorPublicMessage
        {
            get
            {
                return errorPublicMessage;
            }
        }
        public virtual int YearToIncludeTerminatedEmployees
        {
            get { return includeEmployeesTerminatedInThisYear; }
            set { includeEmployeesTerminatedInThisYear = value; }
        }


        /// <summary>
        /// Written at the start of each inspection and read by BatchCancelled to undo the Thinking
        /// state.
        /// </summary>
        public TrackerStates StatePriorToInspection { get; set; }

        public TrackerStates TrackerState
        {
            get { return trackerState; }
            set { trackerState = value; }
        }

        /// <summary>
        /// Logs only final outcomes (Alert, Errored, OK), so a run that ends in any other state
        /// records nothing.
        /// </summary>
        public virtual void PerformPostInspectionTasks() {
            if (trackerState == TrackerStates.Alert || TrackerState == TrackerStates.Errored || trackerState == TrackerStates.OK)
                LogToMegaVoyeur();
        }

        /// <summary>
        /// Sends the tracker ID, company identifiers, inspected row count, filter entity and state
        /// name to the utility logger.
        /// </summary>
        protected virtual void LogToMegaVoyeur() {

            Utils.LogToMegaVoyeur(this.ID,
                this.parentCompanyID, this.theirCompanyID,
                TotalEntitiesInspected,
                LimitingFactorFilter.EntityID,
                GSUtils.Conversions.EnumToString(TrackerState));
        }

        public int ParentCompanyID {
            get { return parentCompanyID; }
        }

        public void SetParentCompanyID(int parentCompanyID) {
            this.parentCompanyID = parentCompanyID;
        }

        /// <summary>
        /// Counts rows in the filtered employee view; the name is bracket-quoted with any ]
        /// doubled, so a name like a]b becomes [a]]b]. Any failure, such as a missing view or a bad
        /// connection, returns -1 instead of throwing.
        /// </summary>
        protected virtual int TotalEntitiesInspected {
            get {
                int res = 0;
                try {
                    string cmd = string.Format("SELECT COUNT(*) FROM [{0}]", FilteredEmployeesViewName.Replace("]", "]]"));
                    using (SqlConnection con = new SqlConnection(this.sqlConnectionString)) {
                        con.Open();
                        res = SqlUtils.ExecuteScalarInt(cmd, con);
                    }
                }
                catch {
                    res = -1;
                }
                return res;
            }
        }

        /// <summary>
        /// Sets up the tracker; every exception inside is caught and logged as urgent, and
        /// Initialized is left false instead of the exception being thrown back to the caller.
        /// </summary>
        public virtual void InitTracker(IDpiDataSource initialDataSource, bool isCurrentlyEnabled, LocalDBSettingsStore localDBSettingsHash, int parentCompanyID, int childCompanyID, string theirCompanyID, string EIN) {

            string constring = null;
            try {


                // Loaded first because the state-dependent text lookups depend on it.
                literals = LiteralFactory.GetLiteralsForTracker(this.ID);





                this.parentCompanyID = parentCompanyID;
                this.theirCompanyID = theirCompanyID;
                this.childCompanyID = childCompanyID;
                this.EIN = EIN;

                this.TrackerDataSource = initialDataSource;
                this.sqlConnectionString = TrackerDataSource.ConnectionPathString;
                this.localDBSettingsHash = localDBSettingsHash;
                this.Batcher = new DefaultBatcher(this.ID);

                // Builds a copy of the connection string with the Password key removed, used only
                // in the log messages below; if parsing fails nothing is logged for it.
                constring = this.sqlConnectionString;
                try {
                    if (constring != null) {
                        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(constring);
                        builder.Remove("Password");
                        constring = builder.ConnectionString;
                    }
                }
                catch {
                    constring = null;
                }

                // A filter failure is logged but does not stop initialization.
                try {
                    this.TrackerDataSource.ApplyTrackerFilters(this.ID, this.YearToIncludeTerminatedEmployees, null);
                }
                catch (Exception ex) {
                    TheirCompanyLogger.For().LogFullEvent(null, "BaseTracker.Init", this.ID, null, EventInitiators.Unknown, "Error applying tracker filters", null, EventReportVisibility.NotVisible, "constring: " + constring, ex);
                }

                // Compares whole days, so a check 3 days ago gives 3 < 7 and allows the cache
                // path; when no check was ever stored, SqlUtils.DateMinValue makes the difference
                // far larger than 7.
                bool justOneWeekAgoSinceLastAlertCheck = ((DateTime.Now - this.LastCheckedForAlerts.DateTime).Days) < 7;



                    // Picks the starting state in priority order: disabled, then cached alerts for
                    // cache-enabled trackers checked within the week, then the last persisted
                    // state, then OK. Thinking and Cancelling are not restored because they
                    // describe a run that is no longer active.
                    if (!isCurrentlyEnabled)
                        SetMyTrackerState(TrackerStates.Disabled);
                    else if (this.AlertTrackerFromCache && justOneWeekAgoSinceLastAlertCheck) {
                        SetAlertsFromCache();
                    }
                    else if (AppSettings.CompanySettings != null && appSettings.CompanySettings.LastKnownTrackerState != TrackerStates.Thinking && appSettings.CompanySettings.LastKnownTrackerState != TrackerStates.Cancelling) {
                        this.SetMyTrackerState(appSettings.CompanySettings.LastKnownTrackerState);
                    }
                    else SetMyTrackerState(TrackerStates.OK);





                // Raised once after the state is chosen, so listeners see the starting state
                // before Initialized turns true.
                FireStateChangedEvent();
                TheirCompanyLogger.For().LogFullEvent(null, "BaseTracker.Init", this.ID, null, EventInitiators.Unknown, "Tracker has been initialized", null, EventReportVisibility.NotVisible, "constring: " + constring, null);
                this.Initialized = true;
            }
            catch (Exception ex) {

                TheirCompanyLogger.For().LogFullEvent(null, "BaseTracker.Init", this.ID, null, EventInitiators.Unknown, "Tracker has failed to be initialized", null, EventReportVisibility.VisibleAndUrgent, "constring: " + constring, ex);

                this.Initialized = false;
            }
        }

        public virtual List<TrackerUpdateInfo> TrackerUpdateInfos {
            get {
                return new List<TrackerUpdateInfo>();
            }
        }

        public virtual List<TrackerReport> Reports {
            get {
                return null;
            }
        }

        /// <summary>
        /// Builds a new page on each access; with the default Reports it receives null.
        /// </summary>
        public TrackerReportsPage ReportsPage {
            get {
                return new TrackerReportsPage(this.Reports, sqlConnectionString);
            }
        }


        public virtual string WidgetReportHeader {
            get {
                return this.LiteralWidgetStandardHeader + " Reports";
            }
        }
        public virtual string WidgetReportsDescription {
            get {
                return "Click on the " + this.LiteralWidgetStandardHeader + " report you wish to open below. The report will automatically open in a Microsoft Excel workbook.";
            }
        }

        /// <summary>
        /// Composed as GS_ + ID + Employees_ + filter entity, so an ID of X with entity 7 gives
        /// GS_XEmployees_7; TotalEntitiesInspected counts rows in this view.
        /// </summary>
        public string FilteredEmployeesViewName {
            get {
                return "GS_" + this.ID + "Employees_" + LimitingFactorFilter.EntityID;
            }
        }
        public override string ToString() {
            if (this.cachedToString == null) {
                this.cachedToString = ID + " v" + this.Version;
            }
            return this.cachedToString;
        }

        public virtual Control SetupControl {
            get {
                return null;
            }
        }


        /// <summary>
        /// An inspection may start only from OK, Alert or TrackerMustBeRerun and only while no
        /// setup, resolution or reports form is open and no inspection is running.
        /// </summary>
        public bool ReadyToSearchForAlerts {
            get {
                if (this.trackerState != TrackerStates.OK  && trackerState != TrackerStates.Alert && trackerState != TrackerStates.TrackerMustBeRerun)
                    return false;
                if (this.SetupFormIsActive || this.ResolutionFormIsActive || this.ReportsFormIsActive || this.InspectionInProgress)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Default does nothing; subclasses whose AlertTrackerFromCache is true restore alerts here
        /// during init and after a cancelled inspection.
        /// </summary>
        public virtual void SetAlertsFromCache() { }





        /// <summary>
        /// Fire-and-forget: the returned task is not kept, so errors are reported only through
        /// ReportTrackerError and the logger; if the token is already cancelled, Task.Run does not
        /// start the work.
        /// </summary>
        public void CheckForAlertsOnNewThread(CancellationToken cancellationToken)
        {
            System.Threading.Tasks.Task.Run( () => CheckForAlertsInternalThreaded(cancellationToken), cancellationToken);
        }
        private bool InspectionInProgress { get; set; }
        /// <summary>
        /// A fresh GUID ties every log entry of this run together; when the tracker is not ready
        /// the request is logged and ignored without a state change.
        /// </summary>
        private void CheckForAlertsInternalThreaded(CancellationToken cancellationToken) {
            String loggingBatchID = Guid.NewGuid().ToString();
            if (!ReadyToSearchForAlerts) {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.CheckForAlerts", this.ID, loggingBatchID, EventInitiators.Tracker, "Error Checking For Alert", null, EventReportVisibility.NotVisible, null, new Exception("I (" + this.ID + ") have been asked to check for alerts but my current state is " + trackerState.ToString() + ", which means i shouldn't be doing a new check..."));
                return;
            }

            // Makes ReadyToSearchForAlerts return false for the rest of the run; the finally block
            // always clears it.
            InspectionInProgress = true;

            try
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.CheckForAlerts", this.ID, loggingBatchID, EventInitiators.Tracker, "I have been asked to check for alerts", null, EventReportVisibility.NotVisible, null, null);
                // Saving the earlier state before switching to Thinking is what lets
                // BatchCancelled restore it.
                StatePriorToInspection = TrackerState;
                SetMyTrackerState(TrackerStates.Thinking);
                FireStateChangedEvent();
                TrackerCheckForAlerts(loggingBatchID, cancellationToken);
                PerformPostInspectionTasks();

                // Timestamps are saved only for runs that were not cancelled, so a cancelled run
                // keeps the previous schedule and falls back to cached alerts.
                if (!cancellationToken.IsCancellationRequested) {
                    try {
                        LastCheckedForAlerts = DateTimeOffset.Now;
                        AppSettings.LastInspected = DateTime.Now;
                        SaveAppSettings();
                    }
                    catch (Exception e) {
                        // Only failures whose message mentions truncation turn the tracker
                        // Errored; any other save failure is swallowed and the run still counts as
                        // finished.
                        if (e.Message.ToLower().Contains("trunc")) //unfortunately no specific exception type available. looking for message instead.
                        {
                            ReportTrackerError("Unrecoverable error.  Please call Syvetix Support (KB:2115)", e);
                        }
                    }
                    //all done.
                }
                else {
                    SetAlertsFromCache();
                }
                FireStateChangedEvent();
            }
            catch (Exception ex) {
                ReportTrackerError("Unexpected error while checking for alerts. Please contact Syvetix Support.", ex);
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.CheckForAlerts", this.ID, loggingBatchID, EventInitiators.Tracker, "Critical Error Checking For Alert", null, EventReportVisibility.NotVisible, null, ex);
            }
            finally
            {
                InspectionInProgress = false;
            }
        }




        /// <summary>
        /// Moves the tracker to Errored, keeps the public message for ErrorPublicMessage and the
        /// exception internally, logs both, and notifies listeners.
        /// </summary>
        protected void ReportTrackerError(string publicErrorText, Exception internalError = null) {
            this.SetMyTrackerState(TrackerStates.Errored);
            this.errorPublicMessage = publicErrorText;
            this.errorInternalDetails = internalError;
            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.ErrorHandler", this.ID, null, EventInitiators.Unknown, "Error Reported To Tracker", publicErrorText, EventReportVisibility.Visible, null, internalError);
            if (TrackerStateChanged != null)
                TrackerStateChanged(this, null);
        }

        /// <summary>
        /// Reads the per-tracker key from the shared settings store; a missing store or an
        /// unparsable value gives SqlUtils.DateMinValue.
        /// </summary>
        public DateTimeOffset LastCheckedForAlerts {
            get {
                DateTimeOffset res;
                if (this.localDBSettingsHash != null && DateTimeOffset.TryParse(this.localDBSettingsHash[this.ID + "~LastAlertCheck"], out res)) {
                    return res;
                }
                else return SqlUtils.DateMinValue;
            }
            set {
                this.localDBSettingsHash[this.ID + "~LastAlertCheck"] = DateTimeOffset.Now.ToString();
            }
        }

        private object ExecuteChecksumScalar(string query, SqlConnection con) {
            using (SqlCommand cmd = new SqlCommand(query, con)) {
                cmd.Parameters.AddWithValue("@checksumKey", this.ID);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Builds a summary such as "1,234 Employees have been verified and 5 have been ignored"
        /// (N0 formatting, group separators depend on the culture), adding " since" and the
        /// earliest change date when one is found.
        /// </summary>
        public virtual string ChecksumBasedTrackerStatistics {
            get {
                using (SqlConnection con = new SqlConnection(this.sqlConnectionString)) {
                    con.Open();
                    int numIgnored = Convert.ToInt32(ExecuteChecksumScalar("select count(*) from GSDPIChecksums with (nolock) where LastChangedReason = 'Ignored' and ChecksumKey = @checksumKey", con));
                    int numVerified = Convert.ToInt32(ExecuteChecksumScalar("select count(*) from GSDPIChecksums with (nolock) where LastChangedReason = 'SucceededVerification' and  ChecksumKey = @checksumKey", con));

                    string since = "";
                    // Year 1900 acts as a "not found" marker; the date is added to the text only
                    // when a later date was read.
                    DateTime firstVerifiedLocal = new DateTime(1900, 1, 1);
                    try {
                        object obj = ExecuteChecksumScalar("select min(LastChangedDateOffset) from GSDPIChecksums  where ChecksumKey = @checksumKey", con);
                        // The column may come back as DateTime or as DateTimeOffset, so the second
                        // branch runs the query again and casts; any failure in either path leaves
                        // the marker date in place.
                        if (obj != null && obj != DBNull.Value && obj is DateTime) {
                            firstVerifiedLocal = DateTime.Parse(obj.ToString());




                        }
                        else {
                            try {
                                firstVerifiedLocal = ((DateTimeOffset)ExecuteChecksumScalar("select min(LastChangedDateOffset) from GSDPIChecksums  where ChecksumKey = @checksumKey", con)).DateTime;
                            }
                            catch { }
                        }
                    }
                    catch { }
                    if (firstVerifiedLocal.Year > 1900) {
                        since = " since " + firstVerifiedLocal.ToShortDateString();
                    }
                    return string.Format("{0} " + this.ObjectBeingVerifiedPlural + " have been verified and {1} have been ignored {2}",
                        numVerified.ToString("N0"),
                        numIgnored.ToString("N0"),
                        since
                        );
                }
            }
        }

        public virtual string ObjectBeingVerifiedPlural {
            get {
                return "Employees";
            }
        }

        /// <summary>
        /// Stored as text under the ID plus ~LastShownRes key; a missing store or unparsable value
        /// reads as SqlUtils.DateMinValue, and setting it needs the store to be present.
        /// </summary>
        public virtual DateTimeOffset LastShowedResolution {
            get {
                DateTimeOffset res;
                if (this.localDBSettingsHash != null && DateTimeOffset.TryParse(this.localDBSettingsHash[this.ID + "~LastShownRes"], out res)) {
                    return res;
                }
                else return SqlUtils.DateMinValue;
            }
            set {
                this.localDBSettingsHash[this.ID + "~LastShownRes"] = value.ToString();
            }
        }

        /// <summary>
        /// Forwards the two reset flags from the saved settings to the data source; it does nothing
        /// if the tracker was never given a data source.
        /// </summary>
        public virtual void PerformAdditionalResetTrackerAction() {
            if (this.TrackerDataSource != null) this.TrackerDataSource.PerformAdditionalResetTrackerAction(this.ID, this.AppSettings.ResetTracker.ResetCachedResults, this.AppSettings.ResetTracker.ResetIgnoredResults);
        }

        /// <summary>
        /// Uses the explicit header when it has text, otherwise the title of the OK text group.
        /// </summary>
        public string LiteralWidgetStandardHeader
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(literals.Header))
                {
                    return literals.Header;
                }
                return literals.OKLiteralGroup.Title;
            }
        }

        public string LiteralWidgetDescription
        {
            get
            {
                return literals.Description;
            }
        }

        /// <summary>
        /// Maps the current state to its text group; any state without a case, including
        /// waitingToEnable, Cancelling and TrackerMustBeRerun, falls back to the errored group, and
        /// waitingToEnable also pauses an attached debugger.
        /// </summary>
        public TrackerLiteralGroup LiteralsToDisplayOnWidgetForCurrentStatus
        {
            get
            {
                switch (this.TrackerState)
                {
                    case TrackerStates.Errored:
                        return literals.ErroredLiteralGroup;
                    case TrackerStates.Alert:
                        return literals.AlertLiteralGroup;
                    case TrackerStates.Thinking:
                        return literals.ThinkingLiteralGroup;
                    case TrackerStates.Disabled:
                        return literals.DisabledLiteralGroup;
                    case TrackerStates.OK:
                        return literals.OKLiteralGroup;
                    case TrackerStates.waitingToEnable:
                        if (System.Diagnostics.Debugger.IsAttached)
                            System.Diagnostics.Debugger.Break();
                        break;
                }
                return literals.ErroredLiteralGroup;
            }
        }

        /// <summary>
        /// Same mapping as the property above but for any given state; its waitingToEnable branch
        /// calls Debugger.Break without checking whether a debugger is attached.
        /// </summary>
        public TrackerLiteralGroup GetLiteralForStatus(TrackerStates trackerState)
        {
            switch (trackerState)
            {
                case TrackerStates.Errored:
                    return literals.ErroredLiteralGroup;
                case TrackerStates.Alert:
                    return literals.AlertLiteralGroup;
                case TrackerStates.Thinking:
                    return literals.ThinkingLiteralGroup;
                case TrackerStates.Disabled:
                    return literals.DisabledLiteralGroup;
                case TrackerStates.OK:
                    return literals.OKLiteralGroup;
                case TrackerStates.waitingToEnable:
                    System.Diagnostics.Debugger.Break();
                    break;
            }
            return literals.ErroredLiteralGroup;
        }

        /// <summary>
        /// Returns early only when already Disabled; waitingToEnable still goes on to Disabled. It
        /// writes the field directly, so the persisted last-known state is not updated.
        /// </summary>
        public void DisableTracker()
        {
            if (!this.TrackerIsEnabled && trackerState != TrackerStates.waitingToEnable)
                return;
            this.trackerState = TrackerStates.Disabled;
            if (this.TrackerStateChanged != null)
                this.TrackerStateChanged(this, new EventArgs());
        }

        /// <summary>
        /// Returns early unless the state is Disabled or waitingToEnable; it clears the public
        /// error text unless PersistPublicErrorMessage is set, and bypasses SetMyTrackerState like
        /// DisableTracker.
        /// </summary>
        public void EnableTracker()
        {
            if (this.TrackerIsEnabled)
                return;
            this.trackerState = TrackerStates.OK;
            if (!this.PersistPublicErrorMessage) this.errorPublicMessage = null;
            if (this.TrackerStateChanged != null)
                this.TrackerStateChanged(this, new EventArgs());
        }

        public bool PersistPublicErrorMessage { get; set; }

        /// <summary>
        /// Leaves a running inspection alone and raises no event; the change shows up the next time
        /// listeners read the state.
        /// </summary>
        public void MarkTrackerAsWaitingToEnable()
        {
            if (trackerState == TrackerStates.Thinking)
                return;
            trackerState = TrackerStates.waitingToEnable;
        }

        public bool TrackerIsEnabled
        {
            get
            {
                return this.TrackerState != TrackerStates.Disabled && (this.TrackerState != TrackerStates.waitingToEnable);
            }
        }
        /// <summary>
        /// When this is false, and the tracker's state is incorrect, the user can only see the settings button.
        /// When this is true, and the tracker's state is not correct the user is granted access to see anything that was generated in the current calculations.
        /// </summary>
        public virtual bool AlwaysAllowResultsAccess { get; }

        /// <summary>
        /// Writes the in-memory settings, loading defaults first if they were never read.
        /// </summary>
        public void SaveAppSettings()
        {
            SerializeAppSettingsToXML(AppSettings);
        }

        /// <summary>
        /// AlwaysAllowResultsAccess forces Alert even with no alerts; otherwise Alert needs a
        /// positive AlertCount, and zero or a negative count gives OK.
        /// </summary>
        public TrackerStates GetMyAlertState()
        {
            if (AlwaysAllowResultsAccess)
            {
                return TrackerStates.Alert;
            }
            if (AlertCount > 0)
            {
                return TrackerStates.Alert;
            }
            return TrackerStates.OK;
        }

        /// <summary>
        /// Also stores the state in the current company's settings when a company is selected, so a
        /// later SaveAppSettings persists it for InitTracker to restore.
        /// </summary>
        public void SetMyTrackerState(TrackerStates trackerState)
        {
            if (AppSettings.CompanySettings != null)
                AppSettings.CompanySettings.LastKnownTrackerState = trackerState;
            this.trackerState = trackerState;
        }
    }


    /// This Class is intended to contain solely static values intended "at runtime" to be shared to all classes within the dll
    /// This Class should ONLY EVER contain static members.
    public class TrackerVariables
    {
        /// <summary>
        /// Static values shared at runtime across the assembly; the tracker fields below are
        /// assigned by code outside this class.
        /// </summary>
        public static string disclaimer = "<br><br><small>Syvetix has made every attempt to ensure the accuracy of this information, but it is your responsibility to ensure that the local tax information provided by this application is accurate and applicable to your corporation.  Syvetix will not be liable for any penalties or adverse consequences resulting from updating your accounting system with these changes.</small>";
        public static string GSServiceKey = "YOUR_SERVICE_KEY" ;
        public static string GeocoderKey = "YOUR_GEOCODER_KEY";


        public static string sqlConnectionString;
        
        public static int RegisteredParentCompanyID;


        public static string TheirCompanyID;
        public static int RegisteredChildCompanyID;
        public static LocalDBSettingsStore SettingsHash;
        /// <summary>
        /// Returns null until MyTracker is assigned.
        /// </summary>
        public static string MyTrackerID { get { return MyTracker == null ? null : MyTracker.ID; } }
        public static Tracker MyTracker;

    }

    /// <summary>
    /// Serialized with DataContractSerializer under an empty namespace; only the DataMember fields
    /// are written to the XML file.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TrackerAppSettings
    {
        /// <summary>
        /// Not a DataMember, so it is never saved; each session must set CurrentCompany before
        /// CompanySettings returns anything.
        /// </summary>
        [XmlIgnore]
        string currentCompany;

        [DataMember]
        TrackerFrequency trackerFrequency;
        [DataMember]
        ResetTracker resetTracker;
        
        /// <summary>
        /// DateTime.MinValue means no inspection has finished yet.
        /// </summary>
        [DataMember]
        DateTime lastInspected = DateTime.MinValue;
        [DataMember]
        Dictionary<string, CompanySettings> companySettings = new Dictionary<string, CompanySettings>();

        public TrackerAppSettings() { }

        public string CurrentCompany
        {
            set
            {
                currentCompany = value;
            }
        }

        public DateTime LastInspected
        {
            get
            {
                return lastInspected;
            }
            set
            {
                lastInspected = value;
            }
        }

        public TrackerFrequency TrackerFrequency
        {
            get
            {
                if (trackerFrequency == null)
                {
                    trackerFrequency = new TrackerFrequency();
                }
                return trackerFrequency;
            }
            set
            {
                trackerFrequency = value;
            }
        }

        public ResetTracker ResetTracker
        {
            get
            {
                if (resetTracker == null)
                {
                    resetTracker = new ResetTracker();
                }
                return resetTracker;
            }
            set
            {
                resetTracker = value;
            }
        }

        /// <summary>
        /// Returns null when no company is selected; otherwise it creates an empty entry on first
        /// use, so asking for an unknown company adds it to the dictionary that is saved later.
        /// </summary>
        public CompanySettings CompanySettings
        {
            get
            {
                if (string.IsNullOrEmpty(currentCompany))
                {
                    return null;
                }
                if (companySettings == null)
                {
                    companySettings = new Dictionary<string, CompanySettings>();
                }
                if (!companySettings.ContainsKey(this.currentCompany))
                {
                    companySettings.Add(currentCompany, new CompanySettings());
                }
                return companySettings[currentCompany];
            }
        }
    }

    /// <summary>
    /// Holds the two reset options that PerformAdditionalResetTrackerAction passes to the data
    /// source; both default to false.
    /// </summary>
    [DataContract()]
    public class ResetTracker
    {
        [DataMember()]
        public bool ResetCachedResults;
        [DataMember()]
        public bool ResetIgnoredResults;

        public ResetTracker() { }
    }

}
