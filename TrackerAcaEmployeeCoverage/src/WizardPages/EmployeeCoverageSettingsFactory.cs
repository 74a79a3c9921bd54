using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    /// <summary>
    /// Factory that determines the sequence of wizard pages configuring ACA
    /// Employee Coverage settings.
    /// </summary>
    public class EmployeeCoverageSettingsFactory : DefaultPageCachingFactory
    {
        /// <summary>
        /// Constructor for the factory
        /// </summary>
        public EmployeeCoverageSettingsFactory(WizardState ws) : base(ws, true)
        { }

        /// <summary>
        /// Create and return the first wizard page in the sequence.
        /// </summary>
        public override WizardPage GetFirst()
        {
            // This id must match the first branch of GetNext, or the chain stops after the first
            // page.
            return GetCachedPage("CoverageNameAndDeductionCodes");
        }

        /// <summary>
        /// Create and return the next wizard page in the sequence
        /// given the current page's id.
        /// </summary>
        public override WizardPage GetNext(string id)
        {
            // CoverageAutoOffer is the last page, so it and any unlisted id return null. A new
            // page needs its own branch, and each id must match exactly, since string.Equals
            // compares case-sensitively.
            if ("CoverageNameAndDeductionCodes".Equals(id))
                return GetCachedPage("CoverageSelfInsuredAndACA");
            else if ("CoverageSelfInsuredAndACA".Equals(id))
                return GetCachedPage("CoverageOfferEffectiveDate");
            else if ("CoverageOfferEffectiveDate".Equals(id))
                return GetCachedPage("CoverageAutoOffer");
            else
                return null;
        }
    }
}
