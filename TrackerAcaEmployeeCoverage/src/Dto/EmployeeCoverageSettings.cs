using System.Collections.Generic;
using System.Linq;
using Syvetix.AffordableCareAct;
using Syvetix.WizardControl;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Dto
{
    /// <summary>
    /// One plan group being set up by the coverage settings wizard, shared by its pages, with the
    /// company's codes and the coverages of every other plan group.
    /// </summary>
    public class EmployeeCoverageSettings : WizardState
    {
        public EmployeeCoverageSettings(IAcaSettingsStore settingsStore, List<PlanGroup> planGroups, PlanGroup planGroup, List<CoverageInformation> activeCoverages)
        {
            SettingsStore = settingsStore;
            PlanGroups = planGroups;
            PlanGroup = planGroup;
            ActiveCoverages = activeCoverages;
            OriginalEmployeeOnlyCode = planGroup.mappedEmpOnlyCode;
            CodeInformation = settingsStore.GetCoverageCodeInformation();
            UsePayrollCodes = settingsStore.UsesPayrollForBens;
            GroupCoverages = activeCoverages.Where(BelongsToThisGroup).Select(c => c.Clone()).ToList();
        }

        public IAcaSettingsStore SettingsStore { get; }

        public List<PlanGroup> PlanGroups { get; }

        /// <summary>
        /// The plan group being set up; a new one has the ID -1 until it is saved.
        /// </summary>
        public PlanGroup PlanGroup { get; }

        /// <summary>
        /// The coverages of every plan group as stored.
        /// </summary>
        public List<CoverageInformation> ActiveCoverages { get; }

        /// <summary>
        /// This plan group's coverages: its employee-only coverage and the higher levels linked to it.
        /// </summary>
        public List<CoverageInformation> GroupCoverages { get; set; }

        public EmployeeCoverageCodeInformation CodeInformation { get; }

        public bool UsePayrollCodes { get; }

        private string OriginalEmployeeOnlyCode { get; }

        public CoverageInformation EmployeeOnlyCoverage => GroupCoverages.FirstOrDefault(c => c.Category == CoverageCategory.EmployeeOnly);

        /// <summary>
        /// Codes that other plan groups use, which this group may not take.
        /// </summary>
        public List<string> CodesOfOtherGroups => ActiveCoverages.Where(c => !BelongsToThisGroup(c)).Select(c => c.Code).Distinct().ToList();

        private bool BelongsToThisGroup(CoverageInformation coverage)
        {
            return !string.IsNullOrEmpty(OriginalEmployeeOnlyCode)
                && (coverage.EmployeeOnlyGroupCoverage?.Code ?? coverage.Code) == OriginalEmployeeOnlyCode;
        }

        /// <summary>
        /// Stores the plan group (a new one gets its ID here), its automatic offer options, and the
        /// company's coverage codes with this group's codes replaced by the edited ones.
        /// </summary>
        public void Save()
        {
            if (!PlanGroups.Contains(PlanGroup))
                PlanGroups.Add(PlanGroup);

            SettingsStore.SavePlanGroupInformation(PlanGroups);
            SettingsStore.SavePlanGroupAutoOfferOptions(PlanGroup);

            foreach (var coverage in GroupCoverages)
            {
                coverage.PlanGroupID = PlanGroup.PlanGroupID.ToString();
            }

            var codes = ActiveCoverages.Where(c => !BelongsToThisGroup(c)).Concat(GroupCoverages).ToList();
            codes.Sort(CoverageInformation.SortCompare);
            SettingsStore.SaveCoverageCodesToDB(codes);
        }
    }
}
