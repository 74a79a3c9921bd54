/*
 * Runs a tracker's inspection in batches through the data source's IDpiBatching interface, pulling
 * 300 items per inspection batch and 20 per results page. Comparisons reported during inspection
 * are collected in memory. Either initializer must run before StoreTempResult, because both create
 * the list it appends to.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector;



namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
  class GeocodeTaxBatcher : TrackerBatcher
  {
    /// <summary>
    /// These sizes go to the base constructor and are also passed straight to the data source on
    /// each fetch.
    /// </summary>
    private static int itemsPerInspectionBatch = 300;
    private static int itemsPerResultsBatch = 20;

    public List<GeoTaxCodeComparison> Comparisons;

    public GeocodeTaxBatcher(string trackerID) : base(trackerID, itemsPerInspectionBatch, itemsPerResultsBatch)
    {
    }

    public override void ClearTempInspectionResults(IDpiDataSource dataSource)
    {
    }

    public override void InitializeBatchInspection(IDpiDataSource dataSource, string trackerID)
    {
      this.Comparisons = new List<GeoTaxCodeComparison>();
    }

    /// <summary>
    /// Cancellation is handled by the data source, which is identified by this tracker's ID.
    /// </summary>
    public override void DoTrackerCancelWork(IDpiDataSource dataSource)
    {
      ((IDpiBatching)dataSource).CancelInspection(this.TrackerID);
    }

    public override IEnumerable<object> GetNextInspectionBatch(IDpiDataSource dataSource, CancellationToken cancellationToken)
    {
      foreach (object objectInfo in ((IDpiBatching)dataSource).GetNextInspectionBatch(this.TrackerID, itemsPerInspectionBatch, cancellationToken))
      {
        // Cancellation is checked before each item, so a batch can end partway through.
        if (cancellationToken.IsCancellationRequested)
          break;

        yield return objectInfo;
      }

    }


    protected override void InitializeBatching(IDpiDataSource dataSource)
    {
      this.Comparisons = new List<GeoTaxCodeComparison>();
    }

    /// <summary>
    /// The data source hands out its batches in order, so the batch number is not sent.
    /// </summary>
    public override IEnumerable<object> GetInspectionBatch(IDpiDataSource dataSource, int batchNumber, CancellationToken cancellationToken)
    {
      return ((IDpiBatching)dataSource).GetNextInspectionBatch(this.TrackerID, itemsPerInspectionBatch, cancellationToken);
    }

    public override void StoreTempResult(IDpiDataSource dataSource, params object[] resultInfo)
    {
      // OfType skips nulls and any results that are not comparisons.
      this.Comparisons.AddRange(resultInfo.OfType<GeoTaxCodeComparison>());
    }

    public override IEnumerable<object> GetResultsPagingBatch(IDpiDataSource dataSource, int pageNumber, int totalResultsPerPage)
    {
      // Pages are filtered by the base class's CurrentResultsFilter.
      return ((IDpiBatching)dataSource).GetResultsPage(this.TrackerID, this.CurrentResultsFilter, pageNumber, totalResultsPerPage);
    }
  }
}
