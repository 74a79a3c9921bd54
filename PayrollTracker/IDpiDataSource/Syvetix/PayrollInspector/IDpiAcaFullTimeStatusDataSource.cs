namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// A data source the full-time status tracker can inspect.
    /// </summary>
    public interface IDpiAcaFullTimeStatusDataSource
    {
    }
}
