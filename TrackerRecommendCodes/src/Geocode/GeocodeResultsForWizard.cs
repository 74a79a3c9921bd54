/*
 * Wizard state shared by the geocode pages. It holds summary counts read once from the data
 * source's result statistics and lazily loads the full list of tax-code comparisons for the
 * tracker. Pages cast their State to this type and read GeoTaxCodeComparisons, which triggers the
 * load on first access.
 */
using Syvetix.WizardControl;
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;

namespace Syvetix.PayrollInspector.Geocode
{
    public class GeocodeResultsForWizard : Syvetix.WizardControl.WizardState
    {
        
        public int TotalEmployeesInvestigatedCount { get; set; }
        public int NumberOfEEsWithAlertsIncludingErrors { get; set; }
        public int NumberOfSuggestedChanges { get; set; }
        public int NumberOfEEsWithUncertainChanges { get; set; }
        public int NumberOfUncertainChanages { get; set; }
        internal IDpiDataSource DataSource { get; set; }
        internal TrackerBatcher TrackerBatcher { get; set; } //always will have one of these
        public string HQState;

        private List<PayrollInspector.PayrollInspectorPackageStuffs.GeoTaxCodeComparison> _geoTaxCodeComparisons;

        public int AlertCount //Number of distinct EE's with at least one recomendation
        {
            get
            {
                // Counts distinct employees, not rows. Rows of type MissingDesiredTaxCode,
                // ExistingMCAButInactive or Error are skipped, as are rows already Ignored. For
                // example, employee 7 with two qualifying rows and employee 9 with one give 2.
                return GeoTaxCodeComparisons.Where(row => row.ConflictType != GeoTaxCodeConflictType.MissingDesiredTaxCode
                && row.ConflictType != GeoTaxCodeConflictType.ExistingMCAButInactive && row.Ignored == false && row.ConflictType != GeoTaxCodeConflictType.Error).Select(a => a.EmployeeID).Distinct().Count();
            }
        }

        public GeocodeResultsForWizard(IDpiDataSource dataSource, TrackerBatcher batcher)
        {
            this.DataSource = dataSource;
            this.TrackerBatcher = batcher;
            // The data source must also implement IDpiRecommendedCodesTrackerDataSource and return
            // a Dictionary<string, int>. Each of the five keys read below must exist, or the
            // indexer throws KeyNotFoundException.
            var summary = (Dictionary<string, int>)((IDpiRecommendedCodesTrackerDataSource)dataSource).GetResultStatistics(batcher.TrackerID);

            this.TotalEmployeesInvestigatedCount = summary["TotalEEs"];
            this.NumberOfEEsWithAlertsIncludingErrors = summary["EEsWithIssues"];
            this.NumberOfEEsWithUncertainChanges = summary["EEsWithUncertainIssues"];
            this.NumberOfSuggestedChanges = summary["SuggestedChanges"];
            this.NumberOfUncertainChanages = summary["UncertainSuggestions"];
        }

        public List<PayrollInspector.PayrollInspectorPackageStuffs.GeoTaxCodeComparison> GeoTaxCodeComparisons
        {
            get
            {
                // Loaded on first access only. If the result is not a list of comparisons, the
                // as-cast leaves the field null, and the load is tried again on the next access.
                if (_geoTaxCodeComparisons == null)
                    _geoTaxCodeComparisons = ((IDpiBatching)DataSource).GetResultsPage(TrackerBatcher.TrackerID, null, 0, 0) as List<
                        PayrollInspector.PayrollInspectorPackageStuffs.GeoTaxCodeComparison>;
                // The empty fallback list is created anew on each call and not stored, so anything
                // added to it is lost.
                return _geoTaxCodeComparisons ?? new List<PayrollInspector.PayrollInspectorPackageStuffs.GeoTaxCodeComparison>();
            }
        }
    }
}
