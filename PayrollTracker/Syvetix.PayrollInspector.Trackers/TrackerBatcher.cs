using Syvetix.GSUtils;
using IDpiDataSource;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Syvetix.PayrollInspector.Trackers
{
    ///<summary>
    ///The primary purpose this class serves is to move all of the large data sets returned from the DataSource, which can run into
    ///the 1000s or 10000s, in batches so they can be displayed efficiently one page at a time.
    ///The class provides a base class for a Tracker's batcher.
    ///</summary>
    public abstract class TrackerBatcher
    {
        /// <summary>
        /// Each batcher belongs to one tracker; the ID is kept so derived batchers can scope data
        /// source calls to it.
        /// </summary>
        public string TrackerID { get; set; }
        public int InspectionBatchSize => numberOfInspectionItemsPerBatch;
        /// <summary>
        /// Starts true so the first call to any of the Get*Results methods fills the paging cache
        /// before it is read.
        /// </summary>
        protected bool InvalidResultsState { get; set; } = true;
        /// <summary>
        /// Default of 300 items per inspection batch, replaced by the three-argument constructor.
        /// </summary>
        private int numberOfInspectionItemsPerBatch = 300;
        /// <summary>
        /// Batch numbers are 1-based; GetNextInspectionBatch increments before fetching, so its
        /// first call asks for batch 2.
        /// </summary>
        private int currentInsectionBatch = 1;
        /// <summary>
        /// Default of 20 results per page, replaced by the three-argument constructor.
        /// </summary>
        private int numberOfResultsPerBatch = 20;
        private int currentResultsPage = 1;
        /// <summary>
        /// Nothing shown here assigns this, so it stays 1 and FillBatchPagingResults always takes
        /// the single-page branch unless it is updated elsewhere.
        /// </summary>
        private int totalNumberOfResultsPages = 1;
        
        private object _currentResultsFilter;
        public object CurrentResultsFilter
        {
            get
            {
                return _currentResultsFilter;
            }
            set
            {
                // Any change of filter marks the cached pages stale, so the next paging call
                // refetches from page 1.
                _currentResultsFilter = value;
                InvalidResultsState = true;
            }
        }

        /// <summary>
        /// Guards the swaps of the cached page lists so a refill and a page move do not interleave.
        /// </summary>
        private object pagingLock = new object();
        private string _currentResultsSearchString = string.Empty;
        public string CurrentResultsSearchString
        {
            get
            {
                return _currentResultsSearchString;
            }
            set
            {
                // A new search string marks the cached pages stale, just as a new filter does.
                _currentResultsSearchString = value;
                InvalidResultsState = true;
            }
        }

        /// <summary>
        /// Holds up to five pages: the first and last pages plus the neighbours of the current one,
        /// so paging one step usually needs at most one fetch.
        /// </summary>
        Dictionary<PagingOptions, List<object>> pagingResults;

        #region "Constructors"
        public TrackerBatcher(string trackerID)
        {
            TrackerID = trackerID;
            // Every option gets a list at construction, so indexing pagingResults never throws
            // KeyNotFoundException.
            pagingResults = new Dictionary<PagingOptions, List<object>>
                {{PagingOptions.First, new List<object>()},
                {PagingOptions.Previous, new List<object>()},
                {PagingOptions.Next, new List<object>()},
                {PagingOptions.Last, new List<object>()},
                {PagingOptions.Current, new List<object>()}
            };            
        }

        /// <summary>
        /// Neither size is checked here; a batch or page size of zero or less is passed straight to
        /// the abstract fetch methods.
        /// </summary>
        public TrackerBatcher(string trackerID, int numToInspectPerBatch, int numResultsPerBatch) : this(trackerID)
        {
            numberOfInspectionItemsPerBatch = numToInspectPerBatch;
            numberOfResultsPerBatch = numResultsPerBatch;
        }
        #endregion
        #region "InspectionBehavior"
        ///<summary>
        ///This method is used to initialize the behavior for a tracker during an inspection. Before this method is called, the tracker has already
        ///purged its old inspection values and is about to fetch the results for a new inspection.
        ///</summary>
        public virtual void InitializeBatchInspection(IDpiDataSource dataSource, string trackerID)
        {
            ((IDpiBatching)dataSource).InitializeBatchInspection(trackerID, new CancellationToken(), null); 
        }

        /// <summary>
        /// A flag that derived batchers can read while fetching a batch; the base class itself
        /// never reads it.
        /// </summary>
        public virtual bool CancelCurrentBatch { get; set; }

        public virtual void CancelInspection(IDpiDataSource dataSource)
        {
            // The tracker's own cancel work runs first, and the partial temp results are cleared
            // afterwards.
            DoTrackerCancelWork(dataSource);
            ClearTempInspectionResults(dataSource);
        }

        ///<summary>
        ///Moves to the next inspection batch and fetches it.
        ///</summary>
        public virtual IEnumerable<object> GetNextInspectionBatch(IDpiDataSource dataSource, CancellationToken cancellationToken)
        {
            // The counter advances before the fetch, so after a reset the first call returns batch
            // 2; batch 1 is expected to be fetched through GetInspectionBatch directly.
            return GetInspectionBatch(dataSource, (currentInsectionBatch += 1), cancellationToken);
        }
        

        ///<summary>
        ///This method handles clearing out the local storage of the inspected results, so that we can start a new one.   
        ///</summary>
        public virtual void ResetInspectionResults(IDpiDataSource dataSource) {
            // Going back to 1 means the next GetNextInspectionBatch call fetches batch 2.
            currentInsectionBatch = 1;
            ClearTempInspectionResults(dataSource);
        }

        protected abstract void InitializeBatching(IDpiDataSource dataSource);
        public abstract void DoTrackerCancelWork(IDpiDataSource dataSource);
        public abstract IEnumerable<object> GetInspectionBatch(IDpiDataSource dataSource, int batchNumber, CancellationToken cancellationToken);
        public abstract void StoreTempResult(IDpiDataSource dataSource, params object[] resultInfo);
        public abstract void ClearTempInspectionResults(IDpiDataSource dataSource);
        #endregion

        #region "Results Fetching and Paging"
        ///<summary>
        ///PagingOptions defines options that will be used by the TrackerBatcher to determine which piece of a results page we are talking about.
        ///</summary>
        public enum PagingOptions
        {
            First,
            Previous,
            Current,
            Next,
            Last
        }

        ///<summary>
        ///HasFirst is true if there is another result page. 
        ///</summary>
        public bool HasFirst
        {
            get
            {
                // First and Previous both just need the current page to be beyond page 1.
                return (currentResultsPage > 1) ? true : false;
            }
        }

        ///<summary>
        ///HasPrevious is true if there is another result page. 
        ///</summary>
        public bool HasPrevious
        {
            get
            {
                return (currentResultsPage > 1) ? true : false;
            }
        }


        ///<summary>
        ///HasNext is true if there is another result page. 
        ///</summary>
        public bool HasNext
        {
            get
            {
                // Next and Last both just need pages after the current one.
                return (totalNumberOfResultsPages > currentResultsPage) ? true: false;
            }
        }

        ///<summary>
        ///HasLast is true if there is another result page. 
        ///</summary>
        public bool HasLast
        {
            get
            {
                return (totalNumberOfResultsPages > currentResultsPage) ? true : false;
            }
        }

        ///<summary>
        ///Fetches the first, next and last result pages.
        ///</summary>
        public virtual void FillBatchPagingResults(IDpiDataSource dataSource)
        {
            lock (pagingLock)
            {
                // Every list is replaced with a new one rather than cleared, so lists returned
                // earlier to callers stay as they were.
                pagingResults.Keys.ToList().ForEach(k => { pagingResults[k] = new List<object>(); });
                // When there are no pages every list is left empty and nothing is fetched.
                if (totalNumberOfResultsPages > 0)
                {
                    pagingResults[PagingOptions.First].AddRange(GetResultsPagingBatch(dataSource, 1, numberOfResultsPerBatch));
                    // Page 1 is both First and Current after a fill, and the two keys share the
                    // same rows.
                    pagingResults[PagingOptions.Current].AddRange(pagingResults[PagingOptions.First]);
                    if (totalNumberOfResultsPages == 1)
                    {
                        // With a single page, Next and Last hold the same rows as First.
                        pagingResults[PagingOptions.Next].AddRange(pagingResults[PagingOptions.First]);
                        pagingResults[PagingOptions.Last].AddRange(pagingResults[PagingOptions.First]);
                    }
                    else
                    {
                        pagingResults[PagingOptions.Next].AddRange(GetResultsPagingBatch(dataSource, 2, numberOfResultsPerBatch));
                        if (totalNumberOfResultsPages == 2)
                        {
                            // With two pages, Last shares the rows already fetched for page 2, so
                            // no third fetch is made.
                            pagingResults[PagingOptions.Last].AddRange(pagingResults[PagingOptions.Next]);
                        }
                        else
                        {
                            // With three or more pages the fill takes three fetches, for pages 1,
                            // 2 and the last page.
                            pagingResults[PagingOptions.Last].AddRange(GetResultsPagingBatch(dataSource, totalNumberOfResultsPages, numberOfResultsPerBatch));
                        }
                    }
                }
            }
            // This is set outside the lock; a filter change made during the fill can be
            // overwritten and the cache treated as valid.
            InvalidResultsState = false;
        }

        public abstract IEnumerable<object> GetResultsPagingBatch(IDpiDataSource dataSource, int pageNumber, int totalResultsPerBatch);

        ///<summary>
        ///Moves to the next result page and fetches results.
        ///If the state of the current page view is no longer calid (Most likely do to a change in a limiting factor), then we call FillBatchPagingResults.
        ///</summary>
        public virtual List<object> GetNextResults(IDpiDataSource dataSource)
        {
            //If the state is invalid, then we need to fetch new results. This should usually just fill for the first result
            if (InvalidResultsState)
            {
                // After a refill the move is not made, so the caller gets page 1 rather than page
                // 2.
                FillBatchPagingResults(dataSource);
                currentResultsPage = 1;
                return pagingResults[PagingOptions.First];
            }
            lock (pagingLock)
            {
                // The window slides forward by one: the old Current becomes Previous and the old
                // Next becomes Current.
                pagingResults[PagingOptions.Previous] = pagingResults[PagingOptions.Current];
                pagingResults[PagingOptions.Current] = pagingResults[PagingOptions.Next];
                pagingResults[PagingOptions.Next] = new List<object>();
                //we need to take 1 more page ahead as a page is moving, but we do not want to get more content if we know we
                //are about to move past the end of the results.
                currentResultsPage += 1;
                // If the new page is second to last, its Next is the cached Last page, so no fetch
                // is needed. Example with 5 pages: moving to page 4 reuses Last (page 5).
                if (currentResultsPage == (totalNumberOfResultsPages - 1))
                {
                    pagingResults[PagingOptions.Next] = pagingResults[PagingOptions.Last];
                }
                else if (currentResultsPage < (totalNumberOfResultsPages - 1))
                { 
                    // Further back from the end, the page after the new current one is fetched,
                    // for example page 4 when moving to page 3 of 10. On the last page Next stays
                    // empty.
                    pagingResults[PagingOptions.Next].AddRange(GetResultsPagingBatch(dataSource,(currentResultsPage + 1), numberOfResultsPerBatch));
                }
            }
            return pagingResults[PagingOptions.Current];
        }

        ///<summary>
        ///Moves to the previous result page and fetches results.
        ///If the state of the current page view is no longer calid (Most likely do to a change in a limiting factor), then we call FillBatchPagingResults.
        ///</summary>
        public virtual List<object> GetPreviousResults(IDpiDataSource dataSource)
        {
            // After a refill the move is not made, so the caller gets page 1.
            if (InvalidResultsState)
            {
                FillBatchPagingResults(dataSource);
                currentResultsPage = 1;
                return pagingResults[PagingOptions.First];
            }
            lock (pagingLock)
            {
                // The window slides back by one: the old Current becomes Next and the old Previous
                // becomes Current.
                pagingResults[PagingOptions.Next] = pagingResults[PagingOptions.Current];
                pagingResults[PagingOptions.Current] = pagingResults[PagingOptions.Previous];
                pagingResults[PagingOptions.Previous] = new List<object>();
                currentResultsPage -= 1;
                // If the new page is 2, its Previous is the cached First page and is reused
                // without a fetch.
                if (currentResultsPage == 2)
                {
                    pagingResults[PagingOptions.Previous] = pagingResults[PagingOptions.First];
                }
                else if (currentResultsPage > 2)
                {
                    // For pages above 2 the page before is fetched; on page 1 Previous stays
                    // empty.
                    pagingResults[PagingOptions.Previous].AddRange(GetResultsPagingBatch(dataSource, (currentResultsPage - 1), numberOfResultsPerBatch));
                }
            }
            return pagingResults[PagingOptions.Current];
        }

        ///<summary>
        ///Moves to the first result page and fetches results.
        ///If the state of the current page view is no longer calid (Most likely do to a change in a limiting factor), then we call FillBatchPagingResults.
        ///</summary>
        public virtual List<object> GetFirstResults(IDpiDataSource dataSource)
        {
            //We start first by assuming we do not have a good reading for the tracker, and, assuming that is the case, we call FillBatchPagingResults and then set that to the current to return.
            if (InvalidResultsState)
            {
                FillBatchPagingResults(dataSource);
                currentResultsPage = 1;
                return pagingResults[PagingOptions.First];
            }
            //Otherwise, we need to think about this. In the case where the current page is the second page, and we determine that the First page is before that, we need to set /
            //the next page results. Otherwise, we just need to reset the next page results and set the current to the first.
            lock (pagingLock)
            {
                //If we are at second page, we move the current to the Next page.
                if (currentResultsPage == 2)
                {
                    // Coming back from page 2, that page is already in Current and becomes Next
                    // without a fetch.
                    pagingResults[PagingOptions.Next] = pagingResults[PagingOptions.Current];
                }
                else
                {
                    // A new list is made rather than clearing the old one, because that old list
                    // may still be shared with Current or Last.
                    pagingResults[PagingOptions.Next] = new List<object>();
                    pagingResults[PagingOptions.Next].AddRange(GetResultsPagingBatch(dataSource, 2, numberOfResultsPerBatch));
                }
                currentResultsPage = 1;
                // Previous is not reset here and keeps whatever page it held before the jump.
                pagingResults[PagingOptions.Current] = pagingResults[PagingOptions.First];
            }
            return pagingResults[PagingOptions.Current];
        }

        ///<summary>
        ///Moves to the last result page and fetches results.
        ///If the state of the current page view is no longer calid (Most likely do to a change in a limiting factor), then we call FillBatchPagingResults.
        ///In the case where we already know that the last is the current, we simply behave as though the current is correct (even if we don't know that we need to invalidate the batch.
        ///</summary>
        public virtual List<object> GetLastResults(IDpiDataSource dataSource)
        {
            if (InvalidResultsState)
            {
                FillBatchPagingResults(dataSource);
                currentResultsPage = 1;
                return pagingResults[PagingOptions.First];
            }
            lock (pagingLock)
            {
                // Coming from the second-to-last page, the current rows become Previous without a
                // fetch.
                if (currentResultsPage == (totalNumberOfResultsPages - 1))
                {
                    pagingResults[PagingOptions.Previous] = pagingResults[PagingOptions.Current];
                }
                else
                {
                    pagingResults[PagingOptions.Previous] = new List<object>();
                    pagingResults[PagingOptions.Previous].AddRange(GetResultsPagingBatch(dataSource, (totalNumberOfResultsPages - 1), numberOfResultsPerBatch));
                }
                // Next is not reset here and keeps whatever page it held before the jump.
                currentResultsPage = totalNumberOfResultsPages;
                pagingResults[PagingOptions.Current] = pagingResults[PagingOptions.Last];
            }
            return pagingResults[PagingOptions.Current];
        }
        #endregion
    }
}
