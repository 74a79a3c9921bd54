/*
 * Checks one local tax code against a reference code, reports each difference, and carries out the
 * fix the user picks. The constructor pairs the two codes and picks a default resolution. Compare
 * reads both codes field by field and bracket by bracket, then fills Differences and
 * TaxesArePerfectMatch. WebDifferences turns that text into HTML, and HandleResolution writes to
 * the database, records a checksum and logs the outcome. Compare has to run before the text means
 * anything; until then Differences holds "Not Yet Compared" and TaxesArePerfectMatch is false.
 */
using System;
using Syvetix.GSUtils;
using System.Data.SqlClient;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Pairs a local code with its reference code, records the differences, and applies the chosen
    /// resolution.
    /// </summary>
    public class LocalTaxMapping
    {

        //For updating and reminding and such like later
        public bool IsResolvedInSomeWay;
        /// <summary>
        /// GPLocalTax is the code being checked and GSLocalTax the code it is checked against.
        /// Compare and HandleResolution's Update branch read both, and UpdateDB writes GSLocalTax's
        /// values under GPLocalTax's ID.
        /// </summary>
        public LocalTaxCodeObject GPLocalTax;
        public LocalTaxCodeObject GSLocalTax;

        /// <summary>
        /// Each alias has the same numeric value as its partner, so setting IgnoreForever acts
        /// exactly like Ignore in the switch and in every comparison in this class.
        /// </summary>
        public enum ResolutionMethod { None, Ignore, Update, Remind, IgnoreForever = Ignore, UpdateBoth = Update, RemindLater = Remind };
        /// <summary>
        /// Public and settable, so a caller can override the default the constructor picked before
        /// calling HandleResolution.
        /// </summary>
        public ResolutionMethod resolutionMethod;

        /// <summary>
        /// Stays false until Compare has run, so a mapping that was never compared does not read as
        /// a match.
        /// </summary>
        public bool TaxesArePerfectMatch;
        public string Differences;

        /// <summary>
        /// Raised by HandleResolution after the Update, Ignore and Remind branches have set
        /// IsResolvedInSomeWay. The no-resolution branch and the error path do not raise it.
        /// </summary>
        public event EventHandler DetailsChanged;

        protected virtual void OnDetailsChanged(EventArgs e)
        {
            // Copying the delegate to a local first means a handler that unsubscribes between the
            // null check and the call cannot cause a null invocation.
            EventHandler handler = DetailsChanged;
            if (handler != null)
                handler(this, e);
        }

        public string FriendlyResolutionString
        {
            get {
                // None falls to the default case, and so does any value outside the three named
                // ones.
                switch (resolutionMethod)
                {
                    case ResolutionMethod.Ignore:
                        return "Mapping will be Ignored";

                    case ResolutionMethod.Remind:
                        return "Will Remind Later";

                    case ResolutionMethod.Update:
                        return "Will be Updated";

                    default:
                        return "No Automatic Resolution";
                }
            }
        }

        /// <summary>
        /// A mapping that lacks either side cannot be updated, so it starts with no resolution; a
        /// full pair defaults to Update.
        /// </summary>
        public LocalTaxMapping(LocalTaxCodeObject GPCode, LocalTaxCodeObject GSCode)
        {
            GPLocalTax = GPCode;
            GSLocalTax = GSCode;
            // This placeholder is what WebDifferences and ToString show if Compare has not run
            // yet.
            Differences = "Not Yet Compared";
            if (GPCode == null || GSCode == null)
            {
                // With None, HandleResolution only logs that the code will not be addressed and
                // leaves IsResolvedInSomeWay false.
                resolutionMethod = ResolutionMethod.None;
                    
            }
            else
                resolutionMethod = LocalTaxMapping.ResolutionMethod.Update;


        }


        /// <summary>
        /// Turns the plain text differences into HTML: a blank line becomes a break, each CRLF item
        /// becomes a list item, and tab and LF separated bracket text becomes table cells.
        /// </summary>
        public string WebDifferences
        {
            get
            {
                string webStyleDifferences = string.Empty;
                // GPLocalTax is read without a check, so it must be non-null. GSLocalTax is
                // checked first and only adds the identification line when present.
                webStyleDifferences = "<b>" + GPLocalTax.LocalTaxCodeID + " ("+GPLocalTax.Description+") Updates:</b>";
                if (GSLocalTax != null)
                {
                    webStyleDifferences += "<br>You have identified this local tax code as the following Syvetix tax code: " + GSLocalTax.ReadableLocalTaxName + "<br><br>";
                }

                // The text from Compare starts each item with CRLF. The replacements below act on
                // these separators as well as on the header built above.
                webStyleDifferences += this.Differences;

                // Runs before the single-CRLF replacement, so the blank line before the tax table
                // listing becomes one double break and not two list breaks.
                webStyleDifferences = webStyleDifferences.Replace("\r\n\r\n", "<br><br>");
                // The order of replacements matters: CRLF pairs have to be handled before bare LF,
                // or the table markup would also be inserted into list breaks.
                webStyleDifferences = webStyleDifferences.Replace("\r\n", "</li><br><li>").Replace("\n", "</tr><tr><td>").Replace("tax table should be:", "tax table should be:<br><table border=1;cellpadding=16 >").Replace("\t", "</td><td>");
                // Closes the table that the "tax table should be:" replacement opens.
                webStyleDifferences += "</table>";

                return webStyleDifferences;

            }


        }

        public override string ToString()
        {
            // Throws when either code is null, so it is only usable on a mapping with both sides.
            return string.Format("Comparing GP {0} to GS {1}: {2}", GPLocalTax.LocalTaxCodeID, GSLocalTax.LocalTaxCodeID, TaxesArePerfectMatch ? "Perfect Match" : "Differences Found: " + Differences);
        }

        /// <summary>
        /// Builds one CRLF-prefixed line for each field that differs; an empty result marks a
        /// perfect match. Both codes must be non-null.
        /// </summary>
        public void Compare()
        {
            // Built up locally and assigned to Differences only at the end, so the field never
            // holds a half-built result.
            string differences = "";

            // The calculation steps are compared directly, and both values are passed through
            // Conversions.EnumToString only to build the message.
            if (GPLocalTax.FirstCalculationStep != GSLocalTax.FirstCalculationStep)
                differences += "\r\nYour local code has '" + Conversions.EnumToString(GPLocalTax.FirstCalculationStep) + "' for its first calculation step, but it should be " + Conversions.EnumToString(GSLocalTax.FirstCalculationStep);

            if (GPLocalTax.SecondCalculationStep != GSLocalTax.SecondCalculationStep)
                differences += "\r\nYour local code has '" + Conversions.EnumToString(GPLocalTax.SecondCalculationStep) + "' for its second calculation step, but it should be " + Conversions.EnumToString(GSLocalTax.SecondCalculationStep);

            if (GPLocalTax.ThirdCalculationStep != GSLocalTax.ThirdCalculationStep)
                differences += "\r\nYour local code has '" + Conversions.EnumToString(GPLocalTax.ThirdCalculationStep) + "' for its third calculation step, but it should be " + Conversions.EnumToString(GSLocalTax.ThirdCalculationStep);

            if (GPLocalTax.FourthCalculationStep != GSLocalTax.FourthCalculationStep)
                differences += "\r\nYour local code has '" + Conversions.EnumToString(GPLocalTax.FourthCalculationStep) + "' for its fourth calculation step, but it should be " + Conversions.EnumToString(GSLocalTax.FourthCalculationStep);

            if (GPLocalTax.FifthCalculationStep != GSLocalTax.FifthCalculationStep)
                differences += "\r\nYour local code has '" + Conversions.EnumToString(GPLocalTax.FifthCalculationStep) + "' for its fifth calculation step, but it should be " + Conversions.EnumToString(GSLocalTax.FifthCalculationStep);

            // "c" formats the value as currency in the current culture, so the message's symbol
            // and separators follow the machine's locale.
            if (GPLocalTax.ExemptionAmount != GSLocalTax.ExemptionAmount)
                differences += "\r\nYour local code has " + GPLocalTax.ExemptionAmount.ToString("c") + " per year for its exemption amount, but it should be " + GSLocalTax.ExemptionAmount.ToString("c") + " per year.";

            if (GPLocalTax.MinimumTaxableWages != GSLocalTax.MinimumTaxableWages)
                differences += "\r\nYour local code has " + GPLocalTax.MinimumTaxableWages.ToString("c") + " for its Minimum Taxable Wages, but it should be " + GSLocalTax.MinimumTaxableWages.ToString("c");

            if (GPLocalTax.YTDTaxableWageLimit != GSLocalTax.YTDTaxableWageLimit)
                differences += "\r\nYour local code has " + GPLocalTax.YTDTaxableWageLimit.ToString("c") + " for its YTD Taxable Wage limit, but it should be " + GSLocalTax.YTDTaxableWageLimit.ToString("c");

            // Integer-scaled rates are divided by 100000 for display, so 150000 is shown as 1.5%.
            if (GPLocalTax.LocalTaxRate != GSLocalTax.LocalTaxRate)
                differences += "\r\nYour local code has " + (GPLocalTax.LocalTaxRate / 100000).ToString() + "% for its Tax Rate, but it should be " + (GSLocalTax.LocalTaxRate / 100000).ToString() + "%";

            // Like the other money fields, the Tax Amount is compared exactly, with no tolerance.
            if (GPLocalTax.LocalTaxAmount != GSLocalTax.LocalTaxAmount)
                differences += "\r\nYour local code has " + GPLocalTax.LocalTaxAmount.ToString("c") + " for the Tax Amount, but it should be " + GSLocalTax.LocalTaxAmount.ToString("c");

            if (GPLocalTax.MaximumPerYear != GSLocalTax.MaximumPerYear)
                differences += "\r\nYour local code has " + GPLocalTax.MaximumPerYear.ToString("c") + " for the Maximum Withholding, but it should be " + GSLocalTax.MaximumPerYear.ToString("c");

            if (GPLocalTax.StandardDeductionMethod != GSLocalTax.StandardDeductionMethod)
                differences += "\r\nYour local code has '" + Conversions.EnumToString(GPLocalTax.StandardDeductionMethod) + "' for its Standard Deduction Method, but it should be " + Conversions.EnumToString(GSLocalTax.StandardDeductionMethod);



            // The percent uses the same 100000 scale as the tax rate message above.
            if(GPLocalTax.StandardDeductionPercent != GSLocalTax.StandardDeductionPercent)
                differences += "\r\nYour local code has " + (GPLocalTax.StandardDeductionPercent  / 100000).ToString() + "% for its Standard Deduction Percent, but it should be " + (GSLocalTax.StandardDeductionPercent / 100000).ToString() + "%";
                                    
            if(GPLocalTax.StandardDeductionAmount != GSLocalTax.StandardDeductionAmount)
                differences += "\r\nYour local code has " + GPLocalTax.StandardDeductionAmount.ToString("c") + " for its Standard Deduction Amount, but it should be " + GSLocalTax.StandardDeductionAmount.ToString("c");
            
            if (GPLocalTax.StandardDeductionMaximum != GSLocalTax.StandardDeductionMaximum)
                differences += "\r\nYour local code has " + GPLocalTax.StandardDeductionMaximum.ToString("c") + " for its Standard Deduction Maximum, but it should be " + GSLocalTax.StandardDeductionMaximum.ToString("c");

            if (GPLocalTax.StandardDeductionMinimum != GSLocalTax.StandardDeductionMinimum)
                differences += "\r\nYour local code has " + GPLocalTax.StandardDeductionMinimum.ToString("c") + " for its Standard Deduction Minimum, but it should be " + GSLocalTax.StandardDeductionMinimum.ToString("c");

            // Unlike the calculation step messages, both type names here are quoted.
            if (GPLocalTax.TaxType != GSLocalTax.TaxType)
                differences += "\r\nYour local code is marked as '" + Conversions.EnumToString(GPLocalTax.TaxType) + "' for its type, but it should be '" + Conversions.EnumToString(GSLocalTax.TaxType) + "'";


            // Set only when the reference has a table and the local one is missing or has a
            // different number of rows. In that case the whole reference table is listed below.
            bool needToAddNewTable = false;

            // An extra table is only reported, since UpdateDB deletes the brackets when the
            // reference code has none.
            if (GPLocalTax.LocalTaxTable != null && GSLocalTax.LocalTaxTable == null)
            {
                // needToAddNewTable stays false here, so no reference table is appended.
                differences += "\r\nYour local code has a tax table associated with it but it should not.";

            }
            else if (GPLocalTax.LocalTaxTable != null || GSLocalTax.LocalTaxTable != null)
            {
                // Reaching this block means at least one table exists and it is not the local-only
                // case. So either only the reference has a table, or both do, and the next else-if
                // can safely read both Rows lists. When neither has a table, no table message is
                // added.
                if (GPLocalTax.LocalTaxTable == null && GSLocalTax.LocalTaxTable != null)
                {
                    differences += "\r\nYour local code does not have a tax table but it should.";
                    needToAddNewTable = true;
                }
                else if (GPLocalTax.LocalTaxTable.Rows.Count != GSLocalTax.LocalTaxTable.Rows.Count)
                {
                    // For example, 3 local rows against 5 reference rows gives "has 3 brackets but
                    // it should have 5 brackets." Rows are not compared one by one in this case.
                    differences += "\r\nThe tax table associated with your local code has " + GPLocalTax.LocalTaxTable.Rows.Count.ToString() + " brackets but it should have " + GSLocalTax.LocalTaxTable.Rows.Count.ToString() + " brackets.";
                    needToAddNewTable = true;
                }

                else
                {
                    // Sorting by sequence lines up the brackets that correspond; this reorders
                    // both lists in place.
                    GPLocalTax.LocalTaxTable.Rows.Sort();
                    GSLocalTax.LocalTaxTable.Rows.Sort();

                    // The earlier branch guarantees both lists have the same count, so index i is
                    // valid in both.
                    for (int i = 0; i < GPLocalTax.LocalTaxTable.Rows.Count; i++)
                    {
                        LocalTaxTableRow ltr_gp = GPLocalTax.LocalTaxTable.Rows[i];
                        LocalTaxTableRow ltr_gs = GSLocalTax.LocalTaxTable.Rows[i];

                        // Bracket numbers start from zero in these messages.
                        if(ltr_gp.TaxBracketUpperLimit != ltr_gs.TaxBracketUpperLimit)
                            differences += "\r\nThe Upper Limit on tax bracket #"+i.ToString()+" is "+ltr_gp.TaxBracketUpperLimit.ToString("c")+" and should be "+ltr_gs.TaxBracketUpperLimit.ToString("c");
                        // Each bracket field is checked on its own, so one bracket can add up to
                        // four lines.
                        if (ltr_gp.TaxBracketAmount != ltr_gs.TaxBracketAmount)
                            differences += "\r\nThe Tax Amount on tax bracket #"+i.ToString()+" is "+ltr_gp.TaxBracketAmount.ToString("c")+" and should be "+ltr_gs.TaxBracketAmount.ToString("c");
                        if (ltr_gp.TaxBracketRate != ltr_gs.TaxBracketRate)
                            differences += "\r\nThe Tax Rate on tax bracket #" + i.ToString() + " is " + (ltr_gp.TaxBracketRate / 100000).ToString() + "% and should be " + (ltr_gs.TaxBracketRate / 100000).ToString() + "%"; 
                        if (ltr_gp.TaxBracketExcessWages != ltr_gs.TaxBracketExcessWages)
                            differences += "\r\nThe On Excess Over amount on tax bracket #" + i.ToString() + " is " + ltr_gp.TaxBracketExcessWages.ToString("c") + " and should be " + ltr_gs.TaxBracketExcessWages.ToString("c");

                    }

                }
            }

            // The full reference table is listed only when the table is missing or its size
            // differs; LF and tab separators are what WebDifferences turns into table rows and
            // cells.
            if(needToAddNewTable)
            {
                // "\r\n\r\n" gives the blank line that WebDifferences turns into a double break.
                // "tax table should be:" is the exact text it looks for to open the HTML table, so
                // changing this wording breaks the table.
                differences += "\r\n\r\nThe tax table should be:";
                // Rows begin with LF and cells are split by tabs, which WebDifferences turns into
                // row and cell tags.
                differences += "\nUpper Limit\tTax Amount\tTaxRate\tOn Excess Over";

                // The reference table is non-null here, because both branches that set
                // needToAddNewTable had already found it present.
                foreach(LocalTaxTableRow ltr_gs in GSLocalTax.LocalTaxTable.Rows)
                {
                    differences += "\n"+ltr_gs.TaxBracketUpperLimit.ToString("c")+"\t"+ltr_gs.TaxBracketAmount.ToString("c")+"\t"+(ltr_gs.TaxBracketRate/100000).ToString()+"%\t"+ltr_gs.TaxBracketExcessWages.ToString("c");
                }

            }

            Differences = differences;

            // Differences always starts with a CRLF when anything differs, so an empty string
            // means every field matched.
            TaxesArePerfectMatch = (Differences == string.Empty);

        }

        /// <summary>
        /// Carries out the chosen resolution and logs the outcome; an exception is logged, not
        /// rethrown, so one failure does not stop the others.
        /// </summary>
        public void HandleResolution(SqlConnection scon, string loggingBatchID, string trackerID)
        {
            try
            {
                // The constructor only defaults to Update when both codes are present. If a caller
                // sets Update with no reference code, GSLocalTax is null, the call throws, and the
                // catch logs the error.
                if (resolutionMethod == ResolutionMethod.Update)
                {
                    // The reference values are written under the local code's ID, and the checksum
                    // is only recorded after the write succeeds.
                    GSLocalTax.UpdateDB(GPLocalTax.LocalTaxCodeID, scon);
                    // If this call throws after UpdateDB has written, the stored data has already
                    // changed. IsResolvedInSomeWay then stays false and no DetailsChanged event is
                    // raised.
                    Utils.UpdateGSDPIChecksum(scon, trackerID, GPLocalTax.LocalTaxCodeID, string.Empty, GPLocalTax.ChecksumOfThisData, Utils.ReasonsToUpdateChecksums.SucceededVerification);
                    // Set before the event is raised, so handlers see the mapping as resolved.
                    this.IsResolvedInSomeWay = true;
                    this.OnDetailsChanged(new EventArgs());
                    //Get our notes done
                    TheirCompanyLogger.For(null).LogFullEvent(GPLocalTax.LocalTaxCodeID, "Tracker.Resolve", trackerID, loggingBatchID, EventInitiators.User, "Tax Rate Updated", "GP Code: " + this.GPLocalTax.ToString() + "; GS Code: " + this.GSLocalTax.ToString(), EventReportVisibility.All, this.Differences, null);
                }
                else if (this.resolutionMethod == ResolutionMethod.Ignore)
                {
                    // Ignore records the checksum with reason Ignored and does not touch the tax
                    // code data, so it works even with no reference code.
                    Utils.UpdateGSDPIChecksum(scon, trackerID, GPLocalTax.LocalTaxCodeID, string.Empty, GPLocalTax.ChecksumOfThisData, Utils.ReasonsToUpdateChecksums.Ignored);
                    this.IsResolvedInSomeWay = true;
                    this.OnDetailsChanged(new EventArgs());
                    // The log line guards GSLocalTax with a null check, because Ignore can apply
                    // to a mapping that has no reference code.
                    TheirCompanyLogger.For(null).LogFullEvent(GPLocalTax.LocalTaxCodeID, "Tracker.Resolve", trackerID, loggingBatchID, EventInitiators.User, "Ignored Tax Rate", "GP Code: " + this.GPLocalTax.ToString() + "; GS Code: " + (GSLocalTax != null ? this.GSLocalTax.ToString() : "NO GS TAX Code"), EventReportVisibility.All, this.Differences, null);
                }
                else if (this.resolutionMethod == ResolutionMethod.Remind)
                {
                    // Remind changes no stored data and only marks the mapping handled.
                    this.IsResolvedInSomeWay = true;
                    // The event is raised just as in the other resolved branches, so listeners
                    // refresh even though nothing was written.
                    this.OnDetailsChanged(new EventArgs());
                    // Remind writes no checksum either, unlike Update and Ignore.
                    TheirCompanyLogger.For(null).LogFullEvent(GPLocalTax.LocalTaxCodeID, "Tracker.Resolve", trackerID, loggingBatchID, EventInitiators.User, "Reminding Later for Tax Rate", "GP Code: " + this.GPLocalTax.ToString() + "; GS Code: " + (GSLocalTax != null ? this.GSLocalTax.ToString() : "NO GS TAX Code"), EventReportVisibility.All, this.Differences, null);
                }
                else
                {
                    // Reached for None. Only a log entry is written: no checksum, no flag and no
                    // event.
                    TheirCompanyLogger.For(null).LogFullEvent(this.GPLocalTax.LocalTaxCodeID, "Tracker.Resolve", trackerID, loggingBatchID, EventInitiators.User, "Tax Rate will not be addressed. Likely a bad/missing GS mapping.", "GP Code: " + this.GPLocalTax.ToString() + "; GS Code: " + (GSLocalTax != null ? this.GSLocalTax.ToString() : "NO GS TAX Code"), EventReportVisibility.All, this.Differences, null);

                }
            }
            catch (Exception E)
            {
                // This message only calls GSLocalTax.ToString when a reference code is present.
                TheirCompanyLogger.For(null).LogFullEvent(this.GPLocalTax.LocalTaxCodeID, "Tracker.Resolve", trackerID, loggingBatchID, EventInitiators.User, "Error applyingc a resolution to an out of date tax rate", "GS Code: " + (GSLocalTax != null ? this.GSLocalTax.ToString() : "NO GS TAX Code"), EventReportVisibility.All, this.Differences, E);
            }



        }
    }
}
