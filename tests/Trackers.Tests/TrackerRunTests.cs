using System.Reflection;
using System.Threading;
using Syvetix.PayrollInspector.Trackers;
using Xunit;

namespace Trackers.Tests
{
	/// <summary>
	/// An inspection of the tax-rate and SSN trackers against the vendor services stand-in,
	/// run the way a widget's "inspect now" runs it (Tracker.CheckForAlertsOnNewThread's worker).
	/// </summary>
	[Collection("GP database")]
	public class TrackerRunTests : IClassFixture<VendorServices>
	{
		private readonly GpDatabase db;

		public TrackerRunTests(GpDatabase db, VendorServices services)
		{
			this.db = db;
		}

		private static void Inspect(Tracker tracker)
		{
			typeof(Tracker).GetMethod("CheckForAlertsInternalThreaded", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(tracker, new object[] { CancellationToken.None });
		}

		[Fact]
		public void RatesChangedInspectionFlagsALocalCodeThatDiffersFromItsSyvetixCode()
		{
			db.Execute("DELETE FROM gslmapping");
			db.Execute("INSERT INTO gslmapping (gplocaltax, gslocaltax) VALUES ('PITEIT', 'E700102')");
			Tracker tracker = db.LoadTracker("TrackerRatesChanged.dll");

			Inspect(tracker);

			Assert.Equal(TrackerStates.Alert, tracker.TrackerState);
			Assert.Equal(1, tracker.AlertCount);
			Assert.Contains("first calculation step", (string)db.Scalar("SELECT Differences FROM GS_TrackerTaxRatesResults WHERE GPLocalTaxCodeID = 'PITEIT' AND PerfectMatch = 0"));
		}

		[Fact]
		public void SSNVInspectionStopsWhenTheServiceRefusesTheCompany()
		{
			Tracker tracker = db.LoadTracker("TrackerSSNV.dll");

			Inspect(tracker);

			Assert.Equal(TrackerStates.Errored, tracker.TrackerState);
			Assert.StartsWith("SSN Verification is not available", tracker.ErrorPublicMessage);
		}
	}
}
