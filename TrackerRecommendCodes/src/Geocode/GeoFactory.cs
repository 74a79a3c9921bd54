/*
 * Sets the page order for a geocode wizard: it opens on the jurisdiction results page, then goes
 * to apply-updates only when employees have alerts or errors, then to process-and-summary only
 * when some comparison is ignored or needs a repair that matters for processing.
 */
using System.Linq;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;

namespace Syvetix.PayrollInspector.Geocode
{
	public class GeoFactory : DefaultPageCachingFactory
	{
		public GeoFactory(WizardState ws)
			: base(ws, true)
		{ }

		public override WizardPage GetFirst()
		{
			return GetCachedPage("GeoEmployeeJurResults");
		}

		public override WizardPage GetNext(string id)
		{
			// State must be a GeocodeResultsForWizard, or the property reads below throw.
			GeocodeResultsForWizard results = State as GeocodeResultsForWizard;
			switch (id)
			{
				case "GeoEmployeeJurResults":
					//if there's no conflicts we can skip the apply step
					if (results.NumberOfEEsWithAlertsIncludingErrors > 0)
						return GetCachedPage("GeoEmpApplyUpdates");
					break;
				case "GeoEmpApplyUpdates":
					// Repairs of NonProcessing or ReportingOnly conflicts alone do not lead to the
					// processing page.
					if (results.GeoTaxCodeComparisons.Any(c => c.ShouldIgnore || (c.ShouldRepair && c.ConflictType != GeoTaxCodeConflictType.NonProcessing && c.ConflictType != GeoTaxCodeConflictType.ReportingOnly)))
						return GetCachedPage("GeoEmpProcessAndSummary");
					break;
			}
			// Any other id, or an unmet condition, gives no next page.
			return null;
		}
	}
}
