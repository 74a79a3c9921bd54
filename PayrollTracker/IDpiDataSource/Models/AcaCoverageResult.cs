using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.AffordableCareAct;

namespace IDpiDataSource.Models
{
    public class AcaCoverageResult
    {        
        /// <summary>
        /// Every month loop indexes DPICoverageCodes and SafeHarborStatuses up to this count, with
        /// index 0 as January, so both need at least twelve entries.
        /// </summary>
        private const int numberOfMonthsInYear = 12;

        public String CompanyID { get; set; }
        public String SocialSecurityNumber { get; set; }
        public String EmployeeID { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public Int32 Year { get; set; }
        public DynamicsAcaEmployee FullEmployee {get;set;}
        public bool CoverageOffered { get; set; }
        public List<int> DPICoverageCodes { get; set; }
        public List<decimal> MinimumValueCost { get; set; }
        public List<AcaSafeHarbor> SafeHarborStatuses { get; set; }
        public bool IsSelfInsured { get; set; }
        public AcaShortCoverageStatusForFilter CoverageStatus { get; set; }
        public List<String> Line14Codes            { get { return Line14To16Codes.Select(d => d.Line14Code).ToList(); } }
        public List<String> Line16Codes { get { return Line14To16Codes.Select(d => d.Line16Code).ToList(); } }
        /// <summary>
        /// Filled by CalculateLine14To16Codes on the first read of Line14To16Codes and never
        /// recomputed after that.
        /// </summary>
        Lazy<IList<Aca1095Lines14To16Results>> line14To16Results;
        public IList<Aca1095Lines14To16Results> Line14To16Codes
        {
            get
            {
                return line14To16Results.Value;
            }
        }

        /// <summary>
        /// Passes the monthly codes, safe harbors, minimum value costs and the automatic full-time
        /// flag to the engine; because it runs through the Lazy, values assigned after the first
        /// read are ignored.
        /// </summary>
        private IList<Aca1095Lines14To16Results> CalculateLine14To16Codes()
        {
            return DynamicsAcaEngine.GetAca1095Lines14and16ResultsFromDPICodes(DPICoverageCodes, SafeHarborStatuses, MinimumValueCost, MemberOfAutomaticFullTimeGroup);
        }

        /// <summary>
        /// Set once the breakdowns exist, so the flag properties below never index a null breakdown
        /// list.
        /// </summary>
        bool CoverageStatusesDetermined = false;
        /// <summary>
        /// Returns false when any month whose safe harbor breakdown is Offered or Offered_Past has
        /// AcaSafeHarbor.None; Unavailable and upcoming-offer months are not checked. Example:
        /// March Offered with None gives false even if every other month has a safe harbor.
        /// </summary>
        public bool CoverageIsAffordable 
        {
            get
            {
                if (!CoverageStatusesDetermined)
                {
                    DetermineCoverageStatus();
                }
                for (int idx = 0; idx < numberOfMonthsInYear; idx++)
                {
                    if (safeHarborBreakdown[idx] == AcaCoverageAvailability.Offered || safeHarborBreakdown[idx] == AcaCoverageAvailability.Offered_Past)
                    {
                        if (SafeHarborStatuses[idx] == AcaSafeHarbor.None)
                        {
                            return false;
                        }
                    }
                }
                return true;
            } 
        }

        /// <summary>
        /// True only when no month of the employee's own breakdown is Offered or Offered_Past, so a
        /// single offered month makes it false.
        /// </summary>
        public bool CoverageIsMEC 
        { 
            get 
            {
                if (!CoverageStatusesDetermined)
                {
                    DetermineCoverageStatus();
                }
                return !mecSelfBreakdown.Any(d=>d == AcaCoverageAvailability.Offered || d == AcaCoverageAvailability.Offered_Past); 
            } 
        }

        /// <summary>
        /// Same test as CoverageIsMEC, applied to the minimum value breakdown.
        /// </summary>
        public bool CoverageIsMV
        {
            get
            {
                if (!CoverageStatusesDetermined)
                {
                    DetermineCoverageStatus();
                }
                return !minimumValueBreakdown.Any(d => d == AcaCoverageAvailability.Offered || d == AcaCoverageAvailability.Offered_Past);
            } 
        }

        /// <summary>
        /// Same test applied to the dependent breakdown: true only when no dependent month is
        /// Offered or Offered_Past.
        /// </summary>
        public bool DependentsOffered
        {
            get
            {
                if (!CoverageStatusesDetermined)
                {
                    DetermineCoverageStatus();
                }
                return !mecDependentBreakdown.Any(d => d == AcaCoverageAvailability.Offered || d == AcaCoverageAvailability.Offered_Past); 
            } 
        }

        /// <summary>
        /// True when the engine reported self-insured for at least one month that was not skipped
        /// as Unavailable.
        /// </summary>
        public bool IsNonFullTimeSelfInsured
        {
            get
            {
                if (!CoverageStatusesDetermined)
                {
                    DetermineCoverageStatus();
                }
                return nonFTSelfInsuredBreakdown.Any(d => d);
            }
        }
        
        /// <summary>
        /// Starts false and is only ever raised while the breakdowns are built.
        /// </summary>
        bool _wasFullTimeThisYear;
        /// <summary>
        /// ORs the engine's full-time flag over the decoded months, so one full-time month makes
        /// the whole year true.
        /// </summary>
        public bool WasFullTimeThisYear
        {
            get
            {
                if (!CoverageStatusesDetermined)
                {
                    DetermineCoverageStatus();
                }
                return _wasFullTimeThisYear;
            }
            private set { _wasFullTimeThisYear = value; }
        }

        /// <summary>
        /// Joins the labels of the true flags, then adds a line with the enrollment word. Example:
        /// affordable and MEC coverage for an enrolled employee gives "Affordable, MEC", a newline,
        /// then "Enrolled". With no labels, only the enrollment word is returned.
        /// </summary>
        public String ShortCoverageDescription
        {
            get
            {
                var strings = new List<String>();
                if (CoverageIsAffordable)
                    strings.Add("Affordable");
                if (CoverageIsMEC)
                    strings.Add("MEC");
                if (CoverageIsMV)
                    strings.Add("MV");
                if (DependentsOffered)
                    strings.Add("Dependents Offer");
                if (IsSelfInsured)
                    strings.Add("Self-Insured");

                String isEnrolledString;
                // Former full-time or reason-required statuses leave the enrollment line empty
                // rather than printing Waived; reading CoverageStatuses here also builds and
                // caches that list.
                if (this.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.NotEligible_FormerFT) || this.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.Not_Enrolled_Reason_Required))
                {
                    isEnrolledString = String.Empty;
                }                    
                else
                    isEnrolledString = this.IsEnrolled ? "Enrolled" : "Waived";
                
                if (strings.Count > 0)
                    return String.Join(", ", strings) + Environment.NewLine + isEnrolledString;
                else
                    return isEnrolledString;
            }
        }

