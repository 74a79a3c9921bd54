using System.Collections.Generic;
using System.Threading;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Batch inspection of a data source: results are stored per tracker, handed out in batches,
    /// and read back a page at a time.
    /// </summary>
    public interface IDpiBatching
    {
        object InitializeBatchInspection(string trackerID, CancellationToken token, object additionalParams = null);
        IEnumerable<object> GetNextInspectionBatch(string trackerID, int batchSize, CancellationToken cancellationToken);
        void StoreInspectionResults(string trackerID, object results, CancellationToken cancellationToken);
        IEnumerable<object> GetResultsPage(string trackerID, object filter, int pageNumber, int pageSize);
        void CancelInspection(string trackerID);
        object FinalizeInspection(string trackerID);
    }
}
