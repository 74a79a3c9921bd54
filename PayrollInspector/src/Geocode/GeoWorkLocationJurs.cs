/*
 * Shows a client's work locations and flags those whose jurisdiction assignments are missing or
 * whose addresses changed since they were last geocoded. Init loads the HQ location and the other
 * locations from the database once. It then fills in default state and country jurisdictions,
 * compares stored jurisdictions with what the geocode service expects, and binds wrapped rows to
 * the hosted WPF list. Every finding goes into the tracking lists through
 * AddLocationToAlertTrackingLists and RemoveLocationFromAlertTrackingLists, which also push an
 * issue count to the parent MainForm. When the user geocodes selected rows, their jurisdiction
 * keys are rewritten, checksums are refreshed and the rows are rebuilt. The locations list is
 * shared with background callers under locationsLock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.GreatPlains;
using GSClientSecurityCommon.GeocodeSecureService;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using System.Data.SqlClient;
using WPFControlsLibrary.Models;
using WPFControlsLibrary.ViewModels;

namespace Syvetix.PayrollInspector.Geocode
{
    public partial class GeoWorkLocationJurs : UserControl
    {
        /// <summary>
        /// Rows last bound to the WPF list; rebuilt in full by each RefreshLocationWrappers call.
        /// </summary>
        private List<PackageLocationWrapper> locationWrappers;
        /// <summary>
        /// IDs whose address was added or changed since their checksum was last refreshed; entries
        /// are added only once.
        /// </summary>
        private List<string> workLocationsWithChangedAddresses;
        /// <summary>
        /// IDs with a missing state jurisdiction, a missing required local jurisdiction, or a
        /// failed geocode.
        /// </summary>
        private List<string> locationsWithGeocodeIssues;
        /// <summary>
        /// Union of the two lists above; an ID stays here while it is still in either list, except
        /// in the case handled in RemoveLocationFromAlertTrackingLists.
        /// </summary>
        private List<string> locationsThatTriggeredAnAlert;
        /// <summary>
        /// Guards reads and replacements of locations and the swap of its HQ entry; several methods
        /// hold it across database and service calls.
        /// </summary>
        private object locationsLock = new object();
        /// <summary>
        /// Set only at the end of a RefreshLocations run that reaches the wrapper step; makes later
        /// Init calls return at once.
        /// </summary>
        private bool alreadyInitialized = false;
        /// <summary>
        /// Handed to the WPF list on the UI thread inside RefreshLocationWrappers.
        /// </summary>
        IDpiDataSource dataSource;
        /// <summary>
        /// Entries are matched with Contains against a location ID in most places, so any entry
        /// containing the ID counts as manually edited; EvaluateCompleteness(scon, out problems)
        /// uses list membership instead.
        /// </summary>
        private List<string> manuallyEditedLocations = new List<string>();
        private PackageLocation hqLocation;
        /// <summary>
        /// Holds only the HQ location ID, filled lazily by ResetEmployeeLocationHistoryForThisLoc.
        /// </summary>
        private string hqlocation; // This is the HQ Location for the client
        /// <summary>
        /// ChecksumKey under which the HQ address checksum is saved and read in GSDPIChecksums.
        /// </summary>
        string ID = "WorkLocationsGeocoder";
        object initLock = new object();
        /// <summary>
        /// Stays true until Init finishes its load; while true, geocode clicks are refused and
        /// AlertMessage returns the scanning text. If Init throws, it remains true.
        /// </summary>
        private bool initializing = true;

        /// <summary>
        /// The control is meant to be placed directly on a MainForm, because the alert-list methods
        /// cast Parent to MainForm.
        /// </summary>
        public GeoWorkLocationJurs()
        {
            InitializeComponent();

            workLocationsWithChangedAddresses = new List<string>();
            locationsThatTriggeredAnAlert = new List<string>();
            locationsWithGeocodeIssues = new List<string>();

            // A geocode request from the WPF list runs the same handler as a geocode button click.
            packageLocationList.OnGeocodeSelectedEvents += btnGeoCodeAllLocations_Click;
            // A refresh request from the list reloads everything through RefreshLocations,
            // bypassing the alreadyInitialized guard in Init.
            packageLocationList.OnRefreshLocationsEvent += OnRefreshLocationsEvent_Handler;
        }

        /// <summary>
        /// HQ is always element 0 after RefreshLocations; FillListOfLocationsWithChangedAddresses
        /// replaces entries in place with fresh copies.
        /// </summary>
        private List<PackageLocation> locations { get; set; }

        /// <summary>
        /// Accepts the fifty state codes plus DC, AS and FM, ignoring case and surrounding spaces;
        /// null, blank and any other code, such as PR, return false.
        /// </summary>
        public bool IsValidState(string state)
        {
            if (state == null)
                return false;

            // Normalizing first means " pa" passes the check as "PA".
            state = state.ToUpper().Trim();
            return state == "AL" || state == "AK" || state == "AS" || state == "AZ" || state == "AR" ||
                   state == "CA" || state == "CO" || state == "CT" || state == "DE" || state == "DC" ||
                   state == "FM" || state == "FL" || state == "GA" ||
                   state == "HI" || state == "ID" || state == "IL" || state == "IN" || state == "IA" ||
                   state == "KS" || state == "KY" || state == "LA" ||
                   state == "ME" || state == "MD" || state == "MA" || state == "MI" || state == "MN" ||
                   state == "MS" || state == "MO" || state == "MT" ||
                   state == "NE" || state == "NV" || state == "NH" || state == "NJ" || state == "NM" ||
                   state == "NY" || state == "NC" || state == "ND" ||
                   state == "OH" || state == "OK" || state == "OR" || state == "PA" || state == "RI" ||
                   state == "SC" || state == "SD" || state == "TN" || state == "TX" ||
                   state == "UT" || state == "VT" || state == "VA" || state == "WA" ||
                   state == "WV" || state == "WI" || state == "WY";
        }
        /// <summary>
        /// Each count property re-creates its list when it is null, so reading a count never
        /// throws.
        /// </summary>
        public int NumberOfLocationsWithGeocodeIssues
        {
            get
            {
                if (locationsWithGeocodeIssues == null)
                {
                    locationsWithGeocodeIssues = new List<string>();
                }
                return locationsWithGeocodeIssues.Count;
            }
        }
        public int NumberOfLocationsWithAlerts
        {
            get
            {
                if (locationsThatTriggeredAnAlert == null)
                {
                    locationsThatTriggeredAnAlert = new List<string>();
                }
                return locationsThatTriggeredAnAlert.Count;
            }
        }
        public int NumberOfLocationsWithAddressChanges
        {
            get
            {
                if (workLocationsWithChangedAddresses == null)
                {
                    workLocationsWithChangedAddresses = new List<string>();
                }
                return workLocationsWithChangedAddresses.Count;
            }
        }
        /// <summary>
        /// Counts locations whose Prefix is not blank ("! ", "? " or "~ ") and which are not
        /// manually edited; this is the number sent to MainForm and shown after geocoding.
        /// </summary>
        public int NumberOfLocationsWithIssues
        {
            get
            {
                if (locations == null)
                {
                    locations = new List<PackageLocation>();
                }
                // Manual edits are matched by substring, so an entry that merely contains the ID
                // excludes that location.
                return locations
                    .Where(pl => !string.IsNullOrWhiteSpace(pl.Prefix) && !manuallyEditedLocations.Any(loc => loc.Contains(pl.LocationID))).Count();
            }
        }

        /// <summary>
        /// With removeFromAddresList true the address-change entry is cleared; with false, the
        /// geocode-issue entry is cleared. The combined alert entry is then dropped and MainForm's
        /// count is refreshed.
        /// </summary>
        private void RemoveLocationFromAlertTrackingLists(string locationID, bool removeFromAddresList = true)
        {
            if (removeFromAddresList)
            {
                if (workLocationsWithChangedAddresses.Contains(locationID))
                {
                    workLocationsWithChangedAddresses.Remove(locationID);
                    // Runs only when an entry was really removed, so repeated calls for an already
                    // clear ID cause no UI work.
                    HandleLocationIssueAlert();
                }
            }
            else
            {
                if (locationsWithGeocodeIssues.Contains(locationID))
                {
                    locationsWithGeocodeIssues.Remove(locationID);
                    HandleLocationIssueAlert();
                }
            }
            if (locationsThatTriggeredAnAlert.Contains(locationID))
            {
                // if we are not removing from address list, and there are still address change issues, don't remove from locations issue list
                if (!removeFromAddresList && workLocationsWithChangedAddresses.Contains(locationID))
                {
                    // Clearing a geocode issue leaves the alert in place while an address change
                    // is still pending for the same ID.
                    return;
                }
                // The MainForm cast throws if the control is hosted anywhere else, and a null
                // Parent fails on the call.
                locationsThatTriggeredAnAlert.Remove(locationID);
                ((MainForm) this.Parent).SetWorkLocationAddressChangedAlert(NumberOfLocationsWithIssues);
            }
        }

        /// <summary>
        /// Mirrors the remove method: records the ID in the address list or the geocode-issue list,
        /// then in the combined list, updating MainForm only when the combined list actually grows.
        /// </summary>
        private void AddLocationToAlertTrackingLists(string locationID, bool isAddressChange)
        {
            if (isAddressChange)
            {
                if (!workLocationsWithChangedAddresses.Contains(locationID))
                {
                    workLocationsWithChangedAddresses.Add(locationID);
                    HandleLocationIssueAlert();
                }
            }
            else
            {
                if (!locationsWithGeocodeIssues.Contains(locationID))
                {
                    locationsWithGeocodeIssues.Add(locationID);
                    HandleLocationIssueAlert();
                }
            }
            // Duplicate calls for the same ID leave each list with a single entry and skip the
            // MainForm update.
            if (!locationsThatTriggeredAnAlert.Contains(locationID))
            {
                locationsThatTriggeredAnAlert.Add(locationID);
                ((MainForm) this.Parent).SetWorkLocationAddressChangedAlert(NumberOfLocationsWithIssues);
            }
        }

        /// <summary>
        /// Builds the banner text from the counts. Example: with 2 address changes and 1 geocode
        /// issue it reads "...2 work location addresses have been added or changed. 1 work location
        /// is missing jurisdiction assignments. Geocode all work locations...". It returns "" when
        /// there are no alerts.
        /// </summary>
        private string AlertMessage()
        {
            if (this.initializing)
            {
                return "Scanning worklocations for completeness based on known jurisdictions and tax codes, please wait.";
            }
            // The combined count gates the message, so address and geocode counts are reported
            // only while some location is in the alert list.
            if (NumberOfLocationsWithAlerts == 0)
            {
                return "";
            }
            string message = "We have detected possible issues with your work locations. ";
            if (NumberOfLocationsWithAddressChanges > 0)
            {
                if (NumberOfLocationsWithAddressChanges == 1)
                {
                    message += string.Format("1 work location address has been added or changed. ");
                }
                else
                {
                    message += string.Format("{0} work location addresses have been added or changed. ", NumberOfLocationsWithAddressChanges);
                }
            }
            if (NumberOfLocationsWithGeocodeIssues > 0)
            {
                if (NumberOfLocationsWithGeocodeIssues == 1)
                {
                    message += string.Format("1 work location is missing jurisdiction assignments. ");
                }
                else
                {
                    message += string.Format("{0} work locations are missing jurisdiction assignments. ", NumberOfLocationsWithGeocodeIssues);
                }
            }
            message += "Geocode all work locations to address these issues.";
            return message;
        }

        /// <summary>
        /// Only pumps the Windows message queue with DoEvents, letting pending repaints run during
        /// long loops; it sets no text.
        /// </summary>
        private void SetLocationAlertMessage()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Alert-list changes can come from a worker thread, so the work is marshaled to the UI
        /// thread, and Invoke blocks until it runs.
        /// </summary>
        private void HandleLocationIssueAlert()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetLocationAlertMessage();
                }));
            }
            else
            {
                SetLocationAlertMessage();
            }
        }

        /// <summary>
        /// For each location with a valid state, writes a default state jurisdiction when none
        /// exists. Example: state " pa" is stored as "US-PA" under WORKLOCSTATEJUR1:&lt;id&gt;.
        /// When no country entry exists, the text before the first '-' of the stored state value
        /// ("US") is saved under WORKLOCCOUNTRYJUR1:&lt;id&gt;.
        /// </summary>
        public void PreLoadStateTaxingJurisdictions(SqlConnection scon)
        {
            lock (locationsLock)
            {
                // Both dictionaries are read once before the loop and keyed by location ID, so
                // values written inside the loop do not change the ContainsKey checks.
                Dictionary<string, string> allStateTaxingJurisdictions = Act32Utils.GetAllStatesFromAct32Hash(scon);
                Dictionary<string, string> allCountryTaxingJurisdictions = Act32Utils.GetAllCoutriesFromAct32Hash(scon);
                foreach (PackageLocation location in locations)
                {
                    var secondaryKey = "WORKLOCSTATEJUR1:" + location.LocationID;
                    if (IsValidState(location.State) && !allStateTaxingJurisdictions.ContainsKey(location.LocationID))
                    {
                        Act32Utils.SetValueForAct32Hash(secondaryKey, "US-" + location.State.ToUpper().Trim(), scon);
                    }
                    if (IsValidState(location.State) && !allCountryTaxingJurisdictions.ContainsKey(location.LocationID))
                    {
                        // The value is read back from the hash rather than built from
                        // location.State, so an existing state entry decides the country.
                        string country = Act32Utils.GetValueFromAct32Hash(secondaryKey, scon).Split('-').First();
                        Act32Utils.SetValueForAct32Hash("WORKLOCCOUNTRYJUR1:" + location.LocationID, country, scon);
                    }
                }
            }
        }

        /// <summary>
        /// Compares a checksum of the HQ street, state and ZIP with the one saved under ID. A
        /// missing row or NULL reads as -1, so an HQ never checksummed counts as changed. A null
        /// hqLocation also counts as changed.
        /// </summary>
        private bool HQLocationHasChanged(SqlConnection con)
        {
            if (hqLocation == null)
            {
                return true;
            }

            try
            {
                // Null address parts become "", so a missing street or ZIP still gives a stable
                // checksum.
                int calculatedChecksum = PayrollInspector.Utils.GetChecksumOfTheseArguments(con, hqLocation.StreetAddress1 ?? "", hqLocation.State ?? "", hqLocation.ZipFive ?? "");

                int savedChecksum;
                // SecondaryID is blank because the HQ row is keyed only by ID and the HQ
                // LocationID, which is the same key RefreshHQLocationChecksum writes.
                using (SqlCommand command = new SqlCommand("SELECT ISNULL([CachedChecksum], -1) FROM GSDPIChecksums WHERE ChecksumKey = @ChecksumKey and PrimaryID = @PrimaryID and SecondaryID = ''", con))
                {
                    command.Parameters.AddWithValue("@ChecksumKey", ID ?? "");
                    command.Parameters.AddWithValue("@PrimaryID", hqLocation.LocationID ?? "");
                    object result = command.ExecuteScalar();
                    savedChecksum = (result == null || result == DBNull.Value) ? -1 : Convert.ToInt32(result);
                }

                return calculatedChecksum != savedChecksum;

            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error checking if hq location address has changed.", ex);
                // On any error the result is "not changed", so a failed check raises no HQ address
                // alert.
                return false;
            }
        }

        /// <summary>
        /// Saves the current HQ address checksum so HQLocationHasChanged reports false until the
        /// address changes again; failures are only logged. hqLocation must be non-null.
        /// </summary>
        private void RefreshHQLocationChecksum(SqlConnection con)
        {
            try
            {
                int calculatedChecksum = PayrollInspector.Utils.GetChecksumOfTheseArguments(con, hqLocation.StreetAddress1 ?? "", hqLocation.State ?? "", hqLocation.ZipFive ?? "");
                PayrollInspector.Utils.UpdateGSDPIChecksum(con, ID, hqLocation.LocationID, "", calculatedChecksum, PayrollInspector.Utils.ReasonsToUpdateChecksums.WorkLocationJurisdictionUpdate);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error saving hq location checksum", ex);
            }
        }

        /// <summary>
        /// The HQ checksum lives under ID in GSDPIChecksums, while other locations go through the
        /// GSRefreshWorkLocationChecksums procedure. Errors from the procedure reach the caller,
        /// which catches them in the geocode handler.
        /// </summary>
        private void RefreshWorkLocationChecksum(SqlConnection con, string locationID)
        {
            // A null locationID never matches the HQ and is passed to the procedure unchanged.
            if (locationID != null && hqLocation != null && hqLocation.LocationID == locationID)
            {
                RefreshHQLocationChecksum(con);
                return;
            }

            using (SqlCommand command = new SqlCommand("GSRefreshWorkLocationChecksums", con))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@LocationID", locationID);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Marks locations whose address changed. Non-HQ changes come from
        /// GSGetNewUpdatedWorkLocations; the HQ is checked with its own checksum. hqLocation and
        /// locations must already be loaded, as RefreshLocations does before calling this.
        /// </summary>
        private void FillListOfLocationsWithChangedAddresses(SqlConnection con)
        {
            // Opens the connection only when it is not already open, so callers may pass either.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // Fresh copies from the database replace the stale entries, so the list shows the new
            // address.
            List<PackageLocation> apLocationsFromActiveCompany = PackageStuffs.PackageLocations(con);

            using (SqlCommand command = new SqlCommand("GSGetNewUpdatedWorkLocations", con))
            {
                command.CommandType = CommandType.StoredProcedure;
                using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The procedure's first column is the changed location ID.
                        string locationIDThatChanged = reader.GetString(0);
                        // skip the HQ
                        if (locationIDThatChanged == hqLocation.LocationID)
                        {
                            continue;
                        }
                        // The lock is taken per changed row while the reader stays open, so other
                        // lock users can run between rows.
                        lock (locationsLock)
                        {
                            for (int i = 0; i < locations.Count; i++)
                            {
                                // The loop keeps going after a match, so a duplicate ID in
                                // locations is updated and alerted once per copy.
                                if (locations[i].LocationID != locationIDThatChanged) continue;
                                PackageLocation updatedLocation = apLocationsFromActiveCompany
                                    .Where(l => l.LocationID == locationIDThatChanged)
                                    .FirstOrDefault();
                                if (updatedLocation != null)
                                {
                                    // An existing "!", "?" or "~" prefix is kept; a blank one
                                    // becomes "~ ", the address-changed mark that
                                    // EvaluateCompleteness(scon, out problems) also keeps.
                                    string prefix = locations[i].Prefix;
                                    if (String.IsNullOrEmpty(prefix))
                                    {
                                        prefix = "~ ";
                                    }
                                    locations[i] = updatedLocation;
                                    locations[i].Prefix = prefix;
                                    locations[i].PrefixStatus = "Address was updated. Need to Geocode this location to update.";
                                }

                                // The alert is raised even when the location is gone from the
                                // fresh database list and its entry was left untouched.
                                AddLocationToAlertTrackingLists(locationIDThatChanged, true);
                            }
                        }
                    }
                }
            }
            // Check hq location
            if (HQLocationHasChanged(con))
            {
                // The old prefix is captured before hqLocation is replaced by a fresh object.
                string prefix = hqLocation.Prefix;
                PackageLocation previousHQLocation = hqLocation;
                hqLocation = PackageStuffs.GetHQLocation(con);
                if (String.IsNullOrEmpty(prefix))
                {
                    prefix = "~ ";
                }
                hqLocation.Prefix = prefix;
                hqLocation.PrefixStatus = "Address was updated. Need to Geocode this location to update.";
                lock (locationsLock)
                {
                    // The old HQ object is looked up by IndexOf so the fresh one takes its slot;
                    // if it is not found (-1), locations keeps the old object.
                    int hqIndex = locations.IndexOf(previousHQLocation);
                    if (hqIndex >= 0)
                    {
                        locations[hqIndex] = hqLocation;
                    }
                }
                AddLocationToAlertTrackingLists(hqLocation.LocationID, true);
            }
        }

        /// <summary>
        /// The address list is emptied first, so only changes still reported by the database or
        /// checksum remain. The other two lists are not touched.
        /// </summary>
        public void RefreshListOfLocationsWithChangedAddresses()
        {
            workLocationsWithChangedAddresses.Clear();
            using (SqlConnection scon = new SqlConnection(MainForm.Scon1.ConnectionString))
            {
                scon.Open();
                FillListOfLocationsWithChangedAddresses(scon);
            }
        }
        
        
        /// <summary>
        /// Loads once per control under initLock. A second caller waits for the first to finish,
        /// then returns at once, though it still runs the code after the lock. Exceptions are
        /// logged and rethrown, which leaves initializing true and the loading panel visible.
        /// </summary>
        public void Init(IDpiDataSource dataSource)
        {
            lock (initLock)
            {
                if (alreadyInitialized)
                    return;

                try
                {
                    // The cursor can only be set safely from the UI thread, so it is skipped when
                    // Init runs on a worker thread.
                    if (!this.InvokeRequired)
                        this.Cursor = Cursors.WaitCursor;

                    this.dataSource = dataSource;

                    RefreshLocations();
                }
                catch (Exception ex)
                {
                    PayrollInspector.TheirCompanyLogger.For(null)
                        .LogFullEvent(null, "Application.WorkLocations", null, null, PayrollInspector.EventInitiators.User, "Error encountered on the work locations settings screen.", null, PayrollInspector.EventReportVisibility.Full, null, ex);
                    throw;
                }
                finally
                {
                    if (!this.InvokeRequired)
                        this.Cursor = Cursors.Default;
                }
            }

            // Cleared outside the lock, after loading has finished, so geocode clicks become
            // possible only then.
            initializing = false;

            // Hiding the loading panel reveals the location list host placed under it.
            if (this.InvokeRequired)
            {
                
                this.Invoke(new MethodInvoker(() =>
                {
                    SetLocationAlertMessage();

                    panelLoading.Visible = false;
                }));
            }
            else
            {
                SetLocationAlertMessage();

                panelLoading.Visible = false;
            }
        }

        /// <summary>
        /// Reload order matters. First the HQ and other locations are loaded, then manual edits,
        /// then address changes are marked. Next, default state and country entries are written
        /// before EvaluateCompleteness reloads the state dictionary. Finally the wrappers bind the
        /// result to the list.
        /// </summary>
        private void RefreshLocations()
        {
            using (SqlConnection scon = new SqlConnection(MainForm.Scon1.ConnectionString))
            {
                scon.Open();

                lock (locationsLock)
                {
                    hqLocation = PackageStuffs.GetHQLocation(scon);

                    // The HQ is added first and then excluded from the package list, so it appears
                    // once, at index 0.
                    locations = new List<PackageLocation>() { hqLocation };
                    locations.AddRange(PackageStuffs.PackageLocations(scon).Where(row => row.LocationID != hqLocation.LocationID));
                }

                // Needed before FillListOfLocationsWithChangedAddresses only indirectly, since
                // NumberOfLocationsWithIssues, sent to MainForm, filters on it.
                manuallyEditedLocations = Act32Utils.GetAllManuallyUpdatedWorkLocations(scon);


                FillListOfLocationsWithChangedAddresses(scon);

                PayrollInspector.TheirCompanyLogger.For(null).LogFullEvent(null, "Settings.WorkLocations", null, null, PayrollInspector.EventInitiators.System,
                    "Retrieved " + locations.Count.ToString() + " package locations from AP Component",
                    String.Join("; ", locations.Select(row => "[" + row.LocationID + "] " + row.LocationName).ToArray()),
                    PayrollInspector.EventReportVisibility.Internal, null, null);

                this.PreLoadStateTaxingJurisdictions(scon);

                List<string> problems;
                // The problem strings are discarded here; only the prefixes and alert lists it
                // sets are used.
                this.EvaluateCompleteness(scon, out problems);

                if (locations.Count == 0)
                    return;

                // Binding happens before alreadyInitialized is set, so if binding fails, a later
                // Init loads again.
                this.RefreshLocationWrappers(scon);

                alreadyInitialized = true;
            }
        }

        /// <summary>
        /// Pairs each location with its stored state, first and second local jurisdiction ("" when
        /// absent) and a manual-edit flag, then hands a new view model to the WPF list.
        /// </summary>
        private void RefreshLocationWrappers(SqlConnection scon)
        {
            locationWrappers = new List<PackageLocationWrapper>();
            var liveJurStates = Act32Utils.GetAllStatesFromAct32Hash(scon);
            var liveLocalJurs = Act32Utils.GetAllLocalJur1sFromAct32Hash(scon);
            var liveLocalJurs2 = Act32Utils.GetAllLocalJur2sFromAct32Hash(scon);

            // Invoke runs on the UI thread while locationsLock is still held, so the UI thread
            // must not wait on that lock at the same time.
            lock (locationsLock)
            {
                foreach (PackageLocation location in locations)
                {
                    // location state
                    string state = liveJurStates.ContainsKey(location.LocationID)
                        ? liveJurStates[location.LocationID]
                        : "";

                    // PSD 1
                    string psd1 = liveLocalJurs.ContainsKey(location.LocationID)
                        ? liveLocalJurs[location.LocationID]
                        : "";

                    // PSD 2
                    string psd2 = liveLocalJurs2.ContainsKey(location.LocationID)
                        ? liveLocalJurs2[location.LocationID] 
                        : "";

                    // show Manual Edit button
                    bool isManualEdit = manuallyEditedLocations.Any(loc => loc.Contains(location.LocationID));
                    locationWrappers.Add(new PackageLocationWrapper(location, state, psd1, psd2, isManualEdit));
                }

                // A new view model on each call replaces the list's DataContext, which drops any
                // previous selection.
                var viewModel = new PackageLocationListViewModel(locationWrappers);

                this.Invoke(new MethodInvoker(() =>
                {
                    packageLocationList.IDpiDataSource = dataSource;
                    packageLocationList.DataContext = viewModel;
                }));
            }
        }

        /// <summary>
        /// Rechecks every location and returns the number of problem strings. A missing state
        /// jurisdiction marks the location "! ". Required local jurisdictions reported by the
        /// geocode service, but not stored, go only to problems and the alert lists. Manually
        /// edited locations are cleared and skipped.
        /// </summary>
        public int EvaluateCompleteness(SqlConnection scon, out List<string> problems)
        {
            problems = new List<string>();

            lock (locationsLock)
            {
                Dictionary<string, string> liveJurStates = Act32Utils.GetAllStatesFromAct32Hash(scon);
                Dictionary<string, string> liveLocalJurs = Act32Utils.GetAllLocalJur1sFromAct32Hash(scon);
                Dictionary<string, string> liveLocalJurs2 = Act32Utils.GetAllLocalJur2sFromAct32Hash(scon);

                List<LocalTaxJurisdictionForGeocoding> locsToCheckLocalJurs = new List<LocalTaxJurisdictionForGeocoding>();

                // The manual-edit list is reloaded on every call, replacing the one from
                // RefreshLocations.
                this.manuallyEditedLocations = Act32Utils.GetAllManuallyUpdatedWorkLocations(scon);

                foreach (PackageLocation location in this.locations)
                {
                    // Resets each location's flag unless it is a "?" unsure match or a "~" address
                    // change, so only those two marks survive a rescan.
                    if (location.Prefix == null || (!location.Prefix.StartsWith("?") && !location.Prefix.StartsWith("~")))
                    {
                        location.Prefix = null;
                        location.PrefixStatus = string.Empty;
                    }

                    string liveJurStateResult = liveJurStates.ContainsKey(location.LocationID) ? liveJurStates[location.LocationID] : "";
                    // Here membership is exact: a manually edited location leaves the
                    // geocode-issue list and gets no checks.
                    if (manuallyEditedLocations.Contains(location.LocationID))
                    {
                        RemoveLocationFromAlertTrackingLists(location.LocationID, false);
                        continue;
                    }

                    if (string.IsNullOrEmpty(liveJurStateResult))
                    {
                        problems.Add(location.LocationName + " (" + location.LocationID + ") does not have a valid state.");
                        location.Prefix = "! ";
                        location.PrefixStatus = "Jurisdiction is missing for Work State.";
                        AddLocationToAlertTrackingLists(location.LocationID, false);
                    }
                    else
                    {
                        // Stored state values look like "US-PA", so characters 3 and 4 give "PA";
                        // a value shorter than five characters would throw.
                        string jurState = liveJurStateResult.Substring(3, 2); // strip out US\ from result
                        locsToCheckLocalJurs.Add(new LocalTaxJurisdictionForGeocoding() { City = location.City, LocationName = location.LocationName, LocationID = location.LocationID, State = jurState, Zip = location.ZipFive });
                    }
                }

                foreach (LocalTaxJurisdictionForGeocodingResult ltjfgr in GetLocalTaxJurisdictionsFromGeocoder(locsToCheckLocalJurs))
                {
                    // Remembers that the first local jurisdiction was flagged, so the second check
                    // below does not clear that alert.
                    bool firstLocalJurMissing = false;
                    // A result with no expected jurisdictions, or with the first one stored, goes
                    // to the else branch and clears the location's geocode issue.
                    if (ltjfgr.Results.Length > 0
                        && (!liveLocalJurs.ContainsKey(ltjfgr.LocationID) || String.IsNullOrEmpty(liveLocalJurs[ltjfgr.LocationID])))
                    {
                        if (!ltjfgr.Results[0].Optional)
                        {
                            problems.Add(ltjfgr.LocationName + " (" + ltjfgr.LocationID + ") does not have a valid local jurisdiction for " + ltjfgr.Results[0].Name);
                            firstLocalJurMissing = true;
                            AddLocationToAlertTrackingLists(ltjfgr.LocationID, false);
                        }
                        else
                        {
                            RemoveLocationFromAlertTrackingLists(ltjfgr.LocationID, false);
                        }
                    }
                    else
                    {
                        RemoveLocationFromAlertTrackingLists(ltjfgr.LocationID, false);
                    }

                    // Same check for the second expected jurisdiction against the second stored
                    // local value.
                    if (ltjfgr.Results.Length > 1
                        && (!liveLocalJurs2.ContainsKey(ltjfgr.LocationID) || String.IsNullOrEmpty(liveLocalJurs2[ltjfgr.LocationID])))
                    {
                        if (!ltjfgr.Results[1].Optional)
                        {
                            problems.Add(ltjfgr.LocationName + " (" + ltjfgr.LocationID + ") does not have a valid local jurisdiction for " + ltjfgr.Results[1].Name);
                            AddLocationToAlertTrackingLists(ltjfgr.LocationID, false);
                        }
                        else if (!firstLocalJurMissing)
                        {
                            // The clear is suppressed when the first jurisdiction is missing.
                            // Example: first required and missing, second optional: the alert from
                            // the first check stays.
                            RemoveLocationFromAlertTrackingLists(ltjfgr.LocationID, false);
                        }
                    }
                    else if (!firstLocalJurMissing)
                    {
                        RemoveLocationFromAlertTrackingLists(ltjfgr.LocationID, false);
                    }
                }
            }

            return problems.Count;
        }

        /// <summary>
        /// ToArray materializes the request, and the returned results are used after the service is
        /// disposed.
        /// </summary>
        IEnumerable<LocalTaxJurisdictionForGeocodingResult> GetLocalTaxJurisdictionsFromGeocoder(IEnumerable<LocalTaxJurisdictionForGeocoding> locationsToGeocode)
        {
            using (GeocodeService service = new GeocodeService())
            {
                return service.GetLocalTaxingJurisdictions(locationsToGeocode.ToArray());
            }
        }

        /// <summary>
        /// Rechecks a single location against the hash and the expected-jurisdiction service, then
        /// adds it to or removes it from the alert lists depending on whether a prefix remains.
        /// </summary>
        public void EvaluateCompleteness(SqlConnection scon, PackageLocation locationToEvaluate)
        {
            // Unlike the list overload, only "?" survives here; a "~" address mark is cleared.
            if (locationToEvaluate.Prefix == null || !locationToEvaluate.Prefix.StartsWith("?"))
            {
                locationToEvaluate.Prefix = null;
                locationToEvaluate.PrefixStatus = string.Empty;
            }

            string jurState = Act32Utils.GetValueFromAct32Hash("WORKLOCSTATEJUR1:" + locationToEvaluate.LocationID, scon);
            if (string.IsNullOrEmpty(jurState))
            {
                locationToEvaluate.Prefix = "! ";
                locationToEvaluate.PrefixStatus = "Jurisdiction is missing for Work State.";
            }
            else
            {
                string stripState = jurState.Substring(3, 2); // remove US\ from string
                // Characters 3 and 4 of a stored value such as "US-OH" give "OH" as the state
                // passed to the service.
                var expectedJurs = GetExpectedLocalTaxingJurisdictions(locationToEvaluate.City, stripState, locationToEvaluate.ZipFive);
                if (expectedJurs.Length > 0 && string.IsNullOrEmpty(Act32Utils.GetValueFromAct32Hash("WORKLOCLOCALJUR1:" + locationToEvaluate.LocationID, scon))
                    && !expectedJurs[0].Optional)
                {
                    locationToEvaluate.Prefix = "! ";
                    locationToEvaluate.PrefixStatus = "Jurisdiction is missing for " + expectedJurs[0].Name;
                }
                // When both locals are missing, the second message is appended to the first.
                // Example: "Jurisdiction is missing for A Jurisdiction is missing for B." After
                // Trim, a status that held only the second message loses its leading space.
                if (expectedJurs.Length > 1 && string.IsNullOrEmpty(Act32Utils.GetValueFromAct32Hash("WORKLOCLOCALJUR2:" + locationToEvaluate.LocationID, scon))
                    && !expectedJurs[1].Optional)
                {
                    locationToEvaluate.Prefix = "! ";
                    locationToEvaluate.PrefixStatus = (locationToEvaluate.PrefixStatus ?? string.Empty) + " Jurisdiction is missing for " + expectedJurs[1].Name + ".";
                    locationToEvaluate.PrefixStatus = locationToEvaluate.PrefixStatus.Trim();
                }
            }

            // Any remaining prefix, including a kept "?", counts as a geocode issue.
            if (!String.IsNullOrEmpty(locationToEvaluate.Prefix))
            {
                AddLocationToAlertTrackingLists(locationToEvaluate.LocationID, false);
            }
            else
            {
                RemoveLocationFromAlertTrackingLists(locationToEvaluate.LocationID, false);
            }
        }

        /// <summary>
        /// Holds copies of the Name, ParentJurisdiction and Optional fields from the service type
        /// of the same name, so GetExpectedLocalTaxingJurisdictions returns this nested type.
        /// </summary>
        public class GetExpectedLocalTaxingJurisdictionsResult
        {
            public string Name;
            public string ParentJurisdiction;
            public bool Optional;
            public GetExpectedLocalTaxingJurisdictionsResult(string name, string parentJurisdiction, bool optional)
            {
                Name = name;
                ParentJurisdiction = parentJurisdiction;
                Optional = optional;
            }
        }

        /// <summary>
        /// Calls the service and copies each item into the nested result type. The returned array
        /// is in service order, and EvaluateCompleteness reads index 0 and 1 as the first and
        /// second local jurisdiction.
        /// </summary>
        private GetExpectedLocalTaxingJurisdictionsResult[] GetExpectedLocalTaxingJurisdictions(string workCity, string workState, string workZip)
        {
            using (GeocodeService service = new GeocodeService())
            {
                var returnResult = service.GetExpectedLocalTaxingJurisdictions(workCity, workState, workZip);
                var keepResult = new List<GeoWorkLocationJurs.GetExpectedLocalTaxingJurisdictionsResult>();
                foreach (GSClientSecurityCommon.GeocodeSecureService.GetExpectedLocalTaxingJurisdictionsResult item in returnResult)
                {
                    keepResult.Add(new GeoWorkLocationJurs.GetExpectedLocalTaxingJurisdictionsResult(item.Name, item.ParentJurisdiction, item.Optional));
                }
                return keepResult.ToArray();
            }
        }

        /// <summary>
        /// Renames matching LOCATNID rows in GSEMPLOYEELOCATIONCHANGES by appending "(Before Jurs
        /// Changed" and today's date in SQL Server style 101 (mm/dd/yyyy). For the HQ, rows with a
        /// blank LOCATNID are included.
        /// </summary>
        private void ResetEmployeeLocationHistoryForThisLoc(string locationID)
        {
            // The HQ ID is read once through Scon2 and cached in hqlocation.
            if (hqlocation == null)
            {
                hqlocation = PackageStuffs.GetHQLocation(MainForm.Scon2).LocationID;
            }


            SqlCommand cmd = new SqlCommand("update GSEMPLOYEELOCATIONCHANGES set LOCATNID = ltrim(rtrim(LOCATNID)) + ' (Before Jurs Changed' +  convert(varchar(100), getdate() ,101) +')' WHERE LOCATNID = @locationid", MainForm.Scon2);
            if (locationID == hqlocation)
            {
                // The OR clause is appended before the parameter is bound; both conditions apply
                // in the same UPDATE.
                cmd.CommandText = cmd.CommandText + " or LOCATNID = ''";
            }
            cmd.Parameters.AddWithValue("@locationid", locationID);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reloads from the database on the calling thread, even when Init has already run.
        /// </summary>
        private void OnRefreshLocationsEvent_Handler(object sender, EventArgs e)
        {
            RefreshLocations();
        }

        /// <summary>
        /// Geocodes the selected rows through GeoWorkDialog. On OK it sorts results into unknown,
        /// manually edited, failed and good. Stored WORKLOC entries are cleared for the kept
        /// locations, and the new jurisdiction keys are written for the good ones. The rows are
        /// then rebuilt and a summary is shown.
        /// </summary>
        private void btnGeoCodeAllLocations_Click(object sender, EventArgs e)
        {
            // Geocoding during the initial scan is refused, because locations and the alert lists
            // are still being filled.
            if (initializing)
            {
                MessageBox.Show("Currently Scanning Work Locations for Completeness, please wait",
                    "Currently Scanning Work Locations");
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Logger.WriteToLog("Starting the Work-location Geocoding runBat");
                // Geocodes only the rows selected in the WPF list; with none selected, the method
                // returns after the cursor reset in finally.
                List<PackageLocation> locationsToGeocode = ((PackageLocationListViewModel)packageLocationList.DataContext).SelectedLocations
                    .Select(d => d.Location).ToList();
                if (locationsToGeocode.Count == 0)
                {
                    return;
                }

                GeoWorkDialog geoDialog = new GeoWorkDialog(locationsToGeocode);

                if (geoDialog.ShowDialog() == DialogResult.OK)
                {
                    int popUpCount = 0; // this is a count of location (not jurisdictions) affect by the popup
                    int badGeoErrorCount = 0;
                    int questionMarkCount = 0;
                    int skippedOverride = 0;
                    int mismatchResults = 0;
                    // Manual-edit entries are matched by Contains below, so an entry containing a
                    // location ID protects that location from being overwritten.
                    List<string> locationsWithsManualUpdate = Act32Utils.GetAllManuallyUpdatedWorkLocations(MainForm.Scon2);

                    // unknown location issue
                    var badResults = geoDialog.ResultsForLocations.Where(r => r.GeocodeStatus == "Errored").ToList();
                    List<string> unknownLocationIssue = new List<string>();
                    // An errored result goes to unknownLocationIssue when its location has no
                    // prefix and the service returned no jurisdictions. Such locations are then
                    // ignored in every later step.
                    foreach (GeocodeRecordResult2 erroredResult in badResults)
                    {
                        // no results and the location is not in apcompany
                        if (string.IsNullOrEmpty(locationsToGeocode.First(d => d.LocationID == geoDialog.locations[erroredResult.ForeignKey1.Value].LocationID).Prefix) && erroredResult.Jurisdictions == null)
                        {
                            unknownLocationIssue.Add(geoDialog.locations[erroredResult.ForeignKey1.Value].LocationID);
                        }
                    }

                    // Jurisdictions stored before this run, per location ID, used only to count
                    // locations whose set differs.
                    var previousLocationJurIDs = Act32Utils.GetWorkLocationsAndJurs(MainForm.Scon2);
                    List<string> locationsToKeep = new List<string>();
                    // First pass: only decides which locations to keep and counts manual skips and
                    // mismatches; nothing is written yet.
                    foreach (GeocodeRecordResult2 res in geoDialog.ResultsForLocations)
                    {
                        PackageLocation apLoc = geoDialog.locations[res.ForeignKey1.Value];
                        string tempLocID = apLoc.LocationID;
                        if (unknownLocationIssue.Contains(tempLocID))
                        {
                            continue;
                        }
                        // A result for a location that was not selected is treated like an unknown
                        // location and skipped from then on.
                        if (!locationsToGeocode.Any(d => d.LocationID == tempLocID))
                        {
                            unknownLocationIssue.Add(tempLocID);
                        }
                        else if (res.Jurisdictions != null)
                        {
                            if (locationsWithsManualUpdate.Any(loc => loc.Contains(tempLocID)))
                            {
                                skippedOverride++;
                            }
                            else
                            {
                                // count locations whose stored jurisdictions differ from the geocoded ones
                                if (previousLocationJurIDs.ContainsKey(tempLocID))
                                {
                                    // A location counts as a mismatch once, on the first stored
                                    // jurisdiction missing from the new results. Example: stored
                                    // {A,B}, new {A,C}: B is missing, so mismatchResults grows by
                                    // 1.
                                    foreach (var entry in previousLocationJurIDs[tempLocID])
                                    {
                                        if (res.Jurisdictions.Count(jur => jur.Jurisdiction == entry.Jurisdiction) == 0)
                                        {
                                            mismatchResults++;
                                            break;
                                        }
                                    }
                                }
                                if (!unknownLocationIssue.Contains(tempLocID))
                                {
                                    locationsToKeep.Add(tempLocID);
                                }
                            }
                        }
                    }
                    // Called with the WORKLOC prefix and locationsToKeep before any new keys are
                    // written below, so the new writes come after it.
                    Act32Utils.ClearValuesFromAct32HashByLocationsToDeleteExceptExplicitWorkLocPSD("WORKLOC", locationsToKeep, MainForm.Scon2);
                    // Second pass: updates each selected location's flag and alerts, and writes
                    // jurisdiction keys for good results.
                    foreach (GeocodeRecordResult2 res in geoDialog.ResultsForLocations)
                    {
                        if (!unknownLocationIssue.Contains(geoDialog.locations[res.ForeignKey1.Value].LocationID))
                        {
                            PackageLocation apLoc = locationsToGeocode.First(d => d.LocationID == geoDialog.locations[res.ForeignKey1.Value].LocationID);

                            // Manually edited locations lose their flag and geocode issue but keep
                            // their stored jurisdictions.
                            if (locationsWithsManualUpdate.Any(f => f.Contains(geoDialog.locations[res.ForeignKey1.Value].LocationID)))
                            {
                                apLoc.Prefix = string.Empty;

                                apLoc.PrefixStatus = string.Empty;
                                this.RemoveLocationFromAlertTrackingLists(geoDialog.locations[res.ForeignKey1.Value].LocationID, false);
                            }
                            else
                            {
                                // An errored status, any error text, or an empty jurisdiction
                                // array marks the location "! " and skips all writes for it.
                                if ((res.GeocodeStatus == "Errored" || !String.IsNullOrEmpty(res.GeocodeErrorInformation)) || (res.Jurisdictions.Length == 0 && res.ForeignKey1.HasValue))
                                {
                                    badGeoErrorCount++;
                                    apLoc.Prefix = "! ";
                                    apLoc.PrefixStatus = "Geocoding errored: " + res.GeocodeErrorInformation;
                                    this.AddLocationToAlertTrackingLists(geoDialog.locations[res.ForeignKey1.Value].LocationID, false);
                                    continue;
                                }

                                // clear the address change alert and update checksum for geocoding
                                try
                                {
                                    // The default argument clears the address-change alert. The
                                    // checksum refresh then stops the same change from being
                                    // reported again on the next load.
                                    this.RemoveLocationFromAlertTrackingLists(geoDialog.locations[res.ForeignKey1.Value].LocationID);
                                    RefreshWorkLocationChecksum(MainForm.Scon2, geoDialog.locations[res.ForeignKey1.Value].LocationID);
                                }
                                catch (Exception ex)
                                {
                                    Logger.WriteToLog("Error while trying to refresh location address checksum for locationid: " + geoDialog.locations[res.ForeignKey1.Value].LocationID, ex);
                                }

                                // The flag is cleared first. It is then set to "? " below if any
                                // non-state jurisdiction is uncertain, and the last uncertain one
                                // names the status.
                                popUpCount++;
                                apLoc.Prefix = string.Empty;
                                apLoc.PrefixStatus = string.Empty;
                                // Counts jurisdictions per upper-cased type, which gives the
                                // 1-based slot in the key name.
                                Dictionary<string, int> jurTypeCounts = new Dictionary<string, int>();
                                // write jurs to hash table
                                foreach (GeocodeResultJurisdiction jur in res.Jurisdictions)
                                {
                                    if (jur.JurisdictionType.ToUpper() != "STATE")
                                    {
                                        if (!jur.IsCertain)
                                        {
                                            apLoc.Prefix = "? ";
                                            apLoc.PrefixStatus = "Jurisdiction " + jur.JurisdictionName + " is an unsure match.";
                                            questionMarkCount++;
                                        }
                                    }

                                    // count local jurisdictions
                                    if (!jurTypeCounts.ContainsKey(jur.JurisdictionType.ToUpper()))
                                    {
                                        jurTypeCounts.Add(jur.JurisdictionType.ToUpper(), 0);
                                    }
                                    jurTypeCounts[jur.JurisdictionType.ToUpper()]++;
                                    // Slot choice. Example: STATE then two LOCAL results give
                                    // WORKLOCSTATEJUR1, WORKLOCLOCALJUR1 and WORKLOCLOCALJUR2. For
                                    // a PA location, a LOCAL code containing "/" always goes to
                                    // slot 2 and any other code to slot 1, whatever the order.
                                    int localNumber;
                                    // Is this PA, and this jurisdiction local?
                                    if (geoDialog.locations[res.ForeignKey1.Value].State.ToUpper() == "PA" && jur.JurisdictionType.ToUpper() == "LOCAL")
                                    {
                                        localNumber = jur.Jurisdiction.Contains("/") ? 2 : 1;
                                    }
                                    else
                                    {
                                        localNumber = jurTypeCounts[jur.JurisdictionType.ToUpper()];
                                    }
                                    // Key form is WORKLOC<TYPE>JUR<n>:<LocationID>, matching the
                                    // WORKLOCSTATEJUR1 and WORKLOCLOCALJUR1/2 keys read by
                                    // EvaluateCompleteness.
                                    string secondaryKey = string.Format("WORKLOC{0}JUR{1}", jur.JurisdictionType.ToUpper(), localNumber);
                                    // store jurisdiction value
                                    if (jur.Jurisdiction != null)
                                    {
                                        // A null jurisdiction writes nothing, but its slot is
                                        // still used up for the next jurisdiction of that type.
                                        Act32Utils.SetValueForAct32Hash(string.Format("{0}:{1}", secondaryKey, geoDialog.locations[res.ForeignKey1.Value].LocationID), jur.Jurisdiction, MainForm.Scon2);
                                    }

                                    // also set the psd codes in the other hash table backwards compatible support
                                    if (geoDialog.locations[res.ForeignKey1.Value].State.ToUpper() == "PA" && jur.JurisdictionType.ToUpper() == "LOCAL" && jur.AgencySelfDescriptorName == "PSD Code" && jur.AgencySelfDescriptorValue != null)
                                    {
                                        // A PA local result that carries a "PSD Code" descriptor
                                        // also saves that value under WORKLOCPSD:<id>, one key per
                                        // location.
                                        Act32Utils.SetValueForAct32Hash("WORKLOCPSD:" + geoDialog.locations[res.ForeignKey1.Value].LocationID, jur.AgencySelfDescriptorValue, MainForm.Scon2);
                                    }
                                }
                            }
                        }

                    }

                    // A new connection from Scon1's string is used so the rebuilt rows read the
                    // values just written through Scon2.
                    using (SqlConnection scon = new SqlConnection(MainForm.Scon1.ConnectionString))
                    {
                        scon.Open();
                        this.RefreshLocationWrappers(scon);
                    }

                    string popUpMessage = string.Format("{0} Work location(s) were scanned.", locationsToGeocode.Count);

                    // The issue total is the prefix-based count, so "? " and "! " rows from this
                    // run are included.
                    if (this.NumberOfLocationsWithIssues > 0)
                    {
                        popUpMessage += string.Format("{0}{1} Total issues were found.", Environment.NewLine, this.NumberOfLocationsWithIssues);
                    }

                    if (mismatchResults > 0)
                    {
                        popUpMessage += string.Format("{0}{1} locations jurisdictions were updated.", Environment.NewLine, mismatchResults);
                    }

                    if (skippedOverride > 0)
                    {
                        popUpMessage += string.Format("{0}{1} locations were previously manually updated, and were not modified.", Environment.NewLine, skippedOverride);
                    }

                    // The summary is shown from a background task, so the handler finishes and the
                    // finally block resets the cursor without waiting for the box to close.
                    Task.Factory.StartNew(() => VisualUtils.ShowInfo(popUpMessage, "Geocode of Work Locations Complete"));
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one partway through the writes, is logged and reported;
                // keys already written are kept.
                Logger.WriteToLog("error while geocoding work locations: ", ex);
                VisualUtils.ShowError("An unexpected error occurred while Geocoding work locations.  Please retry and, if it continues to fail, manually map each of your work locations to jurisdictions.", "GeoCode Error");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
