using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// Form 1095-C Part II codes. A month's coverage result is kept as one number (the DPI code):
    /// five coverage statuses (employee MEC, dependent MEC, spouse MEC, minimum value, safe harbor)
    /// and the full-time, self-insured, enrolled, conditional-spouse and limited non-assessment
    /// flags. A negative code is a month the person was not employed.
    /// </summary>
    public static class DynamicsAcaEngine
    {
        public const int NotEmployedCode = -1;

        /// <summary>
        /// Each status takes 5 bits at shifts 0, 5, 10, 15 and 20, so a status value must fit in
        /// 0–31 or it spills into the next field. Flags use bits 25–29, leaving the sign bit clear,
        /// so an encoded code is never negative.
        /// </summary>
        private const int StatusMask = 0x1F;
        private const int SelfShift = 0;
        private const int DependentShift = 5;
        private const int SpouseShift = 10;
        private const int MinimumValueShift = 15;
        private const int SafeHarborShift = 20;
        private const int FullTimeFlag = 1 << 25;
        private const int SelfInsuredFlag = 1 << 26;
        private const int EnrolledFlag = 1 << 27;
        private const int ConditionalSpouseFlag = 1 << 28;
        private const int LimitedNonAssessmentFlag = 1 << 29;

        /// <summary>
        /// Each status is shifted into its field and each true flag ORs in its bit. For example,
        /// with all statuses zero and only fullTime and enrolledInOfferedMec true, the result is (1
        /// &lt;&lt; 25) | (1 &lt;&lt; 27) = 167772160.
        /// </summary>
        internal static int EncodeDpiCode(AcaCoverageStatus self, AcaCoverageStatus dependent, AcaCoverageStatus spouse, AcaCoverageStatus minimumValue, AcaCoverageStatus safeHarbor,
            bool fullTime, bool nonFullTimeSelfInsured, bool enrolledInOfferedMec, bool conditionalSpouse, bool limitedNonAssessment)
        {
            return ((int)self << SelfShift)
                | ((int)dependent << DependentShift)
                | ((int)spouse << SpouseShift)
                | ((int)minimumValue << MinimumValueShift)
                | ((int)safeHarbor << SafeHarborShift)
                | (fullTime ? FullTimeFlag : 0)
                | (nonFullTimeSelfInsured ? SelfInsuredFlag : 0)
                | (enrolledInOfferedMec ? EnrolledFlag : 0)
                | (conditionalSpouse ? ConditionalSpouseFlag : 0)
                | (limitedNonAssessment ? LimitedNonAssessmentFlag : 0);
        }

        /// <summary>
        /// Only the five statuses and three of the flags are returned; the conditional-spouse and
        /// limited non-assessment bits are not unpacked here.
        /// </summary>
        public static void FillAcaCoverageStatusesFromDPICode(int dpiCode, out AcaCoverageStatus self, out AcaCoverageStatus dependent, out AcaCoverageStatus spouse,
            out AcaCoverageStatus minimumValue, out AcaCoverageStatus safeHarbor, out bool fullTimeAtPointDuringYear, out bool nonFullTimeSelfInsured, out bool enrolledInOfferedMec)
        {
            // A not-employed month sets every status to NotApplicable and every flag to false
            // instead of unpacking the bits.
            if (dpiCode < 0)
            {
                self = dependent = spouse = minimumValue = safeHarbor = AcaCoverageStatus.NotApplicable;
                fullTimeAtPointDuringYear = nonFullTimeSelfInsured = enrolledInOfferedMec = false;
                return;
            }
            self = Status(dpiCode, SelfShift);
            dependent = Status(dpiCode, DependentShift);
            spouse = Status(dpiCode, SpouseShift);
            minimumValue = Status(dpiCode, MinimumValueShift);
            safeHarbor = Status(dpiCode, SafeHarborShift);
            fullTimeAtPointDuringYear = (dpiCode & FullTimeFlag) != 0;
            nonFullTimeSelfInsured = (dpiCode & SelfInsuredFlag) != 0;
            enrolledInOfferedMec = (dpiCode & EnrolledFlag) != 0;
        }

        public static bool EnrolledInOfferedMEC(int dpiCode)
        {
            // The enrolled bit counts only when the employee's own status is Covered, matching the
            // 2C rule in Line16.
            return dpiCode >= 0 && (dpiCode & EnrolledFlag) != 0 && Status(dpiCode, SelfShift) == AcaCoverageStatus.Covered;
        }

        /// <summary>
        /// Lines 14 and 16 for each month (January first) from the months' DPI codes, the safe
        /// harbor used in each month and the employee's lowest minimum-value cost in each month.
        /// </summary>
        public static IList<Aca1095Lines14To16Results> GetAca1095Lines14and16ResultsFromDPICodes(List<int> dpiCodes, List<AcaSafeHarbor> safeHarbors, List<decimal> minimumValueCosts, bool memberOfAutomaticFullTimeGroup)
        {
            var results = new List<Aca1095Lines14To16Results>();
            // Both flags are taken over the whole year. When no month is full-time but any month
            // is self-insured, every month gets "1G", including not-employed months.
            var wasFullTime = dpiCodes.Any(c => c >= 0 && (c & FullTimeFlag) != 0);
            var nonFullTimeSelfInsured = dpiCodes.Any(c => c >= 0 && (c & SelfInsuredFlag) != 0);

            for (int month = 0; month < dpiCodes.Count; month++)
            {
                var code = dpiCodes[month];
                // A missing safe harbor becomes None. A missing cost becomes decimal.MaxValue, so
                // the zero-cost test for "1A" cannot pass.
                var safeHarbor = safeHarbors != null && month < safeHarbors.Count ? safeHarbors[month] : AcaSafeHarbor.None;
                var cost = minimumValueCosts != null && month < minimumValueCosts.Count ? minimumValueCosts[month] : decimal.MaxValue;
                var line14 = !wasFullTime && nonFullTimeSelfInsured ? "1G" : Line14(code, safeHarbor, cost);
                // The last argument is true while no earlier month (Take excludes the current one)
                // has the full-time flag. For example, if month 3 is the first full-time month,
                // months 0–3 get true and later months get false. Line16 only uses it for
                // non-full-time months.
                results.Add(new Aca1095Lines14To16Results(line14, Line16(code, safeHarbor, memberOfAutomaticFullTimeGroup && !dpiCodes.Take(month).Any(c => c >= 0 && (c & FullTimeFlag) != 0))));
            }
            return results;
        }

        /// <summary>
        /// Lines 14 and 16 from a calculated coverage breakdown; without safe harbors given, those of
        /// the breakdown are used.
        /// </summary>
        public static IList<Aca1095Lines14To16Results> GetAca1095Lines14To16ResultsFromBreakdown(EmployeeCoverageCollection coverages, List<AcaSafeHarbor> safeHarbors, bool memberOfAutomaticFullTimeGroup)
        {
            var breakdown = coverages.FullYearMonthlyBreakdown;
            // The breakdown's safe harbors replace the argument only when it is null. An empty
            // list still wins and yields None for every month.
            return GetAca1095Lines14and16ResultsFromDPICodes(breakdown.DpiCodes.ToList(), safeHarbors ?? breakdown.SafeHarborMonthlyBreakdown.ToList(),
                coverages.LowestEmployeeCostPerMonthThatProvidesMinimumValue.ToList(), memberOfAutomaticFullTimeGroup);
        }

        private static AcaCoverageStatus Status(int dpiCode, int shift)
        {
            // Shifts the field down to the low bits and masks off the 5 status bits.
            return (AcaCoverageStatus)((dpiCode >> shift) & StatusMask);
        }

        private static string Line14(int code, AcaSafeHarbor safeHarbor, decimal minimumValueCost)
        {
            // The checks run in priority order: no offer gives 1H, then an offer without minimum
            // value gives 1F, before any family-coverage code is chosen.
            if (code < 0 || Status(code, SelfShift) != AcaCoverageStatus.Covered)
            {
                return "1H";
            }
            if (Status(code, MinimumValueShift) != AcaCoverageStatus.Covered)
            {
                return "1F";
            }
            var children = Status(code, DependentShift) == AcaCoverageStatus.Covered;
            var spouse = Status(code, SpouseShift) == AcaCoverageStatus.Covered;
            var conditionalSpouse = spouse && (code & ConditionalSpouseFlag) != 0;
            // "1A" needs employee, children and a non-conditional spouse covered, the safe-harbor
            // status Covered, and either the poverty-line harbor or a zero cost. For example, with
            // the W2 harbor and a cost of 50, the same code falls through to "1E".
            if (children && spouse && !conditionalSpouse && Status(code, SafeHarborShift) == AcaCoverageStatus.Covered
                && (safeHarbor == AcaSafeHarbor.Afford_PovertyLine || minimumValueCost == 0m))
            {
                return "1A";
            }
            if (conditionalSpouse)
            {
                return children ? "1K" : "1J";
            }
            if (children && spouse)
            {
                return "1E";
            }
            if (children)
            {
                return "1C";
            }
            return spouse ? "1D" : "1B";
        }

        private static string Line16(int code, AcaSafeHarbor safeHarbor, bool beforeFirstAutomaticFullTimeMonth)
        {
            // 2A for not-employed months comes first, then 2C for enrollment, which outranks
            // full-time status and any safe harbor.
            if (code < 0)
            {
                return "2A";
            }
            if ((code & EnrolledFlag) != 0 && Status(code, SelfShift) == AcaCoverageStatus.Covered)
            {
                return "2C";
            }
            if ((code & FullTimeFlag) == 0)
            {
                // A non-full-time month gets 2D when its limited non-assessment bit is set, or
                // when it precedes the first full-time month of an automatic full-time group
                // member; otherwise it gets 2B.
                return (code & LimitedNonAssessmentFlag) != 0 || beforeFirstAutomaticFullTimeMonth ? "2D" : "2B";
            }
            if (safeHarbor == AcaSafeHarbor.Multiemployer_Interim_Relief)
            {
                return "2E";
            }
            if (Status(code, SafeHarborShift) != AcaCoverageStatus.Covered)
            {
                return string.Empty;
            }
            switch (safeHarbor)
            {
                case AcaSafeHarbor.W2:
                case AcaSafeHarbor.WithholdingTax:
                    return "2F";
                case AcaSafeHarbor.Afford_PovertyLine:
                    return "2G";
                case AcaSafeHarbor.RateOfPay:
                    return "2H";
                default:
                    return string.Empty;
            }
        }
    }
}