        /// <summary>
        /// Computed once by DetermineEnrollmentStatus on first read.
        /// </summary>
        public bool IsEnrolled { get { return isEnrolled.Value; } }

        Lazy<bool> isEnrolled;

        /// <summary>
        /// Enrolled when any monthly code passes the engine's EnrolledInOfferedMEC test; an empty
        /// code list yields false.
        /// </summary>
        private bool DetermineEnrollmentStatus()
        {
            return this.DPICoverageCodes.Any(DynamicsAcaEngine.EnrolledInOfferedMEC);
        }

        /// <summary>
        /// Stays null until CoverageStatuses is first read and is then reused, so later input
        /// changes or a new calendar month don't alter it.
        /// </summary>
        private List<AcaShortCoverageStatusForFilter> coverageStatuses = null;

        public AcaPeriod MeasurementPeriod { get; set; }
        public AcaPeriod StabilityPeriod { get; set; }
        public AcaEmployeeType EmployeeType { get; set; }
        public bool MemberOfAutomaticFullTimeGroup { get; set; }
        public bool DisqualifiedFromRateOfPaySalarySafeHarbor { get; set; }
        public bool HasRateOfPayPaycode { get; set; }       
        public decimal MaximumAffordablePrice { get; set; }
        /// <summary>
        /// The constructor starts this as an empty list, so it is not null unless a caller
        /// reassigns it.
        /// </summary>
        public List<EmployeeAggregateGroupDetails> OtherAggregateGroupCompanyDetails { get; set; }

        
        /// <summary>
        /// Pairs a company ID with an employee ID; instances go into
        /// OtherAggregateGroupCompanyDetails.
        /// </summary>
        public class EmployeeAggregateGroupDetails
        {
            public EmployeeAggregateGroupDetails(String companyID, String employeeID)
            {
                this.CompanyID = companyID;
                this.EmployeeID = employeeID;
            }

            public string EmployeeID { get; set; }
            public string CompanyID { get; set; }
        }        

