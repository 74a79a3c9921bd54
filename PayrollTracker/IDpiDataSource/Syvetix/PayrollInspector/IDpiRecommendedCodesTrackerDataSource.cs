namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// What the recommended tax codes trackers read from a payroll database.
    /// </summary>
    public interface IDpiRecommendedCodesTrackerDataSource
    {
        string EmployeePSDField { get; }

        int GetTotalInspectionCount(string trackerID);

        object GetResultStatistics(string trackerID);
    }
}
