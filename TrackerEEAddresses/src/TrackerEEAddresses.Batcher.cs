/*
 * Connects the base TrackerBatcher to a data source that does its own batching, using 40 items per
 * inspection batch and 20 per results batch. Fetching and cancelling go to the source through
 * IDpiBatching, keyed by TrackerID. The other overrides do nothing or return empty lists, so
 * numbered batches, temporary results and result pages yield nothing here.
 */
using Syvetix.PayrollInspector;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    #region Batcher class

    internal class AddressBatcher : TrackerBatcher
    {
        public AddressBatcher(string trackerID)
            : base(trackerID, AddressBatcher.itemsPerInspectionBatch, AddressBatcher.itemsPerResultsBatch)
        {

        }

        #region Declarations

        /// <summary>
        /// Static, so every instance shares this size with the base class and the batch request.
        /// </summary>
        private static int itemsPerInspectionBatch = 40;
        private static int itemsPerResultsBatch = 20;

        #endregion

        #region Tracker stuff

        public override void ClearTempInspectionResults(IDpiDataSource dataSource)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the data source does not implement IDpiBatching.
        /// </summary>
        public override void DoTrackerCancelWork(IDpiDataSource dataSource)
        {
            ((IDpiBatching)dataSource).CancelInspection(TrackerID);
        }

        public override IEnumerable<object> GetNextInspectionBatch(IDpiDataSource dataSource, CancellationToken cancellationToken)
        {
            foreach (object rowOrBatchInfo in (IEnumerable<object>)((IDpiBatching)dataSource).GetNextInspectionBatch(TrackerID, AddressBatcher.itemsPerInspectionBatch, cancellationToken))
            {
                // Checked before each item, so a cancellation stops the iteration partway through
                // a batch.
                if (cancellationToken.IsCancellationRequested) break;
                yield return rowOrBatchInfo;
            }
        }

        // The inspection runs against the verification service, so the batching store of the
        // base class is not used.
        protected override void InitializeBatching(IDpiDataSource dataSource)
        {
        }

        public override IEnumerable<object> GetInspectionBatch(IDpiDataSource dataSource, int batchNumber, CancellationToken cancellationToken)
        {
            // An empty list rather than null lets callers loop over it without a null check.
            return new List<object>();
        }

        public override void StoreTempResult(IDpiDataSource dataSource, params object[] resultInfo)
        {
        }

        public override IEnumerable<object> GetResultsPagingBatch(IDpiDataSource dataSource, int pageNumber, int totalResultsPerBatch)
        {
            return new List<object>();
        }
        #endregion
    }
    #endregion

}
