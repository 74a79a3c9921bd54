/*
 * Defines the text sets a tracker shows for its OK, thinking, alert, disabled and errored states,
 * and loads them from XML. GetLiteralsForTracker builds a per-tracker file path, logs the attempt
 * and deserializes the file with XmlSerializer. On any exception it logs the error and returns
 * placeholder text from GetStubbedLiterals. ConvertLiteralFormulaToTextWithVariableSubstitution
 * fills placeholders in a chosen string with values from a Tracker.
 */
using Syvetix.GSUtils;
using IDpiDataSource;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Syvetix.PayrollInspector.Trackers
{
    /// <summary>
    /// XmlSerializer reads the public fields, so XML element names must match these field names.
    /// </summary>
    [Serializable()]
    public class TrackerLiteralGroup
    {
        public string SystemTrayNotification;
        public string Title;
        public string SubTitle;
    }

    [Serializable()]
    public class TrackerLiterals
    {
        public string Header;
        public string Description;
        ///<summary>
        ///This will loosely relate to doing the thing the Tracker actually exists to do
        ///</summary>
        public TrackerLiteralGroup OKLiteralGroup;

        ///<summary>
        ///This will relate to thinking about it. Too soon to know.
        ///</summary>
        public TrackerLiteralGroup ThinkingLiteralGroup;

        ///<summary>
        ///This will apply to things that have alerts.
        ///</summary>
        public TrackerLiteralGroup AlertLiteralGroup;

        ///<summary>
        ///This will apple to states where the tracker is deactivated
        ///</summary>
        public TrackerLiteralGroup DisabledLiteralGroup;

        ///<summary>
        ///This will apply to states where the tracker has errored
        ///</summary>
        public TrackerLiteralGroup ErroredLiteralGroup;
    }

    /// <summary>
    /// Holds only static helpers; no instance state.
    /// </summary>
    public class LiteralFactory
    {
        public static string ConvertLiteralFormulaToTextWithVariableSubstitution(Tracker t, string rawFormula)
        {
            // Null, empty or whitespace input is returned unchanged.
            if (string.IsNullOrWhiteSpace(rawFormula))
            {
                return rawFormula;
            }
            // The replacement is case-sensitive, and unknown placeholders stay as written. For
            // example, "[NumAlerts] alerts" with AlertCount 1234 becomes "1,234 alerts" under a
            // culture that groups with commas. The resolution time is converted to local time and
            // uses the default format.
            var r = rawFormula
                   .Replace("[NumAlerts]", t.AlertCount.ToString("N0"))
                   .Replace("[LastResolutionCompleted]", t.LastShowedResolution.LocalDateTime.ToString());
            return r;
        }

        ///<summary>
        ///If we are unable to get literals from a file, we will stub some placeholder values.
        ///</summary>
        public static TrackerLiterals GetStubbedLiterals(string filename)
        {
            // Every group and text field gets a value, so callers reading a stub find no null
            // group.
            TrackerLiterals results = new TrackerLiterals();
            results.OKLiteralGroup = new TrackerLiteralGroup();
            results.OKLiteralGroup.Title = "OK Title";
            results.OKLiteralGroup.SubTitle = "OK SubTitle";
            results.OKLiteralGroup.SystemTrayNotification = "OK System Tray Notification";

            results.ThinkingLiteralGroup = new TrackerLiteralGroup();
            results.ThinkingLiteralGroup.Title = "Thinking Title";
            results.ThinkingLiteralGroup.SubTitle = "Thinking SubTitle";
            results.ThinkingLiteralGroup.SystemTrayNotification = "Thinking System Tray Notification";

            results.AlertLiteralGroup = new TrackerLiteralGroup();
            results.AlertLiteralGroup.Title = "Alert Title";
            results.AlertLiteralGroup.SubTitle = "Alert SubTitle";
            results.AlertLiteralGroup.SystemTrayNotification = "Alert System Tray Notification";

            results.DisabledLiteralGroup = new TrackerLiteralGroup();
            results.DisabledLiteralGroup.Title = "Disabled Title";
            results.DisabledLiteralGroup.SubTitle = "Disabled SubTitle";
            results.DisabledLiteralGroup.SystemTrayNotification = "Disabled System Tray Notification";

            results.ErroredLiteralGroup = new TrackerLiteralGroup();
            results.ErroredLiteralGroup.Title = "Errored Title";
            results.ErroredLiteralGroup.SubTitle = "Errored SubTitle";
            results.ErroredLiteralGroup.SystemTrayNotification = "Errored System Tray Notification";
            results.Header = "Header text";
            results.Description = "description text";
            return results;
        }

        public static TrackerLiterals GetLiteralsForTracker(string trackerID)
        {
            TrackerLiterals results = null;
            // Declared outside the try so the catch can log the path that was attempted; it stays
            // null if building the path throws.
            string failedPath = null;

            try
            {
                failedPath = Path.Combine(Syvetix.GSUtils.GeneralProperties.PayrollInspectorPath, string.Format("Literals\\{0}.xml", trackerID));
                // When AtParks is set and the working directory contains "bin", the path is
                // replaced by one built from the "Share" app setting.
                if (GeneralProperties.AtParks && Environment.CurrentDirectory.Contains("bin"))
                {
                    // If the "Share" setting is absent, a fixed default root is used.
                    failedPath = (System.Configuration.ConfigurationManager.AppSettings["Share"] ?? @"\\fileshare.example\shares\share") + "\\Products\\Payroll Inspector\\Literals\\" + trackerID + ".xml";
                }
                // The attempt is logged with the chosen path before the read.
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.GetLiterals", trackerID, null, EventInitiators.Automated, "Getting Tracker Literals", failedPath, EventReportVisibility.ShowToAll, null, null);
                
                XmlSerializer serializer = new XmlSerializer(typeof(TrackerLiterals));

                // FileMode.Open throws when the file is missing, which sends control to the stub
                // fallback.
                using (FileStream fileStream = new FileStream(failedPath, FileMode.Open, FileAccess.Read))
                {
                    // The XML root element must match TrackerLiterals, or deserialization throws.
                    results = (TrackerLiterals)serializer.Deserialize(fileStream);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the path and exception, including a bad path, a
                // missing file, malformed XML or a logging error.
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.GetLiterals", trackerID, null, EventInitiators.Automated, "Error Getting Tracker Literals From File", failedPath, EventReportVisibility.ShowToAll, null, ex);
                // Placeholder literals replace the file's content, so the caller still receives
                // populated groups.
                results = GetStubbedLiterals(trackerID);
            }
            return results;
        }
    }
}
