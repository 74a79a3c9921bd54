/*
 * Builds a local HTML map page that places an employer location and an employee's home, each
 * labelled with its local tax jurisdictions. The constructor fills two static caches once per
 * process: the HQ location plus package locations, and a table of jurisdiction codes to names. It
 * then resolves the employee's work location and builds up to two work jurisdictions from Act32
 * hash entries. WriteMapFiles turns that state into two codeAddress script calls, HTML-encoding
 * the text and then escaping it for JavaScript, and writes them into a template in the target
 * directory. WriteMapFiles reads myLocation directly, so it expects the constructor to have found
 * a matching location.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Syvetix.GSUtils;
using GSClientSecurityCommon.GeocodeSecureService;
using Syvetix.PayrollInspector.Mapping;
using Syvetix.PayrollInspector.Trackers;
using static Syvetix.GSUtils.GreatPlains;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;

namespace Syvetix.PayrollInspector.Mapping
{
    public class TaxMapper
    {
        /// <summary>
        /// Shared by all instances and loaded on first construction, with the HQ location first and
        /// package locations after it.
        /// </summary>
        static List<PackageLocation> allLocations;
        /// <summary>
        /// Jurisdiction code to display name, fetched with TrackerVariables.GeocoderKey;
        /// ToDictionary throws if the service returns a duplicate code.
        /// </summary>
        static Dictionary<string, string> allJurs;

        PackageLocation myLocation;
        GeocodeWorkRecord myWorkRecord;
        GeocodeResultJurisdiction[] myJurisdictions;
        GeocodeResultJurisdiction[] myWorkJurisdictions;
        string myEEName;

        private string sqlConnectionString;
        public TaxMapper(GeocodeResultJurisdiction[] eeJurisdictions, GeocodeWorkRecord eeWorkRecord, string eeName, string sqlConnectionString)
        {
            this.sqlConnectionString = sqlConnectionString;
            using (SqlConnection cn = new SqlConnection(sqlConnectionString))
            {
                // Because of these null checks, later instances reuse the cached data even when
                // they are given a different connection string.
                if (allLocations == null)
                {
                    allLocations = new List<PackageLocation> { PackageStuffs.GetHQLocation(cn) };
                    allLocations.AddRange(PackageStuffs.PackageLocations(cn));
                }

                if (allJurs == null)
                    allJurs = Utils.GeoWs.GetAllJurisdictionsWithPSDCodes(TrackerVariables.GeocoderKey).ToDictionary(j => j.Jurisdiction, k => k.Name);

                // This ID is used both to pick myLocation and to build the Act32 hash keys below.
                var locationID = eeWorkRecord.WorkLocationWithPresetExplicitJurisdictions;
                // FirstOrDefault yields null when no cached location has this ID.
                myLocation = allLocations.FirstOrDefault(l => l.LocationID == locationID);

                myWorkRecord = eeWorkRecord;
                // Only home-segment local jurisdictions go on the employee marker; Distinct relies
                // on the type's own equality.
                myJurisdictions = eeJurisdictions.Where(j => j.JurisdictionType == "Local" && j.Segment == "Home").Distinct().ToArray();

                myEEName = eeName;

                List<GeocodeResultJurisdiction> workJurisdictions = new List<GeocodeResultJurisdiction>();
                // The key is the prefix plus the location ID, so location 12 gives
                // "WORKLOCLOCALJUR1:12"; a blank or whitespace value means there is no first work
                // jurisdiction.
                string local1 = Act32Utils.GetValueFromAct32Hash("WORKLOCLOCALJUR1:" + locationID, cn);
                if (!String.IsNullOrWhiteSpace(local1))
                {
                    GeocodeResultJurisdiction j1 = new GeocodeResultJurisdiction();
                    j1.JurisdictionType = "Local";
                    j1.Jurisdiction = local1;
                    // Codes missing from the cached table are shown as the raw code.
                    if (allJurs.ContainsKey(local1))
                        j1.JurisdictionName = allJurs[local1];
                    else
                        j1.JurisdictionName = local1;

                    workJurisdictions.Add(j1);
                }

                // The second slot is handled the same way, so the result holds 0 to 2 entries,
                // slot 1 first.
                string local2 = Act32Utils.GetValueFromAct32Hash("WORKLOCLOCALJUR2:" + locationID, cn);
                if (!String.IsNullOrWhiteSpace(local2))
                {
                    GeocodeResultJurisdiction j1 = new GeocodeResultJurisdiction();
                    j1.JurisdictionType = "Local";
                    j1.Jurisdiction = local2;
                    if (allJurs.ContainsKey(local2))
                        j1.JurisdictionName = allJurs[local2];
                    else
                        j1.JurisdictionName = local2;

                    workJurisdictions.Add(j1);
                }
                myWorkJurisdictions = workJurisdictions.ToArray();
            }
        }

        static string ToJsLiteral(string value)
        {
            if (value == null)
                return value;

            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '<': sb.Append("\\x3c"); break;
                    case '>': sb.Append("\\x3e"); break;
                    case '&': sb.Append("\\x26"); break;
                    case '\u2028': sb.Append("\\u2028"); break;
                    case '\u2029': sb.Append("\\u2029"); break;
                    default:
                        if (c < ' ')
                            sb.AppendFormat("\\u{0:x4}", (int)c);
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Encodes characters such as &amp; and &lt; so names render as literal text in the marker
        /// popups.
        /// </summary>
        private static string HtmlText(string value)
        {
            return System.Net.WebUtility.HtmlEncode(value);
        }

        public void WriteMapFiles(string directory, out string pathToHtml)
        {
            pathToHtml = null;
            var htmlTemplateFile = Path.Combine(GeneralProperties.PayrollInspectorPath, "Resources", "tax-map-template.html");

            // When the template is missing, the error is shown and the method returns with
            // pathToHtml still null, so callers must check it.
            if (!File.Exists(htmlTemplateFile))
            {
                VisualUtils.ShowError("The mapping module of this product is corrput or not properly installed. No map will be available.", "Map not Found");
                return;
            }

            var htmlTemplate = File.ReadAllText(htmlTemplateFile);

            // The bracketed placeholders are replaced with escaped values; only the icon file
            // differs between the two markers.
            var bosCode = "codeAddress('[Address]', '[Title]', '[Html]', '../../resources/boss-icon.png');";
            var eeCode = "codeAddress('[Address]', '[Title]', '[Html]', '../../resources/employee-icon.png');";
            StringBuilder codeScripts = new StringBuilder();

            // The plain address is what the page script geocodes; bosDesc is the display form,
            // encoded piece by piece so the inserted <br/> stays markup.
            string bosAddress = myLocation.StreetAddress1 + ", " + myLocation.City + ", " + myLocation.State + " " + myLocation.ZipFive;
            string bosDesc = HtmlText(myLocation.StreetAddress1) + "<br/>" + HtmlText(myLocation.City + ", " + myLocation.State + " " + myLocation.ZipFive);
            string bosTitle = String.Format("{0} ({1})", myLocation.LocationName, myLocation.LocationID);

            StringBuilder workJurList = new StringBuilder();
            string bosFmtHtml = "<div id=\"content\" style=\"font-family: segoe ui;\"><b>{0}</b><br/>{1}{2}</div>";
            string bosHtml;

            for (int j = 0; j < myWorkJurisdictions.Length; j++)
            {
                workJurList.Append(String.Format("<br /><b>{0}:</b> {1}", HtmlText(myWorkJurisdictions[j].JurisdictionType), HtmlText(myWorkJurisdictions[j].JurisdictionName)));
            }

            // bosHtml is already HTML, so later it gets only JavaScript escaping, with no second
            // HTML encoding.
            bosHtml = String.Format(bosFmtHtml, HtmlText(bosTitle), bosDesc, workJurList);

            string eeAdrress = myWorkRecord.HomeAddressOne + ", " + myWorkRecord.HomeCity + ", " + myWorkRecord.HomeState + " " + myWorkRecord.HomeZip;
            string eeDesc = HtmlText(myWorkRecord.HomeAddressOne) + "<br/>" + HtmlText(myWorkRecord.HomeCity + ", " + myWorkRecord.HomeState + " " + myWorkRecord.HomeZip);
            string eeTitle = myEEName;

            StringBuilder jurList = new StringBuilder();
            string eeFmtHtml = "<div id=\"content\" style=\"font-family: segoe ui;\"><b>{0}</b><br/>{1}<br/><br/>{2}</div>";
            string eeHtml;

            for (int j = 0; j < myJurisdictions.Length; j++)
            {
                jurList.Append(String.Format("<br /><b>{0}:</b> {1}", HtmlText(myJurisdictions[j].JurisdictionType), HtmlText(myJurisdictions[j].JurisdictionName)));
            }

            eeHtml = String.Format(eeFmtHtml, HtmlText(eeTitle), eeDesc, jurList);

            // HTML encoding is applied first and JavaScript escaping second, so a title like A&B's
            // ends up as A\x26amp;B\x26#39;s in the script and displays as A&B's.
            string eeScript = eeCode.Replace("[Address]", ToJsLiteral(eeAdrress)).Replace("[Title]", ToJsLiteral(eeTitle)).Replace("[Html]", ToJsLiteral(eeHtml));
            string bosScript = bosCode.Replace("[Address]", ToJsLiteral(bosAddress)).Replace("[Title]", ToJsLiteral(bosTitle)).Replace("[Html]", ToJsLiteral(bosHtml));


            // Employer script first, then employee, one call per line.
            codeScripts.AppendLine(bosScript);
            codeScripts.AppendLine(eeScript);

            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // Clears existing files, not subdirectories; a delete that fails is ignored and that
            // file stays.
            foreach (var f in Directory.GetFiles(directory))
            {
                try
                {
                    File.Delete(f);
                }
                catch { }
            }

            // Copies every PNG with a hyphen in its name from the template folder. A copy fails
            // and is skipped when the target still exists because its delete failed.
            foreach (var icon in Directory.GetFiles(Path.GetDirectoryName(htmlTemplateFile), "*-*.png"))
            {
                try
                {
                    File.Copy(icon, Path.Combine(directory, Path.GetFileName(icon)));
                }
                catch { }
            }

            pathToHtml = Path.Combine(directory, "map.html");
            // The whole script block replaces [CodeScripts], and any previous map.html is
            // overwritten.
            File.WriteAllText(pathToHtml, htmlTemplate.Replace("[CodeScripts]", codeScripts.ToString()));

        }
    }
}
