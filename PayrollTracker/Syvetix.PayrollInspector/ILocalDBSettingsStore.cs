namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// A key/value settings store; a missing key reads as null.
    /// </summary>
    public interface ILocalDBSettingsStore
    {
        string this[string key] { get; set; }
    }
}
