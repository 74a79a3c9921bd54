/*
 * Declares the measurement group setup of a payroll database. Save, remove and list operations
 * come in pairs: one form takes an aggregate group and works on that group's measurement groups,
 * the other works on the current company alone.
 */
using System.Collections.Generic;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Measurement group and aggregate group setup of a payroll database.
    /// </summary>
    public interface IDpiAcaTrackerDataSource
    {
        DynamicsAcaAggregateGroup GetDynamicsAcaAggregateGroup();

        int GetProgressBarSize(string trackerID);

        void SaveAcaAggregateMeasurementGroup(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup);

        void SaveAcaMeasurementGroup(DynamicsAcaMeasurementGroup measurementGroup);

        void RemoveAcaAggregateMeasurementGroup(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup);

        void RemoveAcaMeasurementGroup(DynamicsAcaMeasurementGroup measurementGroup);

        /// <summary>
        /// The dictionary groups measurement group lists under int keys, and the same shape is used
        /// at 168.
        /// </summary>
        Dictionary<int, List<DynamicsAcaMeasurementGroup>> GetExistingAggMeasurementGroups(DynamicsAcaAggregateGroup aggregateGroup);

        Dictionary<int, List<DynamicsAcaMeasurementGroup>> GetExistingMeasurementGroups();

        List<DynamicsAcaMeasurementGroup.DynamicsCode> GetAllAggregateDynamicsCodesMeasurementGroupOptions(DynamicsAcaAggregateGroup aggregateGroup);

        List<DynamicsAcaMeasurementGroup.DynamicsCode> GetAllDynamicsCodesMeasurementGroupOptions();
    }
}
