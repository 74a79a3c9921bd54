/*
 * Builds the two report definitions for the tax-rate tracker as TrackerReport objects, each
 * carrying a title, a description, a raw SQL query and a 'Last Inspected' line formatted from the
 * caller's timestamp. The updates report reads the stored comparison rows in
 * GS_TrackerTaxRatesResults and joins them to the local tax table UPR41400, so current and
 * suggested values sit side by side. The locals report lists UPR41400 itself, with its mapping
 * status from gslmapping. Both queries turn numeric calculation-step and tax-type codes into text
 * inside the SQL, so the code-to-label mapping lives in these strings rather than in C#. Nothing
 * here runs a query or keeps state.
 */
using System;

namespace Syvetix.PayrollInspector.Trackers.TrackerRatesChanged
{
    /// <summary>
    /// Holds only static factory methods, so it keeps no state, and each call builds a new
    /// TrackerReport whose SQL text is joined from string literals. The tabs, newlines and padding
    /// inside those literals only lay out the query text and do not change its result. The 'Last
    /// Inspected' line uses DateTime.ToString() with no format, so its date format follows the
    /// current culture.
    /// </summary>
    internal class Reports
    {
        #region Report Definitions
        // The definitions of the reports that this particular tracker needs to generate

        public static TrackerReport TaxRateUpdatesReport(int numberOfAlerts, DateTime lastChecked)
        {
            // Returns only the rows of GS_TrackerTaxRatesResults with PerfectMatch = 0, left
            // joined to UPR41400 on the local tax code, so a result whose code has no UPR41400 row
            // still appears with null current values. Those nulls, and step codes outside 1 to 9,
            // fall to the ELSE labels: 'Nothing' for steps and 'Other' for tax type, while ISNULL
            // turns a missing current rate into 0. Both rates are divided by 100000.0 and turned
            // into text by RTRIM before '%' is added, so a stored 250000 shows as 2.5, with the
            // decimal places of the division. Only the first two calculation steps are compared.
            return new TrackerReport(
                "Tax Rate Updates",
                "View a list of local tax codes that have updates available.",
                " select\t\t\n" +
                "\t\t\tgsr.[GPLocalTaxCodeID] as 'Local Tax Code',\n" +
                "\t\t\tgsr.[Description] as 'Description',\n" +
                "\t\t\tgsr.[GSLocalTaxCodeID] as 'Syvetix Mapped code',\n" +
                "\t\t\tgsr.[ReadableLocalTaxName] as 'GS Tax Name',\n            \n" +
                "\t\t\t(case gp.LCLTXCAL_1 \n            " +
                    "when 1 then 'Subtract Exemption' \n            " +
                    "when 2 then 'Check Min. Annualized Taxable Wages' \n            " +
                    "when 3 then 'Apply Tax Rate' \n            " +
                    "when 4 then 'Apply Tax Table' \n            " +
                    "when 5 then 'Subtract Flat Tax Amount' \n            " +
                    "when 6 then 'Check Maximum Withholding' \n            " +
                    "when 7 then 'Check Minimum YTD Taxable Wages' \n            " +
                    "when 8 then 'Subtract Standard Deduction' \n            " +
                    "when 9 then 'Check Maximum YTD Taxable Wages' \n" +
                "\t\t\tELSE 'Nothing'\n            " +
                "END) as 'Current: First Calculation Step', \n\n" +
                "\t\t\tgsr.[FirstCalculationStep] as 'Suggested: First Calculation Step',\n\n" +
                "\t\t\tcase gp.LCLTXCAL_2 \n            " +
                    "when 1 then 'Subtract Exemption' \n            " +
                    "when 2 then 'Check Min. Annualized Taxable Wages' \n            " +
                    "when 3 then 'Apply Tax Rate' \n            " +
                    "when 4 then 'Apply Tax Table' \n            " +
                    "when 5 then 'Subtract Flat Tax Amount' \n            " +
                    "when 6 then 'Check Maximum Withholding' \n            " +
                    "when 7 then 'Check Minimum YTD Taxable Wages' \n            " +
                    "when 8 then 'Subtract Standard Deduction' \n            " +
                    "when 9 then 'Check Maximum YTD Taxable Wages' \n            " +
                    "ELSE 'Nothing'            \n            " +
                    "END as [Current: Second Calculation Step], \n\n" +
                "\t\t\t[SecondCalculationStep] as 'Suggested Second Calculation Step',\n\t\t\t\n\t\t\t" +
                "                                                                                                                        \n\t\t\t" +
                "case gp.TAXTYPE  \n            " +
                    "when 1 then 'City Income Tax' \n            " +
                    "when 2 then 'County Income Tax' \n            " +
                    "when 3 then 'School District Income Tax' \n            " +
                    "else 'Other'  \n            " +
                    "end as ' Current Tax Type', \n\n" +
                "\t\t\tgsr.[TaxType] as 'Suggested Tax Type',\n\n            " +
                "RTRIM(ISNULL(gp.LCLTAXRT, 0)/100000.0) + '%' as 'Current Tax Rate',\n\n            " +
                "RTRIM(gsr.LocalTaxRate/100000.0) + '%' as 'Suggested Tax Rate'\n             " +
                "\nfrom GS_TrackerTaxRatesResults gsr LEFT JOIN UPR41400 gp on GPLocalTaxCodeID = LOCALTAX WHERE [PerfectMatch] = 0",
                "View a list of local tax codes that have updates available.",
                string.Format("Last Inspected: {0}", lastChecked.ToString()));

        }

