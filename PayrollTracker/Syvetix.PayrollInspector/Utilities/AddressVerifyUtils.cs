/*
 * Runs batch address verification for employee records through a SOAP geocode service and reduces
 * each coded reply to one ValidationResults value. A batch is created and returns an ID. Work
 * records carrying that ID in their first column are written as tab-delimited ASCII lines,
 * compressed and uploaded, and processing starts with the ID the upload returns. Status is polled
 * by batch ID, and results arrive as a compressed tab-delimited file that is parsed and classified
 * from its status, code and changed columns. PostProcessResult then reconciles each result with
 * its original record around ZIP+4. Most failures are logged and reported through an out error
 * string.
 */
using GSClientSecurityCommon.GeocodeSecureService;
using Polly;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ZipUtils;

namespace Syvetix.PayrollInspector.Utilities
{
    public class AddressVerifyUtils
    {
        /// <summary>
        /// The service key is read from Utils on every access and passed as the first argument of
        /// each service call.
        /// </summary>
        private string WebKey
        {
            get
            {
                return Utils.GeocoderKey;
            }
        }
        /// <summary>
        /// Reads Utils.GeoWs on every access and casts it, so an object of another type there makes
        /// each use throw InvalidCastException.
        /// </summary>
        private GeocodeServiceSoapClient Client
        {
            get
            {
                return (GeocodeServiceSoapClient)Utils.GeoWs;
            }
        }
        /// <summary>
        /// Creates a batch on the service with the given options and returns its ID. On any
        /// exception it logs, sets error to a fixed message and returns 0, so callers must check
        /// error or a zero ID before using the result. The literal false is sent in the position
        /// after priorityLevel whatever the arguments are.
        /// </summary>
        public int InsertAddressVerificationBatch(int parentCompanyID, string childCompanyID, string sourceOfData,
           int priorityLevel, bool moveUpdate, bool upperCase,
            bool addressAbbreviation, bool cityAbbreviation, bool stateAbbreviation,
            bool uspsPreferredCityName, out string error)
        {
            int Id = 0;
            error = null;
            try
            {
                Id = Client.InsertNewAddressVerificationBatch(WebKey, parentCompanyID, childCompanyID, sourceOfData,
                    priorityLevel,
                    false,
                    moveUpdate,
                    upperCase,
                    addressAbbreviation,
                    cityAbbreviation,
                    stateAbbreviation,
                    uspsPreferredCityName);
            }
            catch (Exception ex)
            {
                error = "Error when trying to insert a new Address Verification batch.";
                TheirCompanyLogger.For().LogFullEvent(null, "AddressVerification.InsertNewAddressVerificationBatch", null, null,
                                              EventInitiators.User, "Failed to insert a new address verification batch. ",
                                              "There was an error while performing the call to the GeocodeWebservice when trying to insert a new addresss verification batch.",
                                              EventReportVisibility.AdvancedOnly, null, ex);
            }
            return Id;
        }
        /// <summary>
        /// Serializes the records as one tab-delimited line each, in the column order batch ID,
        /// employee ID, first, last and middle name, three address lines, city, state and ZIP. It
        /// then hands the compressed bytes to InsertAddressVerificationWorkRecord, which uploads
        /// them and starts processing. An empty list still uploads an empty file.
        /// </summary>
        public void InsertAndProcessAddressVerificationWorkRecords(List<AddressVerificationWorkRecord> workRecords, out string error)
        {
            StringBuilder sb = new StringBuilder();
            error = null;
            char delim = '\t';
            try
            {

                // Every string field is trimmed, so a null field throws NullReferenceException.
                // The catch below turns that into the error message and an early return, with
                // nothing uploaded.
                foreach (var rec in workRecords)
                {
                    sb.Append(rec.AddressVerificationBatchID.ToString() + delim);
                    sb.Append(rec.EmployeeID.Trim() + delim);
                    sb.Append(rec.FirstName.Trim() + delim);
                    sb.Append(rec.LastName.Trim() + delim);
                    sb.Append(rec.MiddleName.Trim() + delim);
                    sb.Append(rec.Address1.Trim() + delim);
                    sb.Append(rec.Address2.Trim() + delim);
                    sb.Append(rec.Address3.Trim() + delim);
                    sb.Append(rec.City.Trim() + delim);
                    sb.Append(rec.State.Trim() + delim);
                    // ZIP is the last column and has no trailing tab; AppendLine ends the row with
                    // Environment.NewLine.
                    sb.Append(rec.Zip.Trim());
                    sb.AppendLine();
                }

            }
            catch (Exception ex)
            {
                error = "Error when creating the .CSV file to send to the webservice.";
                TheirCompanyLogger.For().LogFullEvent(null, "AddressVerification.CreatCsvFileForWebService", null, null,
                                              EventInitiators.User, "Error creating .CSV file.",
                                              "There was an error while creatign the .csv file to send to the webservice when reading from AddressVerificationWorkRecord object.",
                                              EventReportVisibility.AdvancedOnly, null, ex);
                return;
            }
            try
            {
                // Encoding.ASCII turns any non-ASCII character, such as an accented letter in a
                // name, into '?' before compression. The error set by
                // InsertAddressVerificationWorkRecord is passed straight back to this method's
                // caller.
                InsertAddressVerificationWorkRecord(ZipUtils.ZipUtility.ZipFile(Encoding.ASCII.GetBytes(sb.ToString()), "delimitedFile"), out error);
            }
            catch (Exception ex)
            {
                error = "Error when creating the .CSV file to send to the webservice.";
                TheirCompanyLogger.For().LogFullEvent(null, "AddressVerification.CreatCsvFileForWebService", null, null,
                                              EventInitiators.User, "Error creating .CSV file.",
                                              "There was an error while creatign the .csv file to send to the webservice when reading from AddressVerificationWorkRecord object.",
                                              EventReportVisibility.AdvancedOnly, null, ex);
                return;
            }
        }
        /// <summary>
        /// Asks the service to begin processing the batch; failures are logged and reported only
        /// through error.
        /// </summary>
        public void StartAddressVerificationBatchProcessing(int batchID, out string error)
        {
            error = null;
            try
            {
                Client.StartAddressVerificationBatchProcessing(WebKey, batchID);
            }
            catch (Exception ex)
            {
                error = "Failed to set a previosly inserted batch to 'Pending' status for processing.";
                TheirCompanyLogger.For().LogFullEvent(null, "AddressVerification.StartAddressVerificationBatchProcessing", null, null,
                                             EventInitiators.User, "Failed to set a previosly inserted batch to 'Pending' status for processing.",
                                             "There was an error while performing the call to the GeocodeWebservice when trying to update the status of a previously inserted batch to 'Pending'.",
                                             EventReportVisibility.AdvancedOnly, null, ex);
            }
        }
        /// <summary>
        /// Downloads the compressed result file for the batch, unzips it and parses it. Unlike the
        /// other public methods it has no try block, so service, unzip or parse exceptions reach
        /// the caller, including bool.Parse failing on a bad Changed column.
        /// </summary>
        public List<AddressVerificationWorkRecordResult> GetAddressVerificationBatchResults(int batchID)
        {
            var rawData = Syvetix.Utils.ZipUtils.UnzipFile(Client.GetAddressVerificationBatchResults(WebKey, batchID));
            return ConvertToAddressResultList(rawData);
        }
        /// <summary>
        /// Unlike the other methods, the error message here ends with the exception's own message
        /// on a new line.
        /// </summary>
        public void CancelAddressVerificationBatch(int batchID, out string error)
        {
            error = null;
            try
            {
                Client.CancelAddressVerificationBatchFromProcessing(WebKey, batchID);
            }
            catch (Exception ex)
            {
                error = "Failed to cancel a previously inserted batch.\n" + ex.Message;
                TheirCompanyLogger.For().LogFullEvent(null, "AddressVerification.CancelAddressVerificationBatchFromProcessing", null, null,
                                               EventInitiators.User, "Failed to cancel a previously inserted batch.",
                                               "There was an error while performing the call to the GeocodeWebservice when trying to update the status of a previously inserted batch to 'Cancelled'.",
                                               EventReportVisibility.AdvancedOnly, null, ex);
            }
        }

