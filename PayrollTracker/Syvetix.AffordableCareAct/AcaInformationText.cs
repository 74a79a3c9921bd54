/*
 * Holds fixed help texts as title and body pairs: each property builds a new Tuple whose Item1 is
 * the title and Item2 the body, and the two line-code methods add the tax year to the title only.
 * Item1 and Item2 match the title and text arguments of AcaInformationBox, whose ToPlainText turns
 * each \n in the code lists into \r\n so the multiline box shows one code per line.
 */
using System;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// Titles and texts of the ACA help boxes.
    /// </summary>
    public static class AcaInformationText
    {
        /// <summary>
        /// A property built with =&gt; makes a new tuple on every read, so two reads are equal by
        /// content but not by reference. The two thresholds agree: 30 hours × 52 weeks / 12 months
        /// = 130.
        /// </summary>
        public static Tuple<string, string> MeasurementPeriodInfo => Tuple.Create("Measurement Period",
            "The period over which an employee's hours are averaged. An employee who averages 30 or more hours of service per week (130 per month) over the measurement period is full-time for the stability period that follows.");

        public static Tuple<string, string> MeasurementPeriodStartInfo => Tuple.Create("Measurement Period Start",
            "The date the standard measurement period starts. Each later measurement period starts the day after the previous one ends.");

        /// <summary>
        /// Worked limit: a start on the 1st of a month has its anniversary on the 1st a year later,
        /// so that month itself ends the limit, 13 months in all; a start on the 10th pushes the
        /// limit to the end of the following month, nearly 14 months.
        /// </summary>
        public static Tuple<string, string> AdministrativePeriodInfo => Tuple.Create("Administrative Period",
            "The time between the end of a measurement period and the start of its stability period, used to determine status and offer coverage. It may not exceed 90 days, and for a new hire the initial measurement and administrative periods together may not run past the last day of the first calendar month that begins on or after the first anniversary of the start date.");

        /// <summary>
        /// With a 12-month measurement period the full-time stability period must also be at least
        /// 12 months, since six months alone would be shorter.
        /// </summary>
        public static Tuple<string, string> StabilityPeriodInfo => Tuple.Create("Stability Period",
            "The period during which the status determined in the measurement period applies. For full-time employees it must be at least six consecutive months and no shorter than the measurement period.");

        /// <summary>
        /// The 13 and 26 weeks (91 and 182 days) match the ThirteenWeeks and TwentySixWeeks choices
        /// of AcaEngine.BreakInServiceRule.
        /// </summary>
        public static Tuple<string, string> BreakInServiceRehireRules => Tuple.Create("Break-in-Service Rehire Rules",
            "An employee who returns after a period without hours of service of at least 13 weeks (26 weeks for an educational organization) is treated as a new employee; a shorter absence continues the employee's status.");

        public static Tuple<string, string> ACAFullTimeDeterminationInfo => Tuple.Create("Full-Time Determination",
            "An employee is full-time for a month when they have at least 30 hours of service per week or 130 hours of service in the month. Under the look-back measurement method the average over the measurement period decides the status for the stability period.");

        public static Tuple<string, string> ReportingCompanyExplanation => Tuple.Create("Reporting Company",
            "The company that reports the employee for the month: the member of the aggregated group in which the employee had the most hours of service that month.");

        public static Tuple<string, string> Line15Explanation => Tuple.Create("Line 15: Employee Required Contribution",
            "The employee's share of the lowest-cost monthly premium for self-only minimum essential coverage providing minimum value offered to the employee. It is reported only with line 14 codes 1B, 1C, 1D, 1E, 1J and 1K.");

        public static Tuple<string, string> BlankLine15Explanation => Tuple.Create("Line 15 Is Blank",
            "Line 15 is left blank for months whose line 14 code does not require the employee's contribution to be reported.");

        /// <summary>
        /// For the poverty-line safe harbor, AcaEngine.AcaPovertyLineSafeHarborMonthlyPremiumMax
        /// sets the affordable monthly cost, e.g. a 12,000 guideline × 0.095 / 12 = 95.00.
        /// </summary>
        public static Tuple<string, string> OfferDetermination => Tuple.Create("Offer Determination",
            "For each month an offer is adequate when minimum essential coverage of minimum value was offered to the employee and their dependents, and the employee's cost for self-only coverage is affordable under the employee's safe harbor.");

        /// <summary>
        /// The body is the same for every year; only the title changes, and the ten codes are
        /// joined with \n with no break after the last.
        /// </summary>
        public static Tuple<string, string> Line14ExplanationForYear(int year)
        {
            return Tuple.Create($"Line 14: Offer of Coverage ({year})",
                "1A: Qualifying offer (minimum value coverage affordable under the federal poverty line, offered to spouse and dependents)\n" +
                "1B: Minimum value coverage offered to the employee only\n" +
                "1C: Minimum value coverage offered to the employee and dependents (not spouse)\n" +
                "1D: Minimum value coverage offered to the employee and spouse (not dependents)\n" +
                "1E: Minimum value coverage offered to the employee, spouse and dependents\n" +
                "1F: Minimum essential coverage not providing minimum value offered\n" +
                "1G: Self-insured coverage for an employee who was not full-time in any month\n" +
                "1H: No offer of coverage\n" +
                "1J: Minimum value coverage offered to the employee, conditionally to the spouse\n" +
                "1K: Minimum value coverage offered to the employee and dependents, conditionally to the spouse");
        }

        public static Tuple<string, string> Line16ExplanationForYear(int year)
        {
            return Tuple.Create($"Line 16: Safe Harbor and Other Relief ({year})",
                "2A: Employee not employed during the month\n" +
                "2B: Employee not a full-time employee\n" +
                "2C: Employee enrolled in the coverage offered\n" +
                "2D: Employee in a limited non-assessment period\n" +
                "2E: Multiemployer interim rule relief\n" +
                "2F: Form W-2 safe harbor\n" +
                "2G: Federal poverty line safe harbor\n" +
                "2H: Rate of pay safe harbor");
        }
    }
}
