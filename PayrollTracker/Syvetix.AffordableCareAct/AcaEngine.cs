using System;
using System.ComponentModel;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The yearly IRS figures the ACA rules use, and the break-in-service rule choices.
    /// </summary>
    public static class AcaEngine
    {
        /// <summary>
        /// Two spellings exist for each rule; each pair shares one value. The member order makes
        /// ToString give ThirteenWeeks, TwentySixWeeks, StandardLookback and EducationalPeriods.
        /// </summary>
        public enum BreakInServiceRule
        {
            [Description("No.")]
            None,
            [Description("Yes.  Use 13-week rule.")]
            ThirteenWeeks,
            [Description("Yes.  Use 13-week rule.")]
            _13week = ThirteenWeeks,
            [Description("Yes.  Use 26-week rule.")]
            _26week,
            [Description("Yes.  Use 26-week rule.")]
            TwentySixWeeks = _26week,
            [Description("Standard look-back rules.")]
            NormalAcaRules,
            [Description("Standard look-back rules.")]
            StandardLookback = NormalAcaRules,
            [Description("Educational organization rules.")]
            EducationalPeriods,
            [Description("Educational organization rules.")]
            EducationalInstitutionRules = EducationalPeriods
        }

        // HHS poverty guideline for one person in the 48 contiguous states, by guideline year.
        private static readonly int FirstPovertyGuidelineYear = 2013;
        private static readonly decimal[] PovertyGuidelines = { 11490m, 11670m, 11770m, 11880m, 12060m, 12140m, 12490m, 12760m, 12880m, 13590m, 14580m, 15060m, 15650m };

        // Required-contribution percentage for affordability, by plan year.
        private static readonly int FirstAffordabilityYear = 2014;
        private static readonly decimal[] AffordabilityPercentages = { 0.095m, 0.0956m, 0.0966m, 0.0969m, 0.0956m, 0.0986m, 0.0978m, 0.0983m, 0.0961m, 0.0912m, 0.0839m, 0.0902m };

        /// <summary>
        /// The whole percentage of full-time employees an employer must offer coverage to: 70 for
        /// 2015, 95 from 2016 on.
        /// </summary>
        public static decimal RequiredMECCoveragePercentageForYear(int year)
        {
            return year <= 2015 ? 70m : 95m;
        }

        /// <summary>
        /// The poverty line a plan year may use: the guideline published for the year before it.
        /// Years past the table use the last known guideline.
        /// </summary>
        public static decimal AcaIndividualPovertyLine(int year)
        {
            return Lookup(PovertyGuidelines, FirstPovertyGuidelineYear, year - 1);
        }

        /// <summary>
        /// The affordability percentage of the plan year as a fraction, e.g. 0.0956.
        /// </summary>
        public static decimal AcaAffordabilityDeterminationPercentage(int year)
        {
            return Lookup(AffordabilityPercentages, FirstAffordabilityYear, year);
        }

        public static decimal AcaPovertyLineSafeHarborPercentage(int year)
        {
            return AcaAffordabilityDeterminationPercentage(year);
        }

        /// <summary>
        /// The highest monthly employee-only premium that is affordable under the poverty-line safe
        /// harbor.
        /// </summary>
        public static decimal AcaPovertyLineSafeHarborMonthlyPremiumMax(int povertyLineYear, int affordabilityYear)
        {
            return Math.Round(AcaIndividualPovertyLine(povertyLineYear) * AcaPovertyLineSafeHarborPercentage(affordabilityYear) / 12m, 2);
        }

        private static decimal Lookup(decimal[] table, int firstYear, int year)
        {
            var index = Math.Max(0, Math.Min(table.Length - 1, year - firstYear));
            return table[index];
        }
    }
}