        /// <summary>
        /// Wires the Lazy fields to their calculators without running them, so inputs can still be
        /// assigned after construction.
        /// </summary>
        public AcaCoverageResult()
        {
            line14To16Results = new Lazy<IList<Aca1095Lines14To16Results>>(CalculateLine14To16Codes);
            isEnrolled = new Lazy<bool>(DetermineEnrollmentStatus);
            OtherAggregateGroupCompanyDetails = new List<EmployeeAggregateGroupDetails>();
        }
        /// <summary>
        /// The flag stops repeat calls, and GetYearAvailabilities also returns early once
        /// mecSelfBreakdown exists.
        /// </summary>
        private void DetermineCoverageStatus()
        {
            GetYearAvailabilities();
            CoverageStatusesDetermined = true;
        }

        /// <summary>
        /// Builds the filter status list once, in this order: the all-Multiemployer result, then
        /// one status for each false flag, then a self-insured or reason-required status. Eligible
        /// is added only when nothing else was.
        /// </summary>
        public List<AcaShortCoverageStatusForFilter> CoverageStatuses
        {
            get
            {
                if (this.coverageStatuses == null)
                {
                    coverageStatuses = new List<AcaShortCoverageStatusForFilter>();
                    // GetYearAvailabilities reports the all-Multiemployer status on every call,
                    // even when a flag property has already run the breakdowns.
                    var result = this.GetYearAvailabilities();
                    if (result != null)
                        coverageStatuses.Add(result.Value);

                    if (!CoverageIsMEC)
                    {
                        this.coverageStatuses.Add(AcaShortCoverageStatusForFilter.NotEligible);
                        // FormerFT is added only alongside NotEligible, and only when the year
                        // also had a full-time month.
                        if (this.WasFullTimeThisYear)
                        {
                            coverageStatuses.Add(AcaShortCoverageStatusForFilter.NotEligible_FormerFT);
                        }
                    }
                    if (!DependentsOffered)
                        this.coverageStatuses.Add(AcaShortCoverageStatusForFilter.NotEligible_DependentsOffer);
                    if (!CoverageIsAffordable)
                        this.coverageStatuses.Add(AcaShortCoverageStatusForFilter.Unaffordable);
                    if (!CoverageIsMV)
                        this.coverageStatuses.Add(AcaShortCoverageStatusForFilter.Unacceptable);
                    // Self-insured months take precedence, so the reason-required check below runs
                    // only when no month was flagged self-insured.
                    if (this.nonFTSelfInsuredBreakdown.Any(b => b))
                    {
                        coverageStatuses.Add(AcaShortCoverageStatusForFilter.NonFullTimeSelfInsured);
                    }
                    else if 
                       (mecSelfBreakdown.Count(b => b == AcaCoverageAvailability.Unavailable) > 0 || 
                        mecSelfBreakdown.Count(b => b == AcaCoverageAvailability.Upcoming_Offer) > 0)
                    {
                        bool except = true;
                        // Scans from the current calendar month through December, using
                        // DateTime.Now and not Year. Example: in October idx runs 9 to 11, so the
                        // status is added only if October, November and December are all
                        // Unavailable or Upcoming_Offer.
                        for (int idx = DateTime.Now.Month - 1; idx < numberOfMonthsInYear; idx++)
                        {
                            if (mecSelfBreakdown[idx] != AcaCoverageAvailability.Unavailable && mecSelfBreakdown[idx] != AcaCoverageAvailability.Upcoming_Offer)
                            {
                                except = false;
                                break;
                            }
                        }
                        if (except)
                        {
                            coverageStatuses.Add(AcaShortCoverageStatusForFilter.Not_Enrolled_Reason_Required);
                        }
                    }
                    if (coverageStatuses.Count == 0)
                        coverageStatuses.Add(AcaShortCoverageStatusForFilter.Eligible);
                }
                return this.coverageStatuses;
            }
        }



        /// <summary>
        /// Five parallel lists with one entry per month, built together by GetYearAvailabilities
        /// and null until then.
        /// </summary>
        private List<AcaCoverageAvailability> mecSelfBreakdown = null;
        private List<AcaCoverageAvailability> mecDependentBreakdown = null;
        private List<AcaCoverageAvailability> minimumValueBreakdown;
        private List<AcaCoverageAvailability> safeHarborBreakdown;
        private List<bool> nonFTSelfInsuredBreakdown;
        