        /// <summary>
        /// Lists every active row of UPR41400, including codes that have no entry in gslmapping.
        /// The left join leaves gslocaltax null for those codes, which gives 'No' and an empty
        /// Syvetix Code. In the first two step columns, 'when null' never matches, because a
        /// simple CASE compares with equality and null equals nothing. A null or unlisted step
        /// value therefore comes out as null, and the last three step columns have no ELSE at all.
        /// Rates here are shown raw, without the /100000 scaling used in the updates report.
        /// STDDMTHD 1 means amount and 0 means percentage; any other value shows 'Unknown'.
        /// </summary>
        public static TrackerReport AvailableLocalsReport(DateTime lastChecked)
        {
            // The step and tax-type labels are the same as those in the updates report, so a label
            // changed in one query has to be changed in the other for the two reports to agree. A
            // local code with more than one row in gslmapping appears once for each of those rows,
            // because the left join repeats the UPR41400 row for every match. The 'Last Inspected'
            // text goes in the fourth constructor argument and an empty string in the fifth,
            // whereas the updates report repeats its description in the fourth and puts the
            // timestamp in the fifth.
            return new TrackerReport(
                "Available Locals",
                "A report of all local tax codes currently available within your Dynamics system.",
                "select LOCALTAX, DSCRIPTN as Description, case when gslocaltax is null then 'No' else 'Yes' end as [Mapped To Syvetix?], isnull(gsl.gslocaltax, '') as [Syvetix Code], \n" +
            "            case LCLTXCAL_1 \n            " +
            "when 1 then 'Subtract Exemption' \n            " +
            "when 2 then 'Check Min. Annualized Taxable Wages' \n            " +
            "when 3 then 'Apply Tax Rate' \n            " +
            "when 4 then 'Apply Tax Table' \n            " +
            "when 5 then 'Subtract Flat Tax Amount' \n            " +
            "when 6 then 'Check Maximum Withholding' \n            " +
            "when 7 then 'Check Minimum YTD Taxable Wages' \n            " +
            "when 8 then 'Subtract Standard Deduction' \n            " +
            "when 9 then 'Check Maximum YTD Taxable Wages' \n            " +
            "when null then 'None' \n            " +
            "end as [First Calculation Step], \n             \n            " +
            "case LCLTXCAL_2 \n            " +
            "when 1 then 'Subtract Exemption' \n            " +
            "when 2 then 'Check Min. Annualized Taxable Wages' \n            " +
            "when 3 then 'Apply Tax Rate' \n            " +
            "when 4 then 'Apply Tax Table' \n            " +
            "when 5 then 'Subtract Flat Tax Amount' \n            " +
            "when 6 then 'Check Maximum Withholding' \n            " +
            "when 7 then 'Check Minimum YTD Taxable Wages' \n            " +
            "when 8 then 'Subtract Standard Deduction' \n            " +
            "when 9 then 'Check Maximum YTD Taxable Wages' \n            " +
            "when null then 'None' \n            " +
            "end as [Second Calculation Step], \n             \n            " +
            "case LCLTXCAL_3 \n            " +
            "when 1 then 'Subtract Exemption' \n            " +
            "when 2 then 'Check Min. Annualized Taxable Wages' \n            " +
            "when 3 then 'Apply Tax Rate' \n            " +
            "when 4 then 'Apply Tax Table' \n            " +
            "when 5 then 'Subtract Flat Tax Amount' \n            " +
            "when 6 then 'Check Maximum Withholding' \n            " +
            "when 7 then 'Check Minimum YTD Taxable Wages' \n            " +
            "when 8 then 'Subtract Standard Deduction' \n            " +
            "when 9 then 'Check Maximum YTD Taxable Wages' \n            " +
            "end as [Third Calculation Step], \n             \n            " +
            "case LCLTXCAL_4 \n            " +
            "when 1 then 'Subtract Exemption' \n            " +
            "when 2 then 'Check Min. Annualized Taxable Wages' \n            " +
            "when 3 then 'Apply Tax Rate' \n            " +
            "when 4 then 'Apply Tax Table' \n            " +
            "when 5 then 'Subtract Flat Tax Amount' \n            " +
            "when 6 then 'Check Maximum Withholding' \n            " +
            "when 7 then 'Check Minimum YTD Taxable Wages' \n            " +
            "when 8 then 'Subtract Standard Deduction' \n            " +
            "when 9 then 'Check Maximum YTD Taxable Wages' \n            " +
            "end as [Fourth Calculation Step], \n             \n            " +
            "case LCLTXCAL_5 \n            " +
            "when 1 then 'Subtract Exemption' \n            " +
            "when 2 then 'Check Min. Annualized Taxable Wages' \n            " +
            "when 3 then 'Apply Tax Rate' \n            " +
            "when 4 then 'Apply Tax Table' \n            " +
            "when 5 then 'Subtract Flat Tax Amount' \n            " +
            "when 6 then 'Check Maximum Withholding' \n            " +
            "when 7 then 'Check Minimum YTD Taxable Wages' \n            " +
            "when 8 then 'Subtract Standard Deduction' \n            " +
            "when 9 then 'Check Maximum YTD Taxable Wages' \n            " +
            "end as [Fifth Calculation Step], \n             \n             \n            " +
            "EXMTAMNT as [Exemption Amount], \n            " +
            "MNTXBLWG as [Minimum Taxable Wages], \n            " +
            "MYTDTXWG as [YTD Taxable Wage Limit], \n            " +
            "LCLTAXRT as [Local Tax Rate], \n            " +
            "LCLTXAMT as [Local Tax Amount], \n            " +
            "MAXPERYR as [Maximum Per Year], \n            " +
            "case STDDMTHD \n            " +
            "when 1 then 'Use Amount' \n            " +
            "when 0 then 'Use Percentage' \n            " +
            "else 'Unknown' \n            " +
            "end as [Standard Deduction Method], \n            " +
            "STDDPCNT as [Standard Deduction Percent], \n            " +
            "STDDEDAM as [Standard Deduction Amount], \n            " +
            "STDEDMAX as [Standard Deduction Maximum], \n            " +
            "STDEDMIN as [Standard Deduction Minimum], \n            " +
            "case TAXTYPE  \n            " +
            "when 1 then 'City Income Tax' \n            " +
            "when 2 then 'County Income Tax' \n            " +
            "when 3 then 'School District Income Tax' \n            " +
            "else 'Other'  \n            " +
            "end as [Tax Type] \n            " +
            "from UPR41400 locals \n            " +
            "left join gslmapping gsl on gsl.gplocaltax = locals.LOCALTAX \n            " +
            "where INACTIVE = 0 ",
            string.Format("Last Inspected: {0}", lastChecked.ToString()),
            "");
        }

        #endregion
    }
}
