/*
 * Holds one employee's coverage editing state: two clones of the employee's coverages, one to edit
 * and one kept as the baseline, plus an edited flag and a choice of what to do with the employee.
 * DeletedCoverages compares the two clones, and UpdateInGP and IgnoreEE read the choice.
 */
using System.Collections.Generic;
using System.Linq;
using Syvetix.AffordableCareAct;

namespace IDpiDataSource.Models
{
    public class DynamicsAcaEmployeeResultCollection
    {
        public enum RadioButtonSelection { UpdateInGP, UpdateNow = UpdateInGP, Ignore, RemindMeLater, Remind = RemindMeLater }
        public DynamicsAcaEmployee EmployeeInfo;
        public EmployeeCoverageCollection EditedCoverages;
        public EmployeeCoverageCollection OriginalCoverages;
        public bool Edited = false;

        public RadioButtonSelection RadioOptionSelected = RadioButtonSelection.RemindMeLater;
        
        public List<EmployeeCoverageInformation> DeletedCoverages { get {
            // && binds before ||, so a coverage without a foreign key (-1) counts as deleted when
            // the edited list doesn't contain it, and one with a key counts when no edited
            // coverage carries that key.
            return OriginalCoverages.Coverages.Where(x=>!EditedCoverages.Coverages.Contains(x) && x.CoverageRowForeignKeyID == -1 || (x.CoverageRowForeignKeyID != -1 && !EditedCoverages.Coverages.Select(y=>y.CoverageRowForeignKeyID).Contains(x.CoverageRowForeignKeyID))).ToList();
        } }

        public bool UpdateInGP
        {
            get
            {
                return RadioOptionSelected == RadioButtonSelection.UpdateInGP;
            }
        }

        public bool IgnoreEE
        {
            get
            {
                return RadioOptionSelected == RadioButtonSelection.Ignore;
            }
        }

        public DynamicsAcaEmployeeResultCollection(DynamicsAcaEmployee originalEmployee)
        {
            this.EmployeeInfo = originalEmployee;
            this.EditedCoverages = originalEmployee.EmployeeCoverages.Clone();
            this.OriginalCoverages = originalEmployee.EmployeeCoverages.Clone();
        }
    }
}