        /// <summary>
        /// Builds 12 monthly entries for each breakdown. Returns Not_Enrolled_Reason_Required when
        /// every safe harbor is Multiemployer, and null otherwise. A repeat call builds nothing.
        /// </summary>
        private AcaShortCoverageStatusForFilter? GetYearAvailabilities()
        {
            // A repeat call only re-evaluates the Multiemployer test against the current
            // SafeHarborStatuses.
            if (mecSelfBreakdown != null) return SafeHarborStatuses.Any(s => s != AcaSafeHarbor.Multiemployer) ? (AcaShortCoverageStatusForFilter?)null : AcaShortCoverageStatusForFilter.Not_Enrolled_Reason_Required;

            this.mecSelfBreakdown = new List<AcaCoverageAvailability>();
            this.mecDependentBreakdown = new List<AcaCoverageAvailability>();
            this.safeHarborBreakdown = new List<AcaCoverageAvailability>();
            this.minimumValueBreakdown = new List<AcaCoverageAvailability>();
            this.nonFTSelfInsuredBreakdown = new List<bool>();

            for (int idx = 0; idx < numberOfMonthsInYear; idx++)
            {
                // A negative code short-circuits before SafeHarborStatuses is read. Those months
                // and interim relief months are Unavailable in every breakdown and add nothing to
                // the full-time flag.
                if ((DPICoverageCodes[idx] < 0) || (SafeHarborStatuses[idx] == AcaSafeHarbor.Multiemployer_Interim_Relief))
                {
                    mecSelfBreakdown.Add(AcaCoverageAvailability.Unavailable);
                    mecDependentBreakdown.Add(AcaCoverageAvailability.Unavailable);
                    safeHarborBreakdown.Add(AcaCoverageAvailability.Unavailable);
                    minimumValueBreakdown.Add(AcaCoverageAvailability.Unavailable);
                    nonFTSelfInsuredBreakdown.Add(false);
                }
                else
                {
                    AcaCoverageStatus self, dependent, spouse, minimumValue, safeharbor;
                    bool fullTimeAtPointDuringYear, self_insured, additionalFlag;
                    // The engine decodes one monthly code into per-category statuses and year
                    // flags through out parameters.
                    DynamicsAcaEngine.FillAcaCoverageStatusesFromDPICode(DPICoverageCodes[idx],
                        out self, out dependent, out spouse, out minimumValue, out safeharbor,
                        out fullTimeAtPointDuringYear, out self_insured, out additionalFlag);
                    mecSelfBreakdown.Add(GetAvailability(self, idx));
                    mecDependentBreakdown.Add(GetAvailability(dependent, idx));
                    safeHarborBreakdown.Add(GetAvailability(safeharbor, idx));
                    minimumValueBreakdown.Add(GetAvailability(minimumValue, idx));
                    // OR keeps the flag true once any month reports full time.
                    this.WasFullTimeThisYear = _wasFullTimeThisYear | fullTimeAtPointDuringYear;
                    nonFTSelfInsuredBreakdown.Add(self_insured);
                }
            }
            // Also true for an empty list, since Any then returns false.
            if (!SafeHarborStatuses.Any(s => s != AcaSafeHarbor.Multiemployer))
            {
                return AcaShortCoverageStatusForFilter.Not_Enrolled_Reason_Required;
            }
            return null;
        }

        /// <summary>
        /// Labels one month relative to today; currentMonth is 0-based and today.Month is 1-based.
        /// Example: in March of Year, index 3 (April) onward gives Offered or Pending_Offer, while
        /// index 2 (March) and earlier give Offered_Past or Offered_Upcoming_Offer. Any other year
        /// gives Offered or Pending_Offer for every month. Any status other than Upcoming_Offer
        /// counts as offered.
        /// </summary>
        private AcaCoverageAvailability GetAvailability(AcaCoverageStatus coverageStatus, int currentMonth)
        {
            var today = DateTime.Today;
            if (Year == today.Year)
            {
                if (today.Month <= currentMonth)
                {
                    if (coverageStatus == AcaCoverageStatus.Upcoming_Offer) return AcaCoverageAvailability.Pending_Offer;
                    return AcaCoverageAvailability.Offered;
                }
                if (coverageStatus == AcaCoverageStatus.Upcoming_Offer) return AcaCoverageAvailability.Offered_Upcoming_Offer;
                return AcaCoverageAvailability.Offered_Past;
            }
            if (coverageStatus == AcaCoverageStatus.Upcoming_Offer) return AcaCoverageAvailability.Pending_Offer;            
            return AcaCoverageAvailability.Offered;
        }
    }  

}
