/*
 * Supplies batching for the SSNV tracker by passing fixed sizes to the base class: 40 items per
 * inspection batch and 20 per results batch. Fetching and cancelling go to the data source through
 * its IDpiBatching interface, so the source must implement it or the casts throw.
 */
using Syvetix.PayrollInspector;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Syvetix.PayrollInspector.Trackers.TrackerSSNV
{
    class SSNVBatcher : TrackerBatcher
    {
        /// <summary>
        /// Passed to the base constructor and also used as the size requested for each inspection
        /// batch.
        /// </summary>
        private static int itemsPerInspectionBatch = 40;
        private static int itemsPerResultsBatch = 20;

        public SSNVBatcher(string trackerID)
            : base(trackerID, itemsPerInspectionBatch, itemsPerResultsBatch)
        { }

        public override void ClearTempInspectionResults(IDpiDataSource dataSource)
        {
            // Returns without touching the data source.
            return;
        }

        public override void DoTrackerCancelWork(IDpiDataSource dataSource)
        {
            ((IDpiBatching)dataSource).CancelInspection(TrackerID);
        }

        /// <summary>
        /// As an iterator, this queries the data source only when the caller enumerates it. Once
        /// cancellation is requested, the batch just fetched is dropped rather than yielded, and no
        /// further batches are requested.
        /// </summary>
        public override IEnumerable<object> GetNextInspectionBatch(IDpiDataSource dataSource, CancellationToken cancellationToken)
        {
            foreach (var employeeBatch in ((IDpiBatching)dataSource).GetNextInspectionBatch(TrackerID, itemsPerInspectionBatch, cancellationToken))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }
                yield return employeeBatch;
            }
        }

        public override IEnumerable<object> GetInspectionBatch(IDpiDataSource dataSource, int batchNumber, CancellationToken cancellationToken)
        {
            throw new NotImplementedException();
        }

        public override IEnumerable<object> GetResultsPagingBatch(IDpiDataSource dataSource, int pageNumber, int totalResultsPerBatch)
        {
            throw new NotImplementedException();
        }

        public override void StoreTempResult(IDpiDataSource dataSource, params object[] resultInfo)
        {
            throw new NotImplementedException();
        }

        protected override void InitializeBatching(IDpiDataSource dataSource)
        {
            throw new NotImplementedException();
        }
    }
}
