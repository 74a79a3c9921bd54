using System;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The date an employee entered (or was seen in) a class or employment type, and whether that
    /// group makes new hires automatically full time.
    /// </summary>
    public class MovedToFullTimeGroupInfo
    {
        public MovedToFullTimeGroupInfo(DateTime moveEventDate, string employeeClass, string employmentType, bool memberOfFullTimeNewHireGroup)
        {
            MoveEventDate = moveEventDate;
            EmployeeClass = employeeClass;
            EmploymentType = employmentType;
            MemberOfFullTimeNewHireGroup = memberOfFullTimeNewHireGroup;
        }

        public DateTime MoveEventDate { get; set; }

        public string EmployeeClass { get; }

        public string EmploymentType { get; }

        public bool MemberOfFullTimeNewHireGroup { get; }
    }
}
