/*
 * Declares a per-company settings contract for the AffordableCareAct engine types. It pairs
 * read-write configuration properties with query and save methods for aggregate groups,
 * measurement groups, coverage codes, historical costs and plan groups.
 */
using Syvetix.AffordableCareAct;
using static Syvetix.AffordableCareAct.AcaAggregateGroup;
using static Syvetix.AffordableCareAct.AcaEngine;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace IDpiDataSource.Models
{
    public interface IAcaSettingsStore
    {
        string CompanyName { get; }
        DpiEnums.MeasurementPeriodStart InitialMeasurementPeriodStart { get; set; }
        List<EligibilityPaycode> EligibilityPaycodes { get; set; }
        List<Syvetix.AffordableCareAct.DynamicsAcaAggregateGroup> GetDynamicsAcaAggregateGroups();

        Tuple<int, int> GetCoveredAndTotalEEs(string trackerID);
        /// <summary>
        /// Marked Obsolete, so any code reading or writing this property gets a build warning but
        /// still builds.
        /// </summary>
        [Obsolete]
        bool EducationalInstitution { get; set; }

        BreakInServiceRule BreakInServiceRuleToApply { get; set; }
        /// <summary>
        /// Takes the groups to store and a separate list of groups to remove, so additions and
        /// deletions travel together in one call.
        /// </summary>
        void SaveDynamicsAcaAggregateGroups(List<Syvetix.AffordableCareAct.DynamicsAcaAggregateGroup> aggGroups, List<Syvetix.AffordableCareAct.DynamicsAcaAggregateGroup> groupsToRemove);
        bool HasSufficientDynamicsAggregateGroupAccess();
        /// <summary>
        /// The caller supplies both the SqlConnection and the system database name, rather than the
        /// store opening its own connection.
        /// </summary>
        void UpdateCompanyEIN(Company company, string DynSystemDatabaseName, SqlConnection con);
        List<Company> GetAllCompanies();
        DpiEnums.AutoFullTimeDeterminationField AutoFullTimeStatusDeterminationField { get; set; }
        /// <summary>
        /// Each Tuple pairs a string value with a boolean flag; departments, positions, classes and
        /// types all share this shape.
        /// </summary>
        List<Tuple<string, bool>> FullTimeEmployeeDepartments { get; set; }
        List<Tuple<string, bool>> FullTimeEmployeePositions { get; set; }
        List<Tuple<string, bool>> FullTimeEmployeeClasses { get; set; }
        List<Tuple<string, bool>> FullTimeEmployeeTypes { get; set; }
        string CustomSaveLocation { get; set; }
        void SaveFullTimeHireEmployeeDesignation(bool useEmpClassInsteadOfEmpType, List<string> empFullTimeDesignators);
        bool HasPieceworkPaycodes { get; set; }
        bool IsCompanyConfiguredForInspection { get; }
        /// <summary>
        /// Only aggGroup is optional and defaults to null; both booleans and the update location
        /// must always be passed.
        /// </summary>
        List<DynamicsAcaMeasurementGroup> GetDynamicsAcaMeasurementGroups(bool useSettingsStartdate, bool skipGroupsThatHaventEnded, DynamicsAcaMeasurementGroup.DynamicsUpdateLocation dynUpdateLocation, Syvetix.AffordableCareAct.DynamicsAcaAggregateGroup aggGroup = null);
        EmployeeCoverageCodeInformation GetCoverageCodeInformation();
        List<CoverageInformation> GetActiveAcaCoveragesFromDB();
        List<AcaSettingsCoverageCodes> GetPlanGroupCoveragesFromDB();
        bool SaveTimeLine(List<AcaHistoricalCoverageRow> HistoriesToSave);
        /// <summary>
        /// Takes a coverage code, a start and end date, and a cost, and returns a single historical
        /// row.
        /// </summary>
        AcaHistoricalCoverageRow GetLatestHistoricalCost(string code, DateTime startDate, DateTime endDate, decimal cost);
        List<AcaHistoricalCoverageRow> GetHistoricalDefaultCosts(string code);
        void FillAvailableCoverageInfo();
        List<PlanGroup> GetPlanGroupInformation();
        void SavePlanGroupInformation(List<PlanGroup> planGroupsToSave);
        void SavePlanGroupAutoOfferOptions(PlanGroup planGroupToSave);
        bool UsesPayrollForBens { get; set; }
        bool IncludeInactiveHRHistory { get; set; }
        bool UsesAdvHRForDeps { get; set; }
        void SaveCoverageCodesToDB(List<CoverageInformation> activeCoverageInformationSortedABCByCode);
        /// <summary>
        /// Returns an IAcaSettingsStore for the given connection string, so callers should work
        /// through the returned instance.
        /// </summary>
        IAcaSettingsStore ChangeCompany(string connectionString);
        int BatchSize { get; set; }
        DpiEnums.CoverageEndDate GetCoverageEndDate();
        void FillAcaDependentsWithAccountingPackageDependents();
    }
}
