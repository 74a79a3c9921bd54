/*
 * Builds SQL text for two tracker reports on Affordable Care Act coverage, one per employee and
 * one per covered dependent, each wrapped in a TrackerReport with a title, a description and a
 * "Last Inspected" line. Both reports follow the same path: with no aggregate group the query
 * reads unqualified tables joined to the given employee view. With a group, one SELECT per member
 * company is built against that company's database, tagged with a [Company] column, and the
 * SELECTs are joined with UNION. Only rows from the previous calendar year onward are returned, so
 * a run in year Y shows Y-1 and later.
 */
using Syvetix.AffordableCareAct;
using System;
using System.Text;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    /// <summary>
    /// Holds only static query builders and no state, so each call composes its SQL from its
    /// arguments alone.
    /// </summary>
    class Reports
    {

        /// <summary>
        /// Returns the coverage-verification report, which joins each coverage result to the
        /// employee view on EmployeeId. The view name is pasted into the SQL text as given, so it
        /// must name a view or table that exposes the Dynamics-style employee columns selected
        /// below.
        /// </summary>
        public static TrackerReport CoverageVerificationReport(string employeeView, DateTime lastInspected, int parentCompanyID, DynamicsAcaAggregateGroup aggGroup = null)
        {
            // Extra WHERE text shared by both query shapes; it stays empty except for one parent
            // company, so the filter normally adds nothing.
            string mpeForConfidentConstraint = string.Empty;

            // Only when parentCompanyID equals 1581 are results limited to measurement periods
            // that have already ended, meaning MeasurementPeriodEnd is no later than the server's
            // current time.
            if (parentCompanyID == 1581)
            {
                mpeForConfidentConstraint = " AND r.MeasurementPeriodEnd <= GETDATE()";
            }

            // Without an aggregate group, a single query runs against the current database, and no
            // [Company] column is produced.
            if (aggGroup == null)
            {
                // In the SQL, a LASTDAYWORKED_I that converts to integer 0 falls back to the
                // inactive date. A 1900-01-01 inactive date is shown as NULL. 'Unknown' full-time
                // status for a 'NewEmployee' row reads 'Unknown - New Hire'. Dates in Last Day
                // Worked use style 120, so they come back as text rather than dates.
                return new TrackerReport(
                    "Coverage Verification Results",
                    "A report detailing your employee's offer of coverage, enrollment election, and monthly coverage breakdown.",
                    @"SELECT [Year],
	                    EmployeeId AS [Employee ID],
	                    e.LASTNAME AS [EmployeeLastName],
	                    e.FRSTNAME AS [EmployeeFirstName],
	                    e.EMPLCLAS AS [Employee Class],
	                    e.DIVISIONCODE_I AS [Division],
	                    e.DEPRTMNT AS [Department],
	                    e.STRTDATE AS [Hire Date],
	                    e.BENADJDATE AS [Adjusted Hire Date],
	                    CASE
	                     WHEN CONVERT(INT, e.LASTDAYWORKED_I) = 0 THEN CONVERT(VARCHAR, e.DEMPINAC, 120)
	                     ELSE CONVERT(VARCHAR, e.LASTDAYWORKED_I, 120)
	                    END AS [Last Day Worked],
	                    CASE e.DEMPINAC
	                     WHEN '1-1-1900' THEN CAST(NULL AS DATE)
	                     ELSE e.DEMPINAC
	                    END AS [Inactive Date],
	                    CoverageStatus AS [Result],
	                    CASE WHEN FullTimeStatus = 'Unknown' and r.EmployeeType = 'NewEmployee' THEN 'Unknown - New Hire'
		                    ELSE r.FullTimeStatus
	                    END AS [Full-Time Status],
	                    CAST(FullTimeStartDate AS DATE) AS [Full-Time Start Date],
	                    StabilityStart AS [Stability Start],
	                    StabilityEnd AS [Stability End],
	                    CoverageOffered AS [Coverage Offered],
	                    MECSelfDesc AS [Minimum Essential Coverage Self],
	                    MECDepDesc AS [Minimum Essential Coverage Dependents],
	                    MinValDesc AS [Minimum Value Offering],
	                    AffordDesc AS [Affordable Minimum Value Offering]
                    FROM GS_AcaEmployeeCoverageResults r
                    JOIN " + employeeView + @" e ON e.EMPLOYID = r.EmployeeId
                    WHERE r.[Year] >= (YEAR(GETDATE()) - 1)" + mpeForConfidentConstraint + @"
                    ORDER BY EmployeeId",
                    String.Format("Last Inspected: {0}", lastInspected.ToString()),
                    "");
            }

            // For a group, one SELECT per company is appended, each ending in " UNION ", and the
            // trailing separator is cut off after the loop.
            StringBuilder sql = new StringBuilder();
            // An empty CompaniesInGroup leaves the builder empty, and the later Length -= 7 would
            // then make Length negative and throw ArgumentOutOfRangeException.
            foreach (AcaAggregateGroup.Company comp in aggGroup.CompaniesInGroup)
            {
                // Placeholder {0} is the employee view, {1} the company ID used both as the
                // database prefix and as the [Company] value, and {2} the optional
                // measurement-period filter. For companies A and B the result reads "SELECT … FROM
                // A..GS_AcaEmployeeCoverageResults … UNION SELECT … FROM B..… UNION ".
                sql.AppendFormat(@"SELECT [Year],
	                       EmployeeId AS [Employee ID],
	                       e.LASTNAME AS [EmployeeLastName],
	                       e.FRSTNAME AS [EmployeeFirstName],
	                       e.EMPLCLAS AS [Employee Class],
	                       e.DIVISIONCODE_I AS [Division],
	                       e.DEPRTMNT AS [Department],
	                       e.STRTDATE AS [Hire Date],
	                       e.BENADJDATE AS [Adjusted Hire Date],
	                       CASE
		                       WHEN CONVERT(INT, e.LASTDAYWORKED_I) = 0 THEN CONVERT(VARCHAR, e.DEMPINAC, 120)
		                       ELSE CONVERT(VARCHAR, e.LASTDAYWORKED_I, 120)
	                       END AS [Last Day Worked],
	                       CASE e.DEMPINAC
		                       WHEN '1-1-1900' THEN CAST(NULL AS DATE)
		                       ELSE e.DEMPINAC
	                       END AS [Inactive Date],
	                       CoverageStatus AS [Result],
	                       CASE
		                       WHEN FullTimeStatus = 'Unknown' AND
			                       r.EmployeeType = 'NewEmployee' THEN 'Unknown - New Hire'
		                       ELSE r.FullTimeStatus
	                       END AS [Full-Time Status],
	                       CAST(FullTimeStartDate AS DATE) AS [Full-Time Start Date],
	                       StabilityStart AS [Stability Start],
	                       StabilityEnd AS [Stability End],
	                       CoverageOffered AS [Coverage Offered],
	                       MECSelfDesc AS [Minimum Essential Coverage Self],
	                       MECDepDesc AS [Minimum Essential Coverage Dependents],
	                       MinValDesc AS [Minimum Value Offering],
	                       AffordDesc AS [Affordable Minimum Value Offering],
	                       '{1}' AS [Company]
                    FROM {1}..GS_AcaEmployeeCoverageResults r
                    JOIN {1}..{0} e ON e.EMPLOYID = r.EmployeeId
                    WHERE r.[Year] >= (YEAR(GETDATE()) - 1){2} UNION ", employeeView, comp.ID, mpeForConfidentConstraint);
            }
            // Removes the final " UNION ", which is exactly 7 characters (space, five letters,
            // space). The filter text in {2} sits before that separator, so it survives the trim.
            sql.Length -= 7;
            // The ORDER BY is appended once after the last SELECT, so it sorts the combined UNION
            // result rather than any single company's rows.
            sql.Append(" order by EmployeeId");

            // Same title and description as the single-database branch, so callers get one report
            // identity whether or not a group is used.
            return new TrackerReport(
                "Coverage Verification Results",
                "A report detailing your employee's offer of coverage, enrollment election, and monthly coverage breakdown.",
                sql.ToString(),
                String.Format("Last Inspected: {0}", lastInspected.ToString()),
                "");
        }

        /// <summary>
        /// Returns the dependent-coverage report. Unlike the coverage-verification report, it takes
        /// no parent company and never applies the measurement-period filter.
        /// </summary>
        public static TrackerReport DependentCoveragesReport(string employeeView, DateTime lastInspected, DynamicsAcaAggregateGroup aggGroup = null)
        {
            return new TrackerReport(
                "Employee-Dependent Coverages Report",
				"A report detailing employee and dependent coverage information by month.",
                GetMonthByMonthSql(aggGroup, employeeView),
                "Last Inspected: " + lastInspected.ToString(), string.Empty);
        }

        /// <summary>
        /// Produces the month-by-month dependent query. Each row is one covered individual for one
        /// year, with twelve monthly flags and a derived CoveredAll12Months bit.
        /// </summary>
        private static string GetMonthByMonthSql(DynamicsAcaAggregateGroup aggGroup, string employeeView) {
            // Single-database form, ordered by employee and then year. CoveredAll12Months is 1
            // only when all twelve MonthNCovered values equal 1. A NULL in any month fails its
            // equality test and yields 0.
            if (aggGroup == null) {
                return
                    @"SELECT 
	                        d.EmployeeID	
	                        ,d.LastName AS [CoveredIndividualLastName]
	                        ,d.FirstName AS [CoveredIndividualFirstName]
	                        ,d.MiddleName AS [CoveredIndividualMiddleName]
	                        ,d.SocialSecurityNumber AS [CoveredIndividualSSN]
	                        ,d.BirthDate AS [CoveredIndividualDOB]
	                        ,d.Relationship
	                        ,d.[Year]	
	                        ,CAST(
		                        CASE
			                        WHEN d.Month1Covered = 1 AND
			                         d.Month2Covered = 1 AND
			                         d.Month3Covered = 1 AND
			                         d.Month4Covered = 1 AND
			                         d.Month5Covered = 1 AND
			                         d.Month6Covered = 1 AND
			                         d.Month7Covered = 1 AND
			                         d.Month8Covered = 1 AND
			                         d.Month9Covered = 1 AND
			                         d.Month10Covered = 1 AND
			                         d.Month11Covered = 1 AND
			                         d.Month12Covered = 1
			                        THEN 1
			                        ELSE 0
		                        END AS BIT) as [CoveredAll12Months]
	                        ,d.Month1Covered AS [CoveredJan]
	                        ,d.Month2Covered AS [CoveredFeb]
	                        ,d.Month3Covered AS [CoveredMar]
	                        ,d.Month4Covered AS [CoveredApr]
	                        ,d.Month5Covered AS [CoveredMay]
	                        ,d.Month6Covered AS [CoveredJune]
	                        ,d.Month7Covered AS [CoveredJuly]
	                        ,d.Month8Covered AS [CoveredAug]
	                        ,d.Month9Covered AS [CoveredSept]
	                        ,d.Month10Covered AS [CoveredOct]
	                        ,d.Month11Covered AS [CoveredNov]
	                        ,d.Month12Covered AS [CoveredDec]
                        FROM GS_Aca1095Dependents d
                        JOIN " + employeeView + @" e ON e.EMPLOYID = d.EmployeeID
                        WHERE d.[Year] >= (YEAR(GETDATE()) - 1)
                        ORDER BY d.EmployeeID, d.[Year];";
            }

            // Same trailing-UNION pattern as the coverage report: one SELECT per company, then the
            // last separator is trimmed.
            StringBuilder sql = new StringBuilder();
            // As with the coverage report, an empty company list would leave nothing to trim, and
            // the Length -= 7 below would throw.
            foreach (AcaAggregateGroup.Company comp in aggGroup.CompaniesInGroup) {
                // The company ID is concatenated straight into the text rather than passed as a
                // format argument. It serves as the [Company] value, the database prefix for
                // GS_Aca1095Dependents and the prefix for the employee view. AppendFormat still
                // parses the whole string, so any braces inside the ID or view name would be read
                // as format items.
                sql.AppendFormat(
                    @"SELECT 
                            '" + comp.ID + @"' AS [Company]
                            ,d.EmployeeID	
	                        ,d.LastName AS [CoveredIndividualLastName]
	                        ,d.FirstName AS [CoveredIndividualFirstName]
	                        ,d.MiddleName AS [CoveredIndividualMiddleName]
	                        ,d.SocialSecurityNumber AS [CoveredIndividualSSN]
	                        ,d.BirthDate AS [CoveredIndividualDOB]
	                        ,d.Relationship
	                        ,d.[Year]	
	                        ,CAST(
		                        CASE
			                        WHEN d.Month1Covered = 1 AND
			                         d.Month2Covered = 1 AND
			                         d.Month3Covered = 1 AND
			                         d.Month4Covered = 1 AND
			                         d.Month5Covered = 1 AND
			                         d.Month6Covered = 1 AND
			                         d.Month7Covered = 1 AND
			                         d.Month8Covered = 1 AND
			                         d.Month9Covered = 1 AND
			                         d.Month10Covered = 1 AND
			                         d.Month11Covered = 1 AND
			                         d.Month12Covered = 1
			                        THEN 1
			                        ELSE 0
		                        END AS BIT) as [CoveredAll12Months]
	                        ,d.Month1Covered AS [CoveredJan]
	                        ,d.Month2Covered AS [CoveredFeb]
	                        ,d.Month3Covered AS [CoveredMar]
	                        ,d.Month4Covered AS [CoveredApr]
	                        ,d.Month5Covered AS [CoveredMay]
	                        ,d.Month6Covered AS [CoveredJune]
	                        ,d.Month7Covered AS [CoveredJuly]
	                        ,d.Month8Covered AS [CoveredAug]
	                        ,d.Month9Covered AS [CoveredSept]
	                        ,d.Month10Covered AS [CoveredOct]
	                        ,d.Month11Covered AS [CoveredNov]
	                        ,d.Month12Covered AS [CoveredDec]
                       FROM " + comp.ID + @"..GS_Aca1095Dependents d
                       JOIN " + comp.ID + @".." + employeeView + @" e ON e.EMPLOYID = d.EmployeeID
                       WHERE d.[Year] >= (YEAR(GETDATE()) - 1) UNION ");
            }
            // Drops the final 7-character " UNION " so the statement ends at the last company's
            // WHERE clause.
            sql.Length -= 7;
            // Applies one ordering by employee and year to the combined rows from every company.
            // This branch, unlike the single-database one, has no trailing semicolon.
            sql.Append(" ORDER BY d.EmployeeID, d.[Year]");

            // Returns only the SQL text; the calling method wraps it in the TrackerReport.
            return sql.ToString();
        }
    }
}
