namespace Syvetix.PayrollInspector.Mapping
{
    /// <summary>
    /// One row of the tax code map.
    /// </summary>
    public class TaxCodeMapRow
    {
    }
}
