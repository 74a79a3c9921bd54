/*
 * Supplies batching for the tax-rate tracker on top of TrackerBatcher: inspection items come
 * straight from the data source's own queue, up to 40 at a time, and cancellation is passed on to
 * the data source. Storing temporary results, fetching numbered batches and paging results are
 * no-ops that return empty lists, so in this class only GetNextInspectionBatch and
 * DoTrackerCancelWork do any work.
 */
using System.Collections.Generic;
using System.Threading;

namespace Syvetix.PayrollInspector.Trackers.TrackerRatesChanged
{
    internal class TaxRatesBatcher : TrackerBatcher
    {
        private string trackerID;

        // The number of accounts to be analysed at a time
        static int itemsPerInspectionBatch = 40;

        // The number of account-database combinations to display on a results page
        static int itemsPerResultsBatch = 20;

        public TaxRatesBatcher(string trackerID) 
                : base(trackerID, itemsPerInspectionBatch, itemsPerResultsBatch)
        {

        }

        public override void ClearTempInspectionResults(PayrollInspector.IDpiDataSource dataSource)
        {

        }

        public override void DoTrackerCancelWork(PayrollInspector.IDpiDataSource dataSource)
        {
            dataSource.CancelInspection(TrackerID);
        }

        public override IEnumerable<object> GetNextInspectionBatch(PayrollInspector.IDpiDataSource dataSource, CancellationToken cancellationToken)
        {
            // The data source is asked for up to itemsPerInspectionBatch accounts for this
            // tracker. The token is also checked before each item, so after cancellation no more
            // items are yielded, even if the source has more to hand over.
            foreach (var account in dataSource.GetNextInspectionBatch(TrackerID, TaxRatesBatcher.itemsPerInspectionBatch, cancellationToken))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                yield return account;
            }
        }

        // The comparison runs against the web service, so the batching store of the base class
        // is not used.
        protected override void InitializeBatching(PayrollInspector.IDpiDataSource dataSource)
        {
        }

        /// <summary>
        /// Returns a new empty list, so a caller asking for a numbered batch gets no items from
        /// this tracker.
        /// </summary>
        public override IEnumerable<object> GetInspectionBatch(PayrollInspector.IDpiDataSource dataSource, int batchNumber, CancellationToken cancellationToken)
        {
            return new List<object>();
        }

        public override void StoreTempResult(PayrollInspector.IDpiDataSource dataSource, params object[] resultInfo)
        {
        }

        public override IEnumerable<object> GetResultsPagingBatch(PayrollInspector.IDpiDataSource dataSource, int pageNumber, int totalResultsPerBatch)
        {
            return new List<object>();
        }
    }
}
