namespace Syvetix.PayrollInspector.New
{
    /// <summary>
    /// The code picker as the new-codes wizard places it.
    /// </summary>
    public class GSCodePicker : Syvetix.PayrollInspector.GSCodePicker
    {
    }
}
