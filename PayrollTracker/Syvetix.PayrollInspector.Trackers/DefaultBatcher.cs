using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Syvetix.PayrollInspector.Trackers
{
    /// <summary>
    /// The batcher every tracker gets at Init: it keeps no inspection or result store of its own,
    /// so cancelling is left to the data source and there is nothing to batch or page.
    /// </summary>
    public class DefaultBatcher : TrackerBatcher
    {
        public DefaultBatcher(string trackerID) : base(trackerID)
        {
        }

        protected override void InitializeBatching(IDpiDataSource dataSource)
        {
        }

        public override void DoTrackerCancelWork(IDpiDataSource dataSource)
        {
            (dataSource as IDpiBatching)?.CancelInspection(TrackerID);
        }

        public override IEnumerable<object> GetInspectionBatch(IDpiDataSource dataSource, int batchNumber, CancellationToken cancellationToken)
        {
            return Enumerable.Empty<object>();
        }

        public override void StoreTempResult(IDpiDataSource dataSource, params object[] resultInfo)
        {
        }

        public override void ClearTempInspectionResults(IDpiDataSource dataSource)
        {
        }

        public override IEnumerable<object> GetResultsPagingBatch(IDpiDataSource dataSource, int pageNumber, int totalResultsPerBatch)
        {
            return Enumerable.Empty<object>();
        }
    }
}
