/*
 * Declares what the updater needs from a product: application or service, name, start arguments,
 * apps to close, folders to update, silent-check timing, and the updates needed for a database.
 */
namespace Syvetix.GSUtils
{
	public enum SupportedProductType
	{
		Application,
		Service
	}

	/// <summary>
	/// A product the updater can update.
	/// </summary>
	public interface ISupportedProductInfo
	{
		SupportedProductType ProductType { get; }
		string ID { get; }
		string ProductName { get; }
		string StartUpArgs { get; }
		string StartOnFinish { get; }
		string[] GetAppsToClose();
		string[] GetUpdateDirs();
		UpdateHistoryCollection.TimeInterval TimeIntervalForSilentUpdateChecks { get; }
		int IntervalToWaitBetweenSilentUpdateChecks { get; }
		UpdateCollection GetNeededUpdates(string dbname);
	}
}
