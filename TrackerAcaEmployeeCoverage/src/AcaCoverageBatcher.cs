/*
 * Feeds a tracker's inspection by pulling batches of 40 items in sequence from the data source's
 * batching interface, keyed by this tracker's ID. It stops early once cancellation is requested.
 * Cancelling is forwarded to that same interface, and clearing temporary results does nothing. The
 * numbered, paged, stored-result and initialisation operations all throw NotSupportedException.
 */
using Dpi = Syvetix.PayrollInspector;
using System;
using System.Collections.Generic;
using Syvetix.TimeTools;
using System.Threading;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    class AcaCoverageBatcher : TrackerBatcher
    {
        /// <summary>
        /// Passed both to the base constructor and to each fetch from the data source.
        /// </summary>
        static int itemsPerInspectionBatch = 40;

        static int itemsPerResultsBatch = 20;

        public AcaCoverageBatcher(string trackerID) :
            base(trackerID, itemsPerInspectionBatch, itemsPerResultsBatch)
        { }

        public override void ClearTempInspectionResults(Dpi.IDpiDataSource dataSource) { }

        /// <summary>
        /// The cast throws InvalidCastException if the data source does not implement IDpiBatching.
        /// </summary>
        public override void DoTrackerCancelWork(Dpi.IDpiDataSource dataSource)
        {
            ((Dpi.IDpiBatching)dataSource).CancelInspection(TrackerID);
        }

        public override IEnumerable<object> GetNextInspectionBatch(Dpi.IDpiDataSource dataSource, CancellationToken cancellationToken)
        {
            foreach (var batch in ((Dpi.IDpiBatching)dataSource).GetNextInspectionBatch(TrackerID, itemsPerInspectionBatch, cancellationToken))
            {
                // Checked before each yield, so no batch reaches the caller after cancellation,
                // even if the source keeps producing.
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                yield return batch;
            }
        }

        public override IEnumerable<object> GetInspectionBatch(Dpi.IDpiDataSource dataSource, int batchNumber, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public override IEnumerable<object> GetResultsPagingBatch(Dpi.IDpiDataSource dataSource, int pageNumber, int totalResultsPerBatch)
        {
            throw new NotSupportedException();
        }

        public override void StoreTempResult(Dpi.IDpiDataSource dataSource, params object[] resultInfo)
        {
            throw new NotSupportedException();
        }

        protected override void InitializeBatching(Dpi.IDpiDataSource dataSource)
        {
            throw new NotSupportedException();
        }
    }
}
