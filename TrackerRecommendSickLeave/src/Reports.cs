/*
 * Builds the report definition for the sick leave tracker. It pairs a SQL query over
 * GS_SickLeaveResults, joined to an employee view the caller names, with a title, a description
 * and a last-inspected footer, all packed into a TrackerReport.
 */
using System;
using System.Linq;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    class Reports
    {
        public static TrackerReport SickLeaveResultsReport(String employeeView, DateTime lastChecked)
        {
            

            // Balances and accruals are stored in hundredths. Casting to MONEY, dividing by 100
            // and rounding gives two-decimal amounts, so 1234 becomes 12.34. The view name fills
            // the {0} slot in the FROM clause, and rows sort by state, then rule, then employee.
            String reportCommand = String.Format(@"select RuleState as [State], RuleName as [Rule], EmployeeID, u.LASTNAME as [EmployeeLastName], u.FRSTNAME as [EmployeeFirstName], TimeOffCode as [Time Off Code], 
ROUND(CAST(CurrentBalance AS MONEY) / 100, 2)  as [Current Available Balance], 
ROUND(CAST(CurrentYTDAccrual AS MONEY) / 100, 2) as [Current YTD Accrual], 
ROUND(CAST(RecommendedBalance AS MONEY) / 100, 2) as [Recommended Available Balance],
ROUND(CAST(RecommendedYTDAccrual AS MONEY) / 100, 2) as [Recommended YTD Accrual], 
ResultDescription as [Reason], EligibilityStatus as [Eligible]
 from GS_SickLeaveResults s JOIN {0} u on u.EMPLOYID = s.EmployeeID order by RuleState, RuleName, EmployeeID", employeeView);
                
            
          TrackerReport leaveReport =  new TrackerReport("Sick Time Leave Results", "A report of the results that were calculated by applying the sick leave rules that are setup to be tracked.", 
                reportCommand, "Below are the results that were calculated by applying the sick leave rules that are setup to be tracked within the Dynamics Payroll Inspector", 
                String.Format("Last Inspected: {0}", lastChecked.ToString()));

          return leaveReport;

        }
    }
}
