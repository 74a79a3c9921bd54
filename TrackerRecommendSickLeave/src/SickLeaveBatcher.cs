/*
 * Feeds inspection batches and results pages for the sick leave tracker from the data source, in
 * fixed sizes of 40 items per inspection batch and 20 results per page. Inspection batches are
 * pulled in order by tracker ID, so the data source keeps track of position. Cancelling reaches
 * both the data source and the rules engine's cancel flag. Storing, clearing and setting up
 * temporary results do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Syvetix.PayrollInspector;
using Syvetix.Engines.SickLeaveRulesEngine;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    class SickLeaveBatcher : TrackerBatcher
    {
        #region Constructors

        /// <summary>
        /// The static batch sizes are set before any instance is built, so the base constructor
        /// receives 40 and 20.
        /// </summary>
        public SickLeaveBatcher(String trackerID)
            : base(trackerID, itemsPerInspectionBatch, itemsPerResultsBatch)
        {
        }

        #endregion

        #region Methods

        public override void ClearTempInspectionResults(IDpiDataSource dataSource)
        {
        }

        public override void DoTrackerCancelWork(IDpiDataSource dataSource)
        {
            // Cancelling goes to the data source, keyed by this tracker's ID.
            dataSource.CancelInspection(this.TrackerID);
            
        }

        protected override void InitializeBatching(IDpiDataSource dataSource)
        {
        }

        /// <summary>
        /// The data source hands out its batches in order, so the batch number is not sent.
        /// </summary>
        public override IEnumerable<Object> GetInspectionBatch(IDpiDataSource dataSource, int batchNumber, CancellationToken cancellationToken)
        {
            return dataSource.GetNextInspectionBatch(this.TrackerID, itemsPerInspectionBatch, cancellationToken);
        }

        /// <summary>
        /// Results are cached by the tracker itself (GS_SickLeaveResults), not by the batcher.
        /// </summary>
        public override void StoreTempResult(IDpiDataSource dataSource, params Object[] resultInfo)
        {
        }

        public override IEnumerable<Object> GetResultsPagingBatch(IDpiDataSource dataSource, int pageNumber, int totalResultsPerBatch)
        {
            // CurrentResultsFilter comes from the base class, so each page reflects the filter set
            // at the moment that page is requested.
            return dataSource.GetResultsPage(this.TrackerID, this.CurrentResultsFilter, pageNumber, totalResultsPerBatch);
        }

        #endregion

        #region Properties

        private static Int32 itemsPerInspectionBatch = 40;
        private static Int32 itemsPerResultsBatch = 20;

        public override bool CancelCurrentBatch
        {
            get
            {
                return base.CancelCurrentBatch;
            }
            set
            {
                // Copies the value into the rules engine's static flag before storing it in the
                // base.
                SickLeaveEngine.SetCancelBatchFlag(value);
                base.CancelCurrentBatch = value;
            }
        }

        #endregion

        #region Better Batching

        public override IEnumerable<Object> GetNextInspectionBatch(IDpiDataSource dataSource, CancellationToken cancellationToken)
        {

            var items = dataSource.GetNextInspectionBatch(this.TrackerID, itemsPerInspectionBatch, cancellationToken);
            
            
            
            // The method is lazy because it uses yield. The fetch above runs only once the caller
            // starts enumerating. If cancellation is requested between items, yielding stops and a
            // partial batch is returned.
            foreach (var item in items)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }
                yield return item;
            }
            
        }

        #endregion
    }
}
