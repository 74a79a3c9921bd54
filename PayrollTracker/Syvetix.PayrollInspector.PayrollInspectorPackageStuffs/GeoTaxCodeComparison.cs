/*
 * Compares an employee's existing tax code with the desired one and explains the result.
 * TaxCodeInfo describes one code under two ID schemes, GS and Their, and its ToString drives both
 * equality and logging. StateW4Information loads one employee's state withholding settings from
 * the UPR00700 table. GeoTaxCodeComparison recomputes ConflictType on every read from its existing
 * and desired codes, the work record's error text, the employee's jurisdictions and any uncertain
 * candidates. ShortDescription, LongExplanationWeb, EligibleToUpdate and ToString all branch on
 * that value. MarkRepairCompleted can overwrite the existing code, so the conflict type it reports
 * afterwards may change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

using IDpiDataSource;
using System.Data;
using GSClientSecurityCommon.GeocodeSecureService;
using Syvetix;
using System.Security.Cryptography;
using System.Net;

namespace Syvetix.PayrollInspector.PayrollInspectorPackageStuffs
{
    /// <summary>
    /// One tax code under two naming schemes: a GS ID and description, and a Their ID and
    /// description. Either pair may be blank, for example when a code exists only on one side.
    /// </summary>
    [Serializable]
    public class TaxCodeInfo
    {
        public TaxCodeInfo() { }
        public string JurisdictionType; // e.g. "State"; "Local"
        public string GSTaxCodeID;
        public string GSTaxCodeDescriptionReadable;
        /// <summary>
        /// A blank GS ID yields an empty string even when a description is present; otherwise,
        /// description "Withholding" with ID "CA" gives "Withholding (CA)".
        /// </summary>
        public string GSTaxCodeDescriptionPlusParenID
        {
            get
            {
                if (string.IsNullOrWhiteSpace(GSTaxCodeID)) return string.Empty;
                return GSTaxCodeDescriptionReadable + " (" + GSTaxCodeID + ")";
            }
        }

        public string TheirTaxCodeID;
        public string TheirTaxCodeDescriptionReadable;
        /// <summary>
        /// Same format as the GS variant; the empty result for a blank Their ID is what ToString
        /// tests to fall back to the GS form.
        /// </summary>
        public string TheirTaxCodeDescriptionPlusParenID
        {
            get
            {
                if (string.IsNullOrWhiteSpace(TheirTaxCodeID)) return string.Empty;
                return TheirTaxCodeDescriptionReadable + " (" + TheirTaxCodeID + ")";
            }            
        }
        public bool IsSpecial;

        /// <summary>
        /// With Their ID "X1" and GS ID "CA", this gives "[TheirName: ... (X1); GSName: ... (CA)]".
        /// When the Their side is blank or both IDs are equal, only the GS form is returned.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(TheirTaxCodeDescriptionPlusParenID)) return GSTaxCodeDescriptionPlusParenID;
            if (TheirTaxCodeID == GSTaxCodeID) return GSTaxCodeDescriptionPlusParenID;
            return "[TheirName: " + TheirTaxCodeDescriptionPlusParenID + "; GSName: " + GSTaxCodeDescriptionPlusParenID + "]";
        }

        

        /// <summary>
        /// Equality compares the ToString text, so JurisdictionType and IsSpecial are ignored, and
        /// any object whose ToString text matches counts as equal.
        /// </summary>
        public override bool Equals(object that)
        {
            if (that == null) return false;
            if (ToString() == that.ToString()) return true;
            return false;
        }
    }
    /// <summary>
    /// An employee's state withholding settings for one two-letter state code, either filled by
    /// hand through the empty constructor or loaded from SQL by the other one.
    /// </summary>
    public class StateW4Information
    {
        public StateW4Information() { }
        /// <summary>
        /// Opens its own connection and selects the UPR00700 row by employee ID and state code
        /// using parameters, then disposes the connection before returning.
        /// </summary>
        public StateW4Information(string stateCode2Chars, string employeeNativeID, string sqlConnectionString)
        {
            this.StateCode2Chars = stateCode2Chars;
            this.EmployeeNativeID = employeeNativeID;
            using (var conn = new System.Data.SqlClient.SqlConnection(sqlConnectionString))
            {
                conn.Open();
                var comm = new System.Data.SqlClient.SqlCommand("select * from UPR00700 where EMPLOYID = "
                    + "@empid" + " and STATECD = @stateCd", conn);
                comm.Parameters.AddWithValue("@empid", employeeNativeID);
                comm.Parameters.AddWithValue("@stateCd", stateCode2Chars);
                // The reader reads typed values by column name through the GSSqlDataReader
                // helpers.
                using (var sqlDr = (Syvetix.GSSqlDataReader)comm.ExecuteReader())
                {
                    // Only the first matching row is read; any further rows are ignored.
                    if (sqlDr.Read())
                    {
                        this.FilingStatusCode = sqlDr.GetString("TXFLGSTS");
                        this.AdditionalAllowances = sqlDr.GetInt("ADNLALOW");
                        this.AdditionalWithholding = sqlDr.GetDecimal("ADSTWHDG");
                        this.ExemptionForSelf = sqlDr.GetBool("EXMFRSLF");
                        this.ExemptionForSpouse = sqlDr.GetBool("EXMFRSPS");
                        this.ExemptionForBlind = sqlDr.GetBool("EXMFBLND");
                        this.ExemptionForBlindSpouse = sqlDr.GetBool("EXFBLSPS");
                        this.ExemptionForOver65 = sqlDr.GetBool("EXFORO65");
                        this.ExemptionForSpouseOver65 = sqlDr.GetBool("EXFSPO65");
                        this.ExemptionForSpecialAllowance = sqlDr.GetBool("EXMFSPAL");
                    }
                    else
                    {
                        // With no row, every flag stays false except the self exemption, so
                        // NumberOfExemptions is 1, AdditionalAllowances is 0 and FilingStatusCode
                        // stays null.
                        this.ExemptionForSelf = true;

                    }
                }
            }
        }

        public string StateCode2Chars;
        public string EmployeeNativeID;
        public string FilingStatusCode { get; set; }
        public int AdditionalAllowances;
        public decimal AdditionalWithholding { get; set; }
        /// <summary>
        /// Not loaded by the SQL constructor, so it stays 0 unless a caller sets it.
        /// </summary>
        public int NumberOfDependents;
        public bool ExemptionForSelf;
        public bool ExemptionForSpouse;
        public bool ExemptionForBlind;
        public bool ExemptionForBlindSpouse;
        public bool ExemptionForOver65;
        public bool ExemptionForSpouseOver65;
        public bool ExemptionForSpecialAllowance;
        /// <summary>
        /// Counts the seven exemption flags that are true, giving a value from 0 to 7; for example,
        /// self plus spouse gives 2.
        /// </summary>
        public int NumberOfExemptions
        {
            get
            {
                int count = 0;
                if (ExemptionForSelf) count++;
                if (ExemptionForSpouse) count++;
                if (ExemptionForBlind) count++;
                if (ExemptionForBlindSpouse) count++;
                if (ExemptionForOver65) count++;
                if (ExemptionForSpouseOver65) count++;
                if (ExemptionForSpecialAllowance) count++;
                return count;
            }
        }
    }
    /// <summary>
    /// The outcome of checking one employee's tax code for one jurisdiction and tax type, plus the
    /// display text and repair state built on it.
    /// </summary>
    public class GeoTaxCodeComparison
    {
        public bool Ignored;
        /// <summary>
        /// Set only by MarkRepairCompleted and never cleared here.
        /// </summary>
        bool repairCompletedAlready = false;
        /// <summary>
        /// The checks run in order and the first match wins, so an exact GS match beats everything,
        /// and an error outranks all other cases except that match.
        /// </summary>
        public GeoTaxCodeConflictType ConflictType
        {
            // Must make sure that we give "errored" a higher priority than other conflict types, since we want to encourage the user to fix errors first and look at the others later
            get
            {

                // Matching GS ID and jurisdiction type count as correct, even when the work record
                // carries an error.
                if (TaxCodeExisting != null && TaxCodeDesired != null && TaxCodeExisting.GSTaxCodeID == TaxCodeDesired.GSTaxCodeID && TaxCodeExisting.JurisdictionType == TaxCodeDesired.JurisdictionType)
                    return GeoTaxCodeConflictType.WeBeCool;

                if (WorkRecord != null
                    && !string.IsNullOrWhiteSpace(WorkRecord.GeocodeErrorInformation)
                    )
                {
                    return GeoTaxCodeConflictType.Errored;
                }


                // A Maryland home jurisdiction ("US-MD-" with segment "home") flags local
                // comparisons for a filing-status check before the uncertain and missing checks
                // run; JurisdictionType must be set when such a jurisdiction exists, because it is
                // lowercased here.
                if (EmployeeJurisdictions?.Any(a => a.Jurisdiction.Contains("US-MD-") && a.Segment.ToLower() == "home") == true && this.JurisdictionType.ToLower() == "local")
                {
                    return GeoTaxCodeConflictType.PossibleFilingStatusError;
                }

                if ( UncertainTaxCodePossibilities != null && UncertainTaxCodePossibilities.Count > 0)
                {
                    // An existing code counts as correct if it matches any candidate. With no
                    // existing code, the comparison is against "", so it matches only a candidate
                    // with an empty GS ID.
                    if (UncertainTaxCodePossibilities.Any(a => a.GSTaxCodeID == (TaxCodeExisting?.GSTaxCodeID ?? "")))
                    {
                        return GeoTaxCodeConflictType.WeBeCool;
                    }
                    return GeoTaxCodeConflictType.Uncertain;
                }

                // Reaching here means no candidates. Existing null gives "add"; an existing code
                // with a null or blank desired GS ID gives "remove"; otherwise both codes are set
                // with different IDs, giving "switch".
                if (TaxCodeExisting == null) return GeoTaxCodeConflictType.MissingCodeMustBeAdded;
                if (string.IsNullOrWhiteSpace(TaxCodeDesired?.GSTaxCodeID)) return GeoTaxCodeConflictType.ExtraCodeMustBeRemoved;
                return GeoTaxCodeConflictType.WrongCodeMustBeSwitchedOut;

                
            }
        }

        public int ComparisonID { get; set; }
        /// <summary>
        /// True unless an uncertain conflict still lacks a desired GS ID, or the isEINTaxCode case
        /// below applies.
        /// </summary>
        public bool EligibleToUpdate
        {
            get
            {
                // Uncertain requires manual intervention first if the TaxCodeDesired is not set
                bool uncertainWithManualInterventionNeeded = this.ConflictType == GeoTaxCodeConflictType.Uncertain && (this.TaxCodeDesired == null || string.IsNullOrWhiteSpace(this.TaxCodeDesired.GSTaxCodeID));
                // A state withholding code with no subtype that would be added or switched is
                // blocked until ObtainedManualReview is set.
                bool isEINTaxCode = (this.JurisdictionType == "State" && this.TaxType == "Withholding" && string.IsNullOrWhiteSpace(this.TaxSubType)
                    && (this.ConflictType == GeoTaxCodeConflictType.MissingCodeMustBeAdded || this.ConflictType == GeoTaxCodeConflictType.WrongCodeMustBeSwitchedOut)
                    && !this.ObtainedManualReview
                    );

                return !uncertainWithManualInterventionNeeded && !isEINTaxCode;

            }
        }
        public bool ObtainedManualReview { get; set; }
        public string RepairError { get; set; }
        public int EmployeeDexRowID { get; set; }
        public string EmployeeID
        {
            get
            {
                return EmployeeFacts?.NativeID;
            }
        }
        public string EmployeeName
        {
            get
            {
                return EmployeeFacts?.NameFirstLast;
            }
        }

        public GeoTaxCodeComparison()
        {
            
        }
        public List<GeocodeResultJurisdiction> EmployeeJurisdictions { get; set; }
        public string JurisdictionType { get; set; }
        public bool ShouldRepair { get; set; }
        public bool ShouldIgnore { get; set; }
        public bool RepairCompletedAlready
        {
            get
            {
                return repairCompletedAlready;
            }
        }

        public string RepairExplanation { get; set; }

        /// <summary>
        /// Marks the conflict done and logs it under the employee ID and tracker ID.
        /// </summary>
        public void MarkRepairCompleted(string trackerID, bool alsoUpdateTaxCodesSoExistingMatchesDesired = true)
        {
            repairCompletedAlready = true;
            // A reference assignment, so both properties then share one TaxCodeInfo. If the
            // desired code is non-null, ConflictType usually becomes WeBeCool from then on.
            if (alsoUpdateTaxCodesSoExistingMatchesDesired) this.TaxCodeExisting = TaxCodeDesired;
            // Runs after the overwrite, so the logged ToString shows the updated existing code.
            TheirCompanyLogger.For(null).LogFullEvent(EmployeeID, "Trackers.Resolution", trackerID, null
                , EventInitiators.User, "Marking Conflict as Repair Completed", this.ToString(), EventReportVisibility.VisibleToUpisOnly, null, null);
        }

        public string TaxType { get; set; }
        public string TaxSubType { get; set; }
        /// <summary>
        /// For example, "Withholding" with no subtype gives "Withholding", "Other" with subtype
        /// "SDI" gives "SDI", and "Withholding" with "Resident" gives "Withholding Resident".
        /// </summary>
        public string TaxTypeAndSubtypeString
        {
            get
            {
                string toReturn = this.TaxType;
                if (string.IsNullOrWhiteSpace(TaxSubType)) return toReturn;
                if (TaxType == "Other") return TaxSubType;
                return TaxType + " " + TaxSubType;
            }
        }

        /// <summary>
        /// Prefixes the jurisdiction type, as in "State Withholding", except when it is "Other",
        /// which is left out.
        /// </summary>
        public string JurisdictionTypeAndTaxTypeAndSubtypeString
        {
            get
            {
                if (JurisdictionType == "Other")
                {
                    return TaxTypeAndSubtypeString;
                }
                return JurisdictionType + " " + TaxTypeAndSubtypeString;
            }
        }

        public string GeoExplanation { get; set; }
        public bool IsCertain { get; set; }

        /// <summary>
        /// One sentence per conflict type for lists and logs. A null EmployeeName is dropped by
        /// concatenation, leaving the sentence without a name.
        /// </summary>
        public string ShortDescription
        {
            get
            {
                switch (ConflictType)
                {
                    case GeoTaxCodeConflictType.MissingCodeMustBeAdded:
                        return
                        (EmployeeName + " is missing a " + JurisdictionTypeAndTaxTypeAndSubtypeString + " tax code");
                    case GeoTaxCodeConflictType.ExtraCodeMustBeRemoved:
                        return
                            (EmployeeName + " should not have a " + JurisdictionTypeAndTaxTypeAndSubtypeString + " tax code");
                    case GeoTaxCodeConflictType.WrongCodeMustBeSwitchedOut:
                        return
                            (EmployeeName + " has an incorrect " + JurisdictionTypeAndTaxTypeAndSubtypeString + " tax code");
                    case GeoTaxCodeConflictType.WeBeCool:
                        return
                        (EmployeeName + " has the correct " + JurisdictionTypeAndTaxTypeAndSubtypeString + " tax code");
                    case GeoTaxCodeConflictType.Uncertain:
                        // Uncertain wording depends only on whether an existing code is present.
                        return (EmployeeName + (TaxCodeExisting == null ? " has a missing " : " has an incorrect ") 
                            + JurisdictionTypeAndTaxTypeAndSubtypeString + " tax code but the recommended tax code is uncertain.");

                    case GeoTaxCodeConflictType.PossibleFilingStatusError:
                        // Uses the first jurisdiction containing "US-MD-", whatever its segment,
                        // and needs at least one such entry, which the ConflictType check has
                        // already required.
                        return EmployeeName + " lives in " + EmployeeJurisdictions.First(a=>a.Jurisdiction.Contains("US-MD-")).JurisdictionAbbreviation 
                            + ". You will need to confirm that their filing status is correct.";

                    default:
                        return "Unknown";

                }
            }
        }
        public TaxCodeInfo TaxCodeDesired { get; set; }
        public TaxCodeInfo TaxCodeExisting { get; set; }
        /// <summary>
        /// Removed from the uncertain explanation in LongExplanationWeb.
        /// </summary>
        public string PleaseSelectOneBelowText
        {
            get
            {
                return "Please select the correct one below";
            }
        }

        /// <summary>
        /// Candidate codes when the correct one can't be settled. A non-empty list makes
        /// ConflictType Uncertain or WeBeCool, never add, remove or switch.
        /// </summary>
        public List<TaxCodeInfo> UncertainTaxCodePossibilities { get; set; }
        
        /// <summary>
        /// Builds an HTML fragment: a bold summary, an employee line, then list items for the
        /// current code, the desired code and the action planned for this conflict type. Dynamic
        /// values pass through HtmlText; GeoExplanation is inserted as is.
        /// </summary>
        public string LongExplanationWeb
        {
            get
            {
                bool desiredTaxCodeIsInDb = TaxCodeDesired != null;
                string taxCodeAlreadyHaveID = null;
                // The label for the code to associate prefers the Their description and falls back
                // to the GS one; it stays null when there is no desired code.
                if (desiredTaxCodeIsInDb)
                {
                    taxCodeAlreadyHaveID = string.IsNullOrWhiteSpace(this.TaxCodeDesired.TheirTaxCodeDescriptionPlusParenID)
                        ? this.TaxCodeDesired.GSTaxCodeDescriptionPlusParenID
                        : this.TaxCodeDesired.TheirTaxCodeDescriptionPlusParenID;
                }

                string retval = "<b>" + HtmlText(ShortDescription) + "</b><br><br>";
                retval += (HtmlText(EmployeeName) + " (Employee ID #" + HtmlText(EmployeeID) + ")");
                retval += "<ul>";

                if (this.TaxCodeExisting == null)
                {
                    retval += "<li>Employee is not currently assigned any " + HtmlText(JurisdictionTypeAndTaxTypeAndSubtypeString) + " tax codes that Syvetix recognizes</li>";
                }
                else
                {
                    retval += "<li>Employee is currently assigned a " + HtmlText(JurisdictionTypeAndTaxTypeAndSubtypeString) + " tax code of '" + HtmlText(this.TaxCodeExisting.TheirTaxCodeDescriptionPlusParenID) + "' .</li>";
                }

                if (TaxCodeDesired != null)
                {
                    if (!string.IsNullOrWhiteSpace(GeoExplanation))
                    {
                        // Starts a new list item before each "The Syvetix tax code" sentence in
                        // the explanation.
                        retval += ("<li>" + GeoExplanation.Replace("The Syvetix tax code", "</li><li>The Syvetix tax code") + "</li>");
                    }

                    // If the desired code already has a Their ID, it exists on that side. If not,
                    // a non-special state code is already covered by GeoExplanation, and any other
                    // code is described as a new company-wide code.
                    if (TaxCodeDesired.TheirTaxCodeID != null)
                    {
                        retval += "<li>" + PackageStuffs.ShortName + " currently has the information for the tax code that this employee needs: '" + HtmlText(TaxCodeDesired.TheirTaxCodeDescriptionPlusParenID) + "'.";
                    }
                    else if (TaxCodeDesired.JurisdictionType == "State" && !TaxCodeDesired.IsSpecial)
                    {
                        // This message is already repeated inside the GeoExplanation, no need to say it again
                    }
                    else
                    {
                        retval += ("<li>The tax code the employee needs ('" + HtmlText(TaxCodeDesired.GSTaxCodeDescriptionPlusParenID) + "') does not currently exist within the " + PackageStuffs.ShortName + " system and will be added as a new company-wide tax code if you elect to update this item.");
                    }
                }

                if (this.ConflictType == GeoTaxCodeConflictType.MissingCodeMustBeAdded)
                {
                    retval += ("<li>Payroll Inspector will associate the '" + HtmlText(taxCodeAlreadyHaveID) + "' tax code with this employee if you elect to update this item</li>");
                }
                else if (this.ConflictType == GeoTaxCodeConflictType.ExtraCodeMustBeRemoved)
                {
                    retval += "<li>Based on the employees' work and home addresses, no " + HtmlText(JurisdictionTypeAndTaxTypeAndSubtypeString) + " tax is appropriate for this employee.</li>";
                    retval += ("<li>Payroll Inspector will disassociate the '" + HtmlText(this.TaxCodeExisting.TheirTaxCodeDescriptionPlusParenID) + "' code from this employee if you elect to update this item</li>");
                }
                else if (this.ConflictType == GeoTaxCodeConflictType.WrongCodeMustBeSwitchedOut)
                {
                    retval += ("<li>Payroll Inspector will dis-associate the '" + HtmlText(this.TaxCodeExisting.TheirTaxCodeDescriptionPlusParenID) + "' code from this employee");
                    // In the switch case, TaxCodeDesired is non-null and TaxCodeExisting is set,
                    // because ConflictType returns switch only after both checks pass. A blank
                    // Their ID means the GS code must be created first.
                    if (string.IsNullOrWhiteSpace(TaxCodeDesired.TheirTaxCodeID))
                    {
                        retval += ", add a new " + HtmlText(this.JurisdictionType) + " tax code to Dynamics called '" + HtmlText(this.TaxCodeDesired.GSTaxCodeID) + "'";
                    }
                    retval += " and associate the correct '" + HtmlText(taxCodeAlreadyHaveID) + "' tax code with the employee if you elect to update this item</li>";
                }
                else if (this.ConflictType == GeoTaxCodeConflictType.WeBeCool)
                {
                    retval += "This employee has the proper code, no changes are recommended.";
                }
                retval += "</ul>";
                // The Uncertain case runs after the normal text is built.
                if (ConflictType == GeoTaxCodeConflictType.Uncertain)
                {
                    // This discards the bold summary, employee line and list wrapper built above,
                    // leaving only list items.
                    retval = ""; // The geocode explanation should be the only text inside of this li block
                    if (!string.IsNullOrEmpty(GeoExplanation))
                    {
                        retval  = ("<li>" + GeoExplanation.Replace("The Syvetix tax code", "</li><li>The Syvetix tax code") + "</li>");
                    }

                    // The "chosen by you" text appears only when IsCertain is set and the existing
                    // GS ID equals the desired one.
                    if (IsCertain && this.TaxCodeExisting != null && this.TaxCodeExisting.GSTaxCodeID == this.TaxCodeDesired.GSTaxCodeID)
                    {
                        retval += (string.Format("<li>The tax code the employee needs is uncertain. "
                            + "The possible correct options are provided."
                            + " {0} was chosen by you to be the correct tax code.</li>", HtmlText(TaxCodeExisting.ToString())));
                    }
                    else
                    {
                        retval += ("<li>The tax code the employee needs is uncertain. "
                            + "The possible correct options are provided.</li>");

                    }
                    retval = retval.Replace(PleaseSelectOneBelowText, ""); // Because this isn't interactive at the moment(after removing the radio button) we need to not say "Please select one below"
                }

                
                
                return retval;
            }
        }

        /// <summary>
        /// Encodes characters such as &lt;, &gt; and &amp; so that names and descriptions show as
        /// text instead of markup.
        /// </summary>
        private static string HtmlText(string text)
        {
            return WebUtility.HtmlEncode(text);
        }

        /// <summary>
        /// Multi-line text joined with CRLF. A missing code shows as empty after "Existing:" or
        /// "Desired:". MarkRepairCompleted logs this text.
        /// </summary>
        public override string ToString()
        {
            return "EEID: " + EmployeeID + "\r\n" + ShortDescription + ";\r\nExisting: " + (TaxCodeExisting == null ? "" : TaxCodeExisting.ToString()) +
                ";\r\nDesired: " + (TaxCodeDesired == null ? "" : TaxCodeDesired.ToString())
                ;
        }

        /// <summary>
        /// A non-blank GeocodeErrorInformation on this record makes ConflictType Errored, unless
        /// the codes already match.
        /// </summary>
        public GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord WorkRecord { get; set; }
        
        /// <summary>
        /// The source of EmployeeID and EmployeeName; when it is null, both are null.
        /// </summary>
        public global::IDpiDataSource.EmployeeMemorizedFacts EmployeeFacts { get; set; }
        public StateW4Information StateW4InformationToCollectAndSave;
    }
}
