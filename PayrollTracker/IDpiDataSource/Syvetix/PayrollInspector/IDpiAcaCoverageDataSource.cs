/*
 * Declares the payroll-database reads and writes the coverage side needs: the aggregate group,
 * ignored employees and wages by year, auto offers, employee and dependent coverages, and covered
 * individuals' user edits. Several methods return nothing and take caller-owned lists, so their
 * results arrive through those lists or the database.
 */
using System.Collections.Generic;
using IDpiDataSource.Models;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// What the coverage tracker reads from and writes to a payroll database.
    /// </summary>
    public interface IDpiAcaCoverageDataSource
    {
        DynamicsAcaAggregateGroup GetDynamicsAcaAggregateGroup();

        /// <summary>
        /// Because the list is passed by ref, an implementation may replace the caller's list
        /// object, not only change its contents.
        /// </summary>
        List<string> ConfigureAggGroup(ref List<string> employeesThatWorkInMultipleCompanies, string social = null);

        Dictionary<string, string> GetIgnoredEmployees(int year);

        List<AutoOffer> GetAutoOffers();

        void GetFirstJanuary2015Paydate(List<DynamicsAcaEmployee> emps, Dictionary<string, string> ignoredEmployees);

        /// <summary>
        /// A null social is the default when the argument is left out.
        /// </summary>
        void GatherCurrentEmployeeCoverages(List<CoverageInformation> healthCoverages, List<DynamicsAcaEmployee> emps, string social = null);

        List<AcaHoursModelStub> FillAcaWages(int year, string companyToCalculate, string social);

        bool GatherDependentsAndTheirCoverages(List<DynamicsAcaEmployee> emps, List<CoverageInformation> healthCoverages, string companyToCalculate, string social = null);

        void LoadApplicationSettings(List<string> newHireFullTimeClasses, List<string> newHireFullTimeEmploymentTypes);

        CovIndivualCovDatesEditCollection GetCoveredIndividualUserEdits(DynamicsAcaEmployee employee, int year);

        void SaveAcaCoveredIndividualUpdate(AcaCoveredIndividualUserEdit dependent);

        void RemoveAcaCoveredIndividual(AcaCoveredIndividualUserEdit dependent);

        void UpdateEmployeeCoverages(DynamicsAcaEmployeeResultCollection collection);
    }
}
