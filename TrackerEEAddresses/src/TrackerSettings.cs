/*
 * Moves seven address-formatting options between a string-keyed settings store and pairs of radio
 * buttons on a user control. The three-argument constructor builds the controls, and then
 * InitSettings reads each key. For parent company 16721 it fills a blank value with a default and
 * logs a developer event, then checks exactly one button of each pair. After the control has a
 * parent, any toggle runs optionChanged. That handler writes all seven options back as "True" or
 * "False" strings, logs them and marks the tracker. A switch to adding ZIP+4 also resets cached
 * statuses through the stored SQL connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    public partial class TrackerSettings : UserControl
    {
        /// <summary>
        /// Used only for the ZIP+4 status reset in optionChanged.
        /// </summary>
        private SqlConnection scon;
        /// <summary>
        /// Shared store that InitSettings reads and optionChanged writes; values are the strings
        /// "True" or "False" produced by bool.ToString().
        /// </summary>
        private LocalDBSettingsStore settingsHash;
        /// <summary>
        /// Supplies ParentCompanyID and ID for defaults and logging, and is marked on each option
        /// change.
        /// </summary>
        private Tracker myTracker;

        public TrackerSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the radio buttons exist before
        /// InitSettings sets them. The store and tracker must be assigned before that call, since
        /// InitSettings reads both.
        /// </summary>
        public TrackerSettings(LocalDBSettingsStore settingsHash, Tracker myTracker, SqlConnection scon)
            : this()
        {
            this.settingsHash = settingsHash;
            this.myTracker = myTracker;
            this.scon = scon;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            InitSettings();
        }
        private void TrackerSettings_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Setting Checked here fires optionChanged, but the control has no Parent while the
        /// constructor runs. The handler therefore returns before overwriting the store from pairs
        /// not yet loaded.
        /// </summary>
        private void InitSettings()
        {
            string useAbbreviations = settingsHash["AddressSuggestionsUseAbbreviations"];
            // A blank value gets a default only for parent company 16721; for any other company it
            // stays blank. For this key, blank selects abbreviations, because only the exact
            // string "False" selects long names.
            if (string.IsNullOrWhiteSpace(useAbbreviations) && this.myTracker.ParentCompanyID == 16721)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                       EventInitiators.System, "Error Loading Setting", "We were unable to load value for 'AddressSuggestionsUseAbbreviations' from GSHASH.",
                       EventReportVisibility.Developers, null, null);
                settingsHash["AddressSuggestionsUseAbbreviations"] = useAbbreviations = "True";
            }
            rbLongNames.Checked = useAbbreviations == "False";
            rbShortNames.Checked = !rbLongNames.Checked;


            string upperCasing = settingsHash["AddressSuggestionsUpperCase"];
            if (String.IsNullOrWhiteSpace(upperCasing) && this.myTracker.ParentCompanyID == 16721)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                       EventInitiators.System, "Error Loading Setting", "We were unable to load value for 'AddressSuggestionsUpperCase' from GSHASH.",
                       EventReportVisibility.Developers, null, null);
                settingsHash["AddressSuggestionsUpperCase"] = upperCasing = "True";

            }
            // The comparison is ordinal and case-sensitive, so "true" or a blank value selects the
            // second button. For example, a blank AddressSuggestionsUpperCase for another company
            // gives normal casing.
            rbUpperCasing.Checked = upperCasing == "True";
            rbNormalCasing.Checked = !rbUpperCasing.Checked;


            string updateChecks = settingsHash["AddressSuggestionsMoveUpdates"];
            if (String.IsNullOrWhiteSpace(updateChecks) && this.myTracker.ParentCompanyID == 16721)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                       EventInitiators.System, "Error Loading Setting", "We were unable to load value for 'AddressSuggestionsMoveUpdates' from GSHASH.",
                       EventReportVisibility.Developers, null, null);
                settingsHash["AddressSuggestionsMoveUpdates"] = updateChecks = "False";

            }
            rbYESMoveUpdateNotification.Checked = updateChecks == "True";
            rbNOMoveUpdateNotification.Checked = !rbYESMoveUpdateNotification.Checked;

            string preferredCityName = settingsHash["AddressSuggestionConvertCityToPreferredName"];
            if (string.IsNullOrWhiteSpace(preferredCityName) && this.myTracker.ParentCompanyID == 16721)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                       EventInitiators.System, "Error Loading Setting", "We were unable to load value for 'AddressSuggestionConvertCityToPreferredName' from GSHASH.",
                       EventReportVisibility.Developers, null, null);
                settingsHash["AddressSuggestionConvertCityToPreferredName"] = preferredCityName = "False";
            }
            rbYESCovertCityNameToPreferred.Checked = preferredCityName == "True";
            rbNODontConvertCityToPreferred.Checked = !rbYESCovertCityNameToPreferred.Checked;

            string useStateAbbreviation = settingsHash["AddressSuggestionUseAbbreviationForState"];
            if (string.IsNullOrWhiteSpace(useStateAbbreviation) && this.myTracker.ParentCompanyID == 16721)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                       EventInitiators.System, "Error Loading Setting", "We were unable to load value for 'AddressSuggestionUseAbbreviationForState' from GSHASH.",
                       EventReportVisibility.Developers, null, null);
                settingsHash["AddressSuggestionUseAbbreviationForState"] = useStateAbbreviation = "True";
            }
            rbUseStateAbbreviation.Checked = useStateAbbreviation == "True";
            rbUseFullStateName.Checked = !rbUseStateAbbreviation.Checked;

            string useCityAbbreviation = settingsHash["AddressSuggestionUseAbbreviationForCity"];
            if (string.IsNullOrWhiteSpace(useCityAbbreviation) && this.myTracker.ParentCompanyID == 16721)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                       EventInitiators.System, "Error Loading Setting", "We were unable to load value for 'AddressSuggestionUseAbbreviationForCity' from GSHASH.",
                       EventReportVisibility.Developers, null, null);
                settingsHash["AddressSuggestionUseAbbreviationForCity"] = useCityAbbreviation = "False";
            }
            rbUseCityAbbreviation.Checked = useCityAbbreviation == "True";
            rbUseCityFullName.Checked = !rbUseCityAbbreviation.Checked;

            string addZipPlus4 = settingsHash["AddressSuggestionAddZipPlus4"];
            if (String.IsNullOrWhiteSpace(addZipPlus4) && this.myTracker.ParentCompanyID == 16721)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                       EventInitiators.System, "Error Loading Setting", "We were unable to load value for 'AddressSuggestionAddZipPlus4' from GSHASH.",
                       EventReportVisibility.Developers, null, null);
                settingsHash["AddressSuggestionAddZipPlus4"] = addZipPlus4 = "False";

            }
            rbAddZip.Checked = addZipPlus4 == "True";
            rbDoNotAddZip.Checked = !rbAddZip.Checked;
            // Joins every key starting with "Address", in any case, into one line such as
            // "AddressSuggestionsUpperCase is: True, AddressSuggestionAddZipPlus4 is: False".
            string logAddressSettings = String.Join(", ", settingsHash.Keys.Where(f => f.StartsWith("Address", StringComparison.OrdinalIgnoreCase)).Select(f => f + " is: " + settingsHash[f]));
            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                        EventInitiators.System, "Address Tracker Settings Loaded", logAddressSettings,
                        EventReportVisibility.Developers, null, null);
        }
        private void optionChanged(object sender, EventArgs e)
        {
            // Blocks writes during InitSettings, which runs from the constructor before the
            // control is added to a parent.
            if (this.Parent == null)
            {
                return;
            }
            // All seven options are rewritten on every call from the current button states.
            // CheckedChanged fires on both check and uncheck, so a pair with one wired button
            // reaches here once per toggle. The street-name and casing pairs have both buttons
            // wired, so they reach here twice, and each run writes the full set.
            settingsHash["AddressSuggestionsUpperCase"] = rbUpperCasing.Checked.ToString();
            settingsHash["AddressSuggestionsUseAbbreviations"] = rbShortNames.Checked.ToString();
            settingsHash["AddressSuggestionsMoveUpdates"] = rbYESMoveUpdateNotification.Checked.ToString();
            settingsHash["AddressSuggestionConvertCityToPreferredName"] = rbYESCovertCityNameToPreferred.Checked.ToString();
            settingsHash["AddressSuggestionUseAbbreviationForState"] = rbUseStateAbbreviation.Checked.ToString();
            settingsHash["AddressSuggestionUseAbbreviationForCity"] = rbUseCityAbbreviation.Checked.ToString();
            settingsHash["AddressSuggestionAddZipPlus4"] = rbAddZip.Checked.ToString();
            string logAddressSettings = String.Join(", ", settingsHash.Keys.Where(f => f.StartsWith("Address", StringComparison.OrdinalIgnoreCase)).Select(f => f + " is: " + settingsHash[f]));
            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null,
                        EventInitiators.System, "Address Tracker Settings Changed", logAddressSettings,
                        EventReportVisibility.Developers, null, null);
            this.myTracker.MarkTrackerAsWaitingToEnable();
            // The Checked test limits the reset to a switch to Yes, because moving to No also
            // fires rbAddZip's CheckedChanged with Checked false. The cast relies on every handler
            // wired in InitializeComponent belonging to a radio button.
            if ((sender as RadioButton).Name == "rbAddZip" && rbAddZip.Checked)
            {
                // Reset all Cache Statuses to show those with Zip Code without the +4
                PackageStuffs.ResetStatusesFor5DigitZipAddresses(scon);
            }
        }
    }
}
