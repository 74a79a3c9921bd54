/*
 * Enterprise variant of the basic tax-code recommendation tracker: it sets its own ID, product IDs
 * and subscription level, and lets the resolution wizard show results and offer changes.
 */
using System;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;


namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
  class RecommendNewTaxCodesEnterprise : RecommendTaxCodesBasic
  {
    protected override bool ResolutionWizardShouldShowResultsAndOfferChanges
    {
      get { return true; }
    }

    public override int[] CRMProductID
    {
      get
      {
        // A new array is built on every read.
        return new int[] { 801 };
      }
    }

    public override String ID { get { return "RecommendTaxCodesEnterpriseTracker"; } }

    public override TrackerRegistrationLevels SupportedRegistrationLevel { get { return TrackerRegistrationLevels.TrackerSubscription; } }
  }
}
