/*
 * Builds the SQL for the ACA full-time status tracker report and wraps it in a TrackerReport with
 * fixed titles and a "Last Inspected" line. Without an aggregate group it queries the current
 * database; with one it joins a SELECT per member company's database with UNION. The caller's
 * employeeView name is spliced into each FROM clause unchanged and joined on EMPLOYID. For parent
 * company ID 1581, both forms widen the coverage-date test with an average-hours condition.
 */
using System;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    class Reports
    {
        /// <summary>
        /// A null aggGroup selects the single-database query. lastInspected is formatted with its
        /// default ToString, so the text follows the current culture.
        /// </summary>
        public static TrackerReport EligibilityStatusReport(string employeeView, DateTime lastInspected, int parentCompanyID, DynamicsAcaAggregateGroup aggGroup = null)
        {
            // 2017 Guidance states that hours of service for this company count as "hours paid" and not as "hours worked", so they
            // count towards making an employee full-time.
            string paidHoursCondition = string.Empty;
            // The check is on the parent ID alone, so the same extra condition is applied to every
            // company in an aggregate group.
            if (parentCompanyID == 1581)
            {
                // The leading space and OR place this inside the parentheses of the FullTime test.
                // For example, a row with status PartTime and AverageHours 31.5 then passes that
                // test. It still gets StabilityPeriodStart only if LASTDAYWORKED_I <=
                // CalculatedHireDate.
                paidHoursCondition = " OR [AverageHours] >= 30.0";
            }

            // This query has unqualified table names, no CompanyID column and an ORDER BY on
            // GroupID, EmployeeID. The aggregate form below has none of these.
            if (aggGroup == null)
            {
                // Only rows with ActiveResult = 1 are listed. Last Day Worked falls back to
                // DEMPINAC when LASTDAYWORKED_I converts to integer 0. Inactive Date is NULL when
                // DEMPINAC is '1-1-1900'.
                return new TrackerReport("ACA Full-Time Status Results",
                            "A report of the latest calculated ACA employment full-time statuses.",
                            "SELECT EmployeeID,\n" +
                            "\t            u.LASTNAME AS [Employee Last Name],\n" +
                            "\t            u.FRSTNAME AS [Employee First Name],\n" +
                            "\t            EmployeeClass,\n" +
                            "\t            u.DIVISIONCODE_I AS [Division],\n" +
                            "\t            u.DEPRTMNT AS [Department],\n" +
                            "\t            GroupName AS [Measurement Group Name],\n" +
                            "\t            Description,\n" +
                            "\t            StatusForLastMeasurementPeriod AS [Previous Full-Time Status],\n" +
                            "\t            CASE WHEN StatusForThisMeasurementPeriod = 'Unknown' AND Description like 'This employee is a new hire that has not completed his/her initial measurement period.%' THEN 'Unknown - New Hire'\n" +
                            "\t\t\t        ELSE  StatusForThisMeasurementPeriod \n" +
                            "\t\t        END AS [Current Full Time Status],\n" +
                            "\t            CASE WHEN ([StatusForThisMeasurementPeriod] = 'FullTime'" + paidHoursCondition + ") AND u.LASTDAYWORKED_I <= CalculatedHireDate THEN StabilityPeriodStart\n" +
                            "\t\t\t        ELSE CAST(NULL AS DATE)\n" +
                            "\t\t        END AS [Coverage Must Be Offered By],\n" +
                            "\t            MeasurementPeriodStart AS [Measurement Period Start],\n" +
                            "\t            MeasurementPeriodEnd AS [Measurement Period End],\n" +
                            "\t            AverageHours AS [Average Hours],\n" +
                            "\t            CalculatedHireDate AS [Calculated Aca Hire Date],\n" +
                            "\t            u.STRTDATE AS [Hire Date],\n" +
                            "\t            u.BENADJDATE AS [Adjusted Hire Date],\n" +
                            "\t            CASE\n" +
                            "\t\t            WHEN CONVERT(INT, u.LASTDAYWORKED_I) = 0 THEN CONVERT(VARCHAR, u.DEMPINAC, 120)\n" +
                            "\t\t            ELSE CONVERT(VARCHAR, u.LASTDAYWORKED_I, 120)\n" +
                            "\t            END AS [Last Day Worked],\n" +
                            "\t            CASE u.DEMPINAC WHEN '1-1-1900' THEN CAST(NULL AS DATE)\n" +
                            "                    ELSE u.DEMPINAC END AS [Inactive Date]\n" +
                            "            from GS_AcaEligibilityStatuses s (NOLOCK)  \n" +
                            "            JOIN " + employeeView + " u (NOLOCK) on u.EMPLOYID = s.EmployeeID \n" +
                            "            where ActiveResult = 1 order by GroupID, EmployeeID",
                            "A listing of the ACA full-time status of each employee that is a member of a defined measurement group.",
                            string.Format("Last Inspected: {0}", lastInspected.ToString()));
            }

            // Built up by appending one SELECT per group company, each ending in " UNION ".
            string sqlQuery = "";
            // Every branch must keep the same column list and order, or the UNION fails in SQL
            // Server.
            foreach (AcaAggregateGroup.Company grpCompany in aggGroup.CompaniesInGroup)
            {
                // Single quotes are doubled so the ID can sit inside the '...' literal of the
                // CompanyID column; for example, O'Neil becomes 'O''Neil'. A null ID becomes ''.
                string companyLiteral = (grpCompany.ID ?? string.Empty).Replace("'", "''");
                // The ID is used as a bracketed database name, so a closing bracket is doubled;
                // AB]C becomes [AB]]C].
                string companyDatabase = "[" + (grpCompany.ID ?? string.Empty).Replace("]", "]]") + "]";
                // The CompanyID literal keeps rows from different companies distinct. Plain UNION
                // drops duplicate rows, so without it identical employee rows from two databases
                // would merge.
                sqlQuery += "SELECT EmployeeID, u.LASTNAME as [Employee Last Name], u.FRSTNAME as [Employee First Name], EmployeeClass, \n" +
                "\t            u.DIVISIONCODE_I AS [Division], \n" +
                "                u.DEPRTMNT as [Department], GroupName as [Measurement Group Name], Description,\n" +
                "            StatusForLastMeasurementPeriod as [Previous Full-Time Status], \n" +
                "                CASE WHEN StatusForThisMeasurementPeriod = 'Unknown' AND Description like 'This employee is a new hire that has not completed his/her initial measurement period.%' THEN 'Unknown - New Hire'\n" +
                "\t\t\t        ELSE  StatusForThisMeasurementPeriod \n" +
                "\t\t        END AS [Current Full Time Status],\n" +
                "\t            CASE WHEN ([StatusForThisMeasurementPeriod] = 'FullTime'" + paidHoursCondition + ") AND u.LASTDAYWORKED_I <= CalculatedHireDate THEN StabilityPeriodStart\n" +
                "\t\t\t        ELSE CAST(NULL AS DATE)\n" +
                "\t\t        END AS [Coverage Must Be Offered By], MeasurementPeriodStart as [Measurement Period Start], MeasurementPeriodEnd as [Measurement Period End], \n" +
                "            AverageHours as [Average Hours], CalculatedHireDate as [Calculated Aca Hire Date], u.STRTDATE as [Hire Date], u.BENADJDATE as [Adjusted Hire Date], \n" +
                "            case when CONVERT(int, u.LASTDAYWORKED_I) = 0 then convert(varchar, u.DEMPINAC, 120) else convert(varchar, u.LASTDAYWORKED_I, 120) end as [Last Day Worked],\n" +
                "\t            CASE u.DEMPINAC WHEN '1-1-1900' THEN CAST(NULL AS DATE)\n" +
                "                    ELSE u.DEMPINAC END AS [Inactive Date], '" + companyLiteral + "' as CompanyID\n" +
                "            from " + companyDatabase + "..GS_AcaEligibilityStatuses s (NOLOCK)  \n" +
                "            JOIN " + companyDatabase + ".." + employeeView + " u (NOLOCK) on u.EMPLOYID = s.EmployeeID \n" +
                "            where ActiveResult = 1 UNION ";
            }
            // Removes the final " UNION ", which is exactly 7 characters. If CompaniesInGroup is
            // empty, sqlQuery is "" and Substring throws ArgumentOutOfRangeException.
            sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 7);

            // Same titles and notes as the single-database report, except the description says
            // "full-time statuses" rather than "employment full-time statuses".
            return new TrackerReport("ACA Full-Time Status Results",
                "A report of the latest calculated ACA full-time statuses.",
                sqlQuery,
                "A listing of the ACA full-time status of each employee that is a member of a defined measurement group.",
                string.Format("Last Inspected: {0}", lastInspected.ToString()));
        }
    }
}
