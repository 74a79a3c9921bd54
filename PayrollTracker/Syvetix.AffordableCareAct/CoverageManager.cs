/*
 * Loads a company's active coverage codes from an IAcaSettingsStore and gives each one the plan
 * group whose mapped employee-only code equals the code's own employee-only code. The collection
 * itself is kept by the CoverageManager_old base; this subclass fills it and reads it back as
 * plain CoverageInformation lists.
 */
using System.Collections.Generic;
using System.Linq;
using IDpiDataSource.Models;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The active coverage codes of a company, loaded from its settings store, with the plan group
    /// of each code.
    /// </summary>
    public class CoverageManager : CoverageManager_old
    {
        public CoverageManager(IAcaSettingsStore settingsStore)
        {
            var planGroups = settingsStore.GetPlanGroupInformation();
            var coverages = settingsStore.GetActiveAcaCoveragesFromDB();
            // Employee-only coverages are handed to the base class first, then all other levels,
            // each set in the store's order.
            foreach (var coverage in coverages.Where(c => c.Category == CoverageCategory.EmployeeOnly).Concat(coverages.Where(c => c.Category != CoverageCategory.EmployeeOnly)))
            {
                // An employee-only coverage resolves to its own code; another level uses its
                // linked employee-only code, or its own code when it has no link.
                var employeeOnlyCode = coverage.EmployeeOnlyGroupCoverage?.Code ?? coverage.Code;
                // PlanGroupID stays null when no plan group maps that code, and such a coverage
                // then matches no ID in GetCoveragesForPlanGroup.
                coverage.PlanGroupID = planGroups.FirstOrDefault(p => p.mappedEmpOnlyCode == employeeOnlyCode)?.PlanGroupID.ToString();
                AddCoverageInfoToActiveCoverages(coverage, loadingFromDB: true);
            }
        }

        /// <summary>
        /// This hides the base property of the same name and unwraps each sorted entry to its
        /// CoverageInfo.
        /// </summary>
        public new List<CoverageInformation> ActiveCoverageInformationSortedABCByCode => base.ActiveCoverageInformationSortedABCByCode.Select(c => c.CoverageInfo).ToList();

        public List<CoverageInformation> GetCoveragesForPlanGroup(int planGroupID)
        {
            // The match compares text, so plan group 7 matches only a PlanGroupID of exactly "7".
            return ActiveCoverageInformationSortedABCByCode.Where(c => c.PlanGroupID == planGroupID.ToString()).ToList();
        }
    }
}
