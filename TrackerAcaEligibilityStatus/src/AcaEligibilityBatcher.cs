/*
 * Passes the eligibility tracker's inspection batches through from the data source, which must
 * implement IDpiBatching. It requests 40 items per batch and checks the cancellation token before
 * handing each batch on. Cancelling is forwarded to the data source's CancelInspection for this
 * tracker ID. Numbered batches, results paging, temporary result storage and batching setup all
 * throw NotSupportedException, so only the sequential path works.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    class AcaEligibilityBatcher : TrackerBatcher
    {
        /// <summary>
        /// Both sizes go to the base constructor, and the inspection size is also sent to the data
        /// source by GetNextInspectionBatch.
        /// </summary>
        private static int itemsPerInspectionBatch = 40;
        private static int itemsPerResultsBatch = 20;

        public AcaEligibilityBatcher(string trackerID)
            : base(trackerID, itemsPerInspectionBatch, itemsPerResultsBatch)
        {
            
        }

        #region Obsolete members, kept for temporary compatibility

        /// <summary>
        /// Has no body, so nothing is cleared.
        /// </summary>
        public override void ClearTempInspectionResults(IDpiDataSource dataSource) { }
        #endregion Obsolete members

        /// <summary>
        /// Yields the next inspection batches from the data source, stopping when
        /// they are exhausted or the inspection is cancelled.
        /// </summary>
        /// <param name="cancellationToken">cancellation token</param>
        /// <returns>an enumeration of inspection batches</returns>
        public override IEnumerable<object> GetNextInspectionBatch(IDpiDataSource dataSource, System.Threading.CancellationToken cancellationToken)
        {
            // The cast throws InvalidCastException when the data source does not implement
            // IDpiBatching.
            var results = (IEnumerable<object>)((IDpiBatching)dataSource).GetNextInspectionBatch(TrackerID, itemsPerInspectionBatch, cancellationToken);

            foreach(var batch in results)
            {
                // The check runs after the data source has produced a batch, so that batch is
                // dropped rather than yielded once cancellation is requested.
                if (cancellationToken.IsCancellationRequested)
                    break;

                yield return batch;
            }
        }

        public override void DoTrackerCancelWork(IDpiDataSource dataSource)
        {
            ((IDpiBatching)dataSource).CancelInspection(TrackerID);
        }

        /// <summary>
        /// Only sequential batching through GetNextInspectionBatch is available here, as in the
        /// coverage tracker's batcher.
        /// </summary>
        public override IEnumerable<object> GetInspectionBatch(IDpiDataSource dataSource, int batchNumber, System.Threading.CancellationToken cancellationToken)
        {
            // Callers must use GetNextInspectionBatch, because this override throws for any batch
            // number.
            throw new NotSupportedException();
        }

        public override IEnumerable<object> GetResultsPagingBatch(IDpiDataSource dataSource, int pageNumber, int totalResultsPerBatch)
        {
            throw new NotSupportedException();
        }

        public override void StoreTempResult(IDpiDataSource dataSource, params object[] resultInfo)
        {
            throw new NotSupportedException();
        }

        protected override void InitializeBatching(IDpiDataSource dataSource)
        {
            throw new NotSupportedException();
        }
    }
}