        /// <summary>
        /// Returns the Status field of the service's reply, or null both when the reply is null and
        /// when the call fails; only the second case sets error.
        /// </summary>
        public string GetAddressVerificationBatchStatus(int batchID, out string error)
        {
            string status = null;
            error = null;
            try
            {
                var res = Client.GetAddressVerificationBatchStatus(WebKey, batchID);
                if(res != null)
                {
                    status = res.Status;
                }
                
            }
            catch (Exception ex)
            {
                error = "Failed to retrieve batch status.";
                TheirCompanyLogger.For().LogFullEvent(null, "AddressVerification.GetAddressVerificationBatchStatus", null, null,
                                                EventInitiators.User, "Failed to retrieve batch status.",
                                                "There was an error while performing the call to the GeocodeWebservice when trying to retrieve the status of a previously inserted batch.",
                                                EventReportVisibility.AdvancedOnly, null, ex);
            }
            return status;
        }
        /// <summary>
        /// Uploads the zipped work records, then starts processing with the ID the upload returns
        /// rather than any ID from the records. If the upload throws, processing is not started and
        /// error is set. Otherwise error ends up holding whatever
        /// StartAddressVerificationBatchProcessing sets, which is null on success.
        /// </summary>
        private void InsertAddressVerificationWorkRecord(byte[] csvFileZipped, out string error)
        {
            error = null;
            int thisAvbID = 0;
            try
            {
                thisAvbID = Client.InsertAddressVerificationWorkRecord(WebKey, csvFileZipped);
            }
            catch (Exception ex)
            {
                error = "Failed to insert work records for this batch.";
                TheirCompanyLogger.For().LogFullEvent(null, "AddressVerification.InsertAddressVerificationBatchProcessing", null, null,
                                             EventInitiators.User, "Failed to set a previosly inserted batch to 'Pending' status for processing.",
                                             "There was an error while performing the call to the GeocodeWebservice when trying to update the status of a previously inserted batch to 'Pending'.",
                                             EventReportVisibility.AdvancedOnly, null, ex);
                return;
            }
            StartAddressVerificationBatchProcessing(thisAvbID, out error);
        }
        /// <summary>
        /// Parses the unzipped result file as text lines split on tabs. Only lines with at least 13
        /// fields are kept, so a header or short line is skipped silently. Fields are assigned by
        /// position: column 12 is parsed as a Boolean for Changed, and columns 1 and 11 are the
        /// status and the comma-separated code list that drive classification.
        /// </summary>
        private List<AddressVerificationWorkRecordResult> ConvertToAddressResultList(byte[] delimitedFile)
        {
            List<AddressVerificationWorkRecordResult> res = new List<AddressVerificationWorkRecordResult>();
            string line = null;
            // Matches every non-digit and is used to count ZIP digits. For example "12345-6789"
            // leaves 9 digits, more than 5, so hasZipExtension is true, while "12345" leaves 5 and
            // gives false.
            var rx = new Regex("[^\\d]");
            using (var fStream = new MemoryStream(delimitedFile))
            {

                // StreamReader is created without an encoding, so it detects a byte-order mark and
                // otherwise reads the bytes as UTF-8.
                using (var f = new StreamReader(fStream))
                {

                    while ((line = f.ReadLine()) != null)
                    {
                        var data = line.Split(new[] { '\t' });
                        if (data.Count() > 12)
                        {
                            // bool.Parse accepts only True or False, ignoring case and surrounding
                            // whitespace. Any other value in column 12 throws and aborts the whole
                            // parse, discarding lines already read.
                            AddressVerificationWorkRecordResult rec = new AddressVerificationWorkRecordResult()
                            {
                                EmployeeID = data[0],
                                Status = data[1],
                                Address1 = data[2],
                                Address2 = data[3],
                                Address3 = data[4],
                                City = data[5],
                                State = data[6],
                                Zip = data[7],
                                Latitude = data[8],
                                Longitude = data[9],
                                CountyCode = data[10],
                                Changed = bool.Parse(data[12]),
                                ValidationResult = GetCorrectStatusEnumeration(data[1], data[11], bool.Parse(data[12]), (rx.Replace(data[7].Trim(), "").Count() > 5))
                            };
                            res.Add(rec);
                        }
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Turns one result's status, code list and changed flag into a single ValidationResults
        /// value. Rows with status "V" are read as warnings. Other rows are read as errors first;
        /// when no error code matched, they fall back to warnings if the address was changed and
        /// become InvalidAddress if not. The combined flags are then reduced to one value before
        /// the final overrides.
        /// </summary>
        private ValidationResults GetCorrectStatusEnumeration(string status, string code, bool changed, bool hasZipExtension = true)
        {
            ValidationResults res = ValidationResults.None;
            if (status == "V")// valid
            {
                GetWarnings(code, out res, hasZipExtension);
            }
            else // Error
            {
                GetErrors(code, out res);
                if (res == ValidationResults.None) // found nothing with errors we have to go there otherwise there is a chance it won't work.
                {
                    if (changed)
                    {
                        GetWarnings(code, out res, hasZipExtension);
                    }
                    else
                    {
                        res = ValidationResults.InvalidAddress;
                    }
                }
            }
            // Set highest priority status.
            res = GetHighestPriority(res);
            // out of all THAT... if status is valid and the changed flag is false, we don't need to make any corrections.
            if (status.Any(c => GetCorrectionCodes().Contains(c)) && !changed && res != ValidationResults.InvalidAddress)
            {
                // Status is checked character by character against L through X, which includes V,
                // so an unchanged valid row becomes AddressIsCorrect unless it was InvalidAddress.
                // Example: status "V", codes "A,T", changed false and a 9-digit ZIP give
                // AddressIsCorrect|ZipExtentionSuggestion. That is reduced to
                // ZipExtentionSuggestion and then overridden here to AddressIsCorrect.
                res = ValidationResults.AddressIsCorrect;
            }
            else if (status == "V" && changed && res == ValidationResults.AddressIsCorrect)
            {
                // A valid row that was changed but whose codes only mark it correct is raised to
                // MinorAddressSuggestion, so the change is reported as a suggestion.
                res = ValidationResults.MinorAddressSuggestion;
            }

            return res;
        }
        /// <summary>
        /// Yields the 13 characters 'L' through 'X' inclusive ('X' - 'L' + 1 = 13). The sequence is
        /// rebuilt on each call, including once per status character in the check above.
        /// </summary>
        private static IEnumerable<char> GetCorrectionCodes()
        {
            foreach (int c in Enumerable.Range('L', 'X' - 'L' + 1))
                yield return (char)c;
        }
        /// <summary>
        /// Collapses a combination of flags into one value, tested in the order MoveUpdateFound,
        /// MajorAddressSuggestion, MinorAddressSuggestion, UncertainAddressSuggestion,
        /// UnableToInspect, InternalErrorWhileValidating, ForeignAddress, InvalidAddress,
        /// ZipExtentionSuggestion, AddressIsCorrect. Alias is not in the list, so it is never
        /// returned, and an input holding none of the tested flags becomes None. Example:
        /// AddressIsCorrect|MajorAddressSuggestion|UnableToInspect returns MajorAddressSuggestion.
        /// </summary>
        private ValidationResults GetHighestPriority(ValidationResults flags)
        {
            if (flags.HasFlag(ValidationResults.MoveUpdateFound))
            {
                flags = ValidationResults.MoveUpdateFound;
            }
            else if (flags.HasFlag(ValidationResults.MajorAddressSuggestion))
            {
                flags = ValidationResults.MajorAddressSuggestion;
            }
            else if (flags.HasFlag(ValidationResults.MinorAddressSuggestion))
            {
                flags = ValidationResults.MinorAddressSuggestion;
            }
            else if (flags.HasFlag(ValidationResults.UncertainAddressSuggestion))
            {
                flags = ValidationResults.UncertainAddressSuggestion;
            }
            else if (flags.HasFlag(ValidationResults.UnableToInspect))
            {
                flags = ValidationResults.UnableToInspect;
            }
            else if (flags.HasFlag(ValidationResults.InternalErrorWhileValidating))
            {
                flags = ValidationResults.InternalErrorWhileValidating;
            }
            else if (flags.HasFlag(ValidationResults.ForeignAddress))
            {
                flags = ValidationResults.ForeignAddress;
            }
            else if (flags.HasFlag(ValidationResults.InvalidAddress))
            {
                flags = ValidationResults.InvalidAddress;
            }
            else if (flags.HasFlag(ValidationResults.ZipExtentionSuggestion))
            {
                flags = ValidationResults.ZipExtentionSuggestion;
            }
            else if (flags.HasFlag(ValidationResults.AddressIsCorrect))
            {
                flags = ValidationResults.AddressIsCorrect;
            }
            else
            {
                flags = ValidationResults.None;
            }
            return flags;

        }
        /// <summary>
        /// Maps comma-separated numeric error codes to a result by exact string match without
        /// trimming, so " 1" matches nothing. Each matching code overwrites the result rather than
        /// combining, so the last match wins: "1,12" gives UncertainAddressSuggestion and "12,1"
        /// gives InvalidAddress. Code 3 counts as invalid only when the list also holds B or C as a
        /// whole entry.
        /// </summary>
        private void GetErrors(string code, out ValidationResults result)
        {
            result = ValidationResults.None;
            var splitCode = code.Split(new[] { ',' });
            foreach (var c in splitCode)
            {
                if (c == "1" || c == "2" || (c == "3" && splitCode.Any(s => s == "B" || s == "C"))
                    || c == "4" || c == "5" || c == "6" || c == "7" || c == "8" || c == "9")
                {
                    result = ValidationResults.InvalidAddress;

                }
                else if (c == "10" || c == "11" || c == "12" || c == "13" || c == "14" || c == "15")
                {
                    result = ValidationResults.UncertainAddressSuggestion;
                }
            }
        }
        /// <summary>
        /// Builds a flag combination from comma-separated codes using substring Contains, so one
        /// entry can set several flags. For example "10" contains both "1" and "0" and gives
        /// AddressIsCorrect|MajorAddressSuggestion, "U" gives
        /// MajorAddressSuggestion|UnableToInspect, and "E" and "F" also set AddressIsCorrect. T
        /// sets the ZIP extension flag only when hasZipExtention is true, which the parser derives
        /// from the returned ZIP's digit count.
        /// </summary>
        private void GetWarnings(string code, out ValidationResults result, bool hasZipExtention = true)
        {
            result = ValidationResults.None;
            var splitCode = code.Split(new[] { ',' });
            foreach (var c in splitCode)
            {
                // An entry equal to A1 after trimming contributes nothing; other entries are
                // tested untrimmed.
                if (!c.Trim().Equals("A1"))
                {
                    if (c.Contains("A")
                        || c.Contains("B")
                        || c.Contains("C")
                        || c.Contains("D")
                        || c.Contains("E")
                        || c.Contains("F")
                        || c.Contains("G")
                        || c.Contains("H")
                        || c.Contains("I")
                        || c.Contains("J")
                        || c.Contains("K")
                        || c.Contains("1"))
                    {
                        result |= ValidationResults.AddressIsCorrect;
                    }
                    if (c.Contains("F"))
                    {
                        result |= ValidationResults.Alias;
                    }
                    if (c.Contains("L")
                        || c.Contains("P")
                        || c.Contains("Q")
                        || c.Contains("R")
                        || c.Contains("U")
                        || c.Contains("0"))
                    {
                        result |= ValidationResults.MajorAddressSuggestion;
                    }
                    if (c.Contains("N")
                        || c.Contains("M")
                        || c.Contains("O")
                        || c.Contains("S")
                        || c.Contains("V")
                        || c.Contains("W")
                        || c.Contains("X")
                        || c.Contains("Y")
                        || c.Contains("Z")
                        || (c == "3" && splitCode.Any(s => s == "B" || s == "C"))
                        || c.Contains("5"))
                    {
                        result |= ValidationResults.MinorAddressSuggestion;
                    }
                    if (c.Contains("T") && (hasZipExtention))
                    {
                        result |= ValidationResults.ZipExtentionSuggestion;
                    }
                    if (c.Contains("6")
                        || c.Contains("7"))
                    {
                        result |= ValidationResults.MoveUpdateFound;
                    }
                    if (c.Contains("4"))
                    {
                        result |= ValidationResults.UncertainAddressSuggestion;
                    }
                    if (c.Contains("E"))
                    {
                        result |= ValidationResults.InternalErrorWhileValidating;
                    }
                    if (c.Contains("U"))
                    {
                        result |= ValidationResults.UnableToInspect;
                    }
                }

            }
        }
        /// <summary>
        /// Adjusts a classified result against the original record. When ZIP+4 is not wanted and
        /// the original ZIP has at most 5 digits, the returned ZIP is cut to its first 5 digits. In
        /// that case a result whose only difference is the ZIP extension becomes AddressIsCorrect
        /// with PlusFourOnly set. Otherwise a lone ZIP extension suggestion becomes
        /// MinorAddressSuggestion, and an AddressIsCorrect result whose address, city or state text
        /// differs from the original becomes MinorAddressSuggestion.
        /// </summary>
        public AddressVerificationWorkRecordResult PostProcessResult(bool addZipPlus4, AddressVerificationWorkRecord rec, AddressVerificationWorkRecordResult res)
        {
            // Digits are counted after trimming, so "12345-6789" has 9 and takes the else branches
            // even when addZipPlus4 is false.
            if (!addZipPlus4 && rec.Zip.Trim().Where(char.IsDigit).Count() <= 5)
            {
                // the first 5 digits
                res.Zip = new string(res.Zip.Trim().Where(char.IsDigit).Take(5).ToArray());
                if (res.ValidationResult == ValidationResults.ZipExtentionSuggestion) // Only a suggestion to add the ZIP Extention is the warning flag. 
                {
                    res.ValidationResult = ValidationResults.AddressIsCorrect; // Everything is valid besides that. User does not want that change because it is incorrect, so we can just say it was fine.
                    res.PlusFourOnly = true;
                }
                // if the only change is the zip plus 4 and they choose not to use it we need to return the status as IsCorrect so no update is processed
                if (((res.ValidationResult == ValidationResults.UncertainAddressSuggestion) || // <- Uncertain
                    (res.Changed && // or changes were made somewhere in the address
                    ((res.ValidationResult == ValidationResults.MinorAddressSuggestion) || // <- Minor, or major
                    (res.ValidationResult.HasFlag(ValidationResults.MajorAddressSuggestion) && res.Changed)))) && // <- with Major
                    // WARNING: MATCHING 'rec' against 'res'
                    // If any changes were made aside from the ZIP code addition, keep them flagged as incorrect
                    // Else, make them 'valid' since the only difference is the ZIP+4 which the user has chosen not to add
                    (res.Address1.Trim().ToLower() == rec.Address1.Trim().ToLower() &&
                     res.Address2.Trim().ToLower() == rec.Address2.Trim().ToLower() &&
                     res.Address3.Trim().ToLower() == rec.Address3.Trim().ToLower() &&
                     res.City.Trim().ToLower() == rec.City.Trim().ToLower() &&
                     res.State.Trim().ToLower() == rec.State.Trim().ToLower() &&
                     res.Zip == rec.Zip))
                {
                    // Address fields are compared trimmed and case-insensitively, but the ZIP is
                    // compared exactly against the untrimmed original, so an original ZIP with
                    // surrounding spaces does not match the 5-digit value just built. Uncertain
                    // results qualify without Changed. Example: original "12345", returned
                    // "12345-6789" cut to "12345", Minor with Changed true and all other fields
                    // equal gives AddressIsCorrect with PlusFourOnly.
                    res.ValidationResult = ValidationResults.AddressIsCorrect;
                    res.PlusFourOnly = true;
                }
            }
            else if (res.ValidationResult == ValidationResults.ZipExtentionSuggestion)
            {
                // When ZIP+4 is wanted, or the original ZIP already has more than 5 digits, a ZIP
                // extension suggestion is reported as a minor change rather than dropped.
                res.ValidationResult = ValidationResults.MinorAddressSuggestion;
            }
            else if (res.ValidationResult == ValidationResults.AddressIsCorrect)
            {
                // if it still said our address was correct that means we had a move update or military which is a little more complex for us.
                if (res.Address1.Trim() != rec.Address1.Trim() ||
                    res.Address2.Trim() != rec.Address2.Trim() ||
                    res.Address3.Trim() != rec.Address3.Trim() ||
                    res.City.Trim() != rec.City.Trim() ||
                    res.State.Trim() != rec.State.Trim())
                {
                    // This comparison is trimmed but case-sensitive and leaves out the ZIP, so a
                    // difference only in letter case is enough to move the result to
                    // MinorAddressSuggestion.
                    res.ValidationResult = ValidationResults.MinorAddressSuggestion;
                }
            }
            return res;
        }
    }

}
