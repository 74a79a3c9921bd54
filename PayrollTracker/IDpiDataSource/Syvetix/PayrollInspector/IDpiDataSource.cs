/*
 * Declares the single handle through which the program reaches one payroll company. It combines
 * the full-time status, coverage and batching interfaces with company switching, tracker filters
 * and updates, dashboard counts and tax code lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Syvetix.AffordableCareAct;
using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Access to one payroll company for the program and every tracker.
    /// </summary>
    public interface IDpiDataSource : IDpiAcaFullTimeStatusDataSource, IDpiAcaCoverageDataSource, IDpiBatching
    {
        string CurrentCompanyID { get; }

        string ConnectionPathString { get; }

        Dictionary<string, List<WorkLocationJurInfo>> LocationsAndJurs { get; }

        object GetSettingsObject(string trackerID);

        /// <summary>
        /// Returns another IDpiDataSource; ChangeCompany below does the same but also takes a
        /// company ID.
        /// </summary>
        IDpiDataSource Clone();

        /// <summary>
        /// runInitializeScripts defaults to true, as it does in InitializeDataSource.
        /// </summary>
        IDpiDataSource ChangeCompany(string companyID, bool runInitializeScripts = true);

        bool InitializeDataSource(bool runInitializeScripts = true);

        void ApplyTrackerFilters(string trackerID, int yearToIncludeTermedEmployees, string database = null);

        void PerformAdditionalResetTrackerAction(string trackerID, bool resetCachedResults, bool resetIgnoredResults);

        /// <summary>
        /// A CancellationToken is passed so the caller can request that the update stop.
        /// </summary>
        void ApplyUpdates(string trackerID, CancellationToken cancellationToken, object objectToUpdate = null);

        /// <summary>
        /// Each Count method is paired with a method that returns the matching rows as a DataTable.
        /// </summary>
        int GetTrendingFullTimeEmployeeCount();

        DataTable GetTrendingFullTimeEmployees();

        int GetNewEmployeesNeedCoverageNextMonthCount();

        DataTable GetNewEmployeesNeedCoverageNextMonth();

        int GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriodCount();

        DataTable GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriod();

        Dictionary<string, Tuple<string, string>> GetGSTaxCodeInfoWithDataSourceMasterTaxInfo(string trackerID);

        Dictionary<int, List<global::IDpiDataSource.GSTaxCodeAndType>> GetEmployeeTaxCodeInformation(string trackerID);

        void SaveJurisdiction(string key, string value, bool isManualUpdate);
    }
}
