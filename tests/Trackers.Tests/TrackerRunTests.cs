/*
 * Runs the tax-rate, SSN and address tracker inspections against the shared database and checks
 * the state, alert count and result rows each one leaves. Each test first writes the rows it
 * depends on, then loads a tracker from its assembly through the database fixture. The three
 * inspection tests run the tracker's private worker on a separate thread through Inspect. The
 * batch test instead calls the SSN tracker's private submit and update steps directly, and polls
 * until the pending row resolves.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.Trackers.TrackerSSNV;
using Xunit;

namespace Trackers.Tests
{
	/// <summary>
	/// An inspection of the tax-rate, address and SSN trackers against the vendor services stand-in,
	/// run the way a widget's "inspect now" runs it (Tracker.CheckForAlertsOnNewThread's worker).
	/// </summary>
	[Collection("GP database")]
	public class TrackerRunTests : IClassFixture<VendorServices>
	{
		private readonly GpDatabase db;

		/// <summary>
		/// Asking for the services fixture makes xUnit create it once for the class, before any
		/// test runs, even though only the database is kept.
		/// </summary>
		public TrackerRunTests(GpDatabase db, VendorServices services)
		{
			this.db = db;
		}

		// On a thread of its own, as CheckForAlertsOnNewThread runs it.
		internal static void Inspect(Tracker tracker)
		{
			// The private worker is found by its name, so renaming it makes GetMethod return null
			// and the Invoke throw; CancellationToken.None means the run is never cancelled.
			var worker = new Thread(() => typeof(Tracker).GetMethod("CheckForAlertsInternalThreaded", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(tracker, new object[] { CancellationToken.None }));
			worker.Start();
			// Join blocks until the worker returns, so the assertions read the tracker's final
			// state and rows.
			worker.Join();
		}

		[Fact]
		public void RatesChangedInspectionFlagsALocalCodeThatDiffersFromItsSyvetixCode()
		{
			// Emptying the mapping table and inserting one pair leaves a single local code to
			// compare, which is why AlertCount must be exactly 1.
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
			// Nothing is seeded here: the test depends on the service refusing the company before
			// any batch work starts.
			Tracker tracker = db.LoadTracker("TrackerSSNV.dll");

			Inspect(tracker);

			Assert.Equal(TrackerStates.Errored, tracker.TrackerState);
			Assert.StartsWith("SSN Verification is not available", tracker.ErrorPublicMessage);
		}

		[Fact]
		public void AddressInspectionSuggestsTheStandardizedStreet()
		{
			// Rewriting CHEN0001's primary address in long form gives the inspection something to
			// abbreviate.
			db.Execute("UPDATE UPR00102 SET ADDRESS1 = '245 North High Street', ZIPCODE = '43215' WHERE EMPLOYID = 'CHEN0001' AND ADRSCODE = 'PRIMARY'");
			Tracker tracker = db.LoadTracker("TrackerEEAddresses.dll");

			Inspect(tracker);

			Assert.Equal(TrackerStates.Alert, tracker.TrackerState);
			// Joins each results row to its suggestion row on AddressTrackerResults_ID; the cast
			// to string assumes the query returns text.
			string Suggested(string employee) => (string)db.Scalar("SELECT s.SuggestedAddress1 FROM GS_EEAddressTrackerResults r JOIN GS_EEAddressTrackerResultSuggestions s ON s.AddressTrackerResults_ID = r.AddressTrackerResults_ID WHERE r.EmployeeID = '" + employee + "'");
			// Upper-casing the suggestion makes the comparison independent of the case the service
			// returns.
			Assert.Equal("245 N HIGH ST", Suggested("CHEN0001").ToUpperInvariant());
			// the sample's own addresses: one as written, one with its street abbreviated
			Assert.Equal("AddressIsCorrect", db.Scalar("SELECT Result FROM GS_EEAddressTrackerResults WHERE EmployeeID = 'ACKE0001'"));
			Assert.Equal("900 SHERIDAN RD", Suggested("EVAN0001").ToUpperInvariant());
			Assert.Equal("InvalidAddress", db.Scalar("SELECT Result FROM GS_EEAddressTrackerResults WHERE EmployeeID = 'KING0001'"));
		}

		[Fact]
		public void SSNVBatchIsSubmittedAndItsVerifiedResultsRecorded()
		{
			// Behind the entitlement gate: the batch steps of the inspection, with a record the
			// Social Security stand-in holds.
			db.Execute("DELETE FROM GS_SSNVTrackerResults");
			// Gives KING0001 the SSN, name and birth date of the record the Social Security
			// service holds.
			db.Execute("UPDATE UPR00100 SET SOCSCNUM = '123456789', FRSTNAME = 'John', LASTNAME = 'Smith', BRTHDATE = '1980-05-01' WHERE EMPLOYID = 'KING0001'");
			Tracker tracker = db.LoadTracker("TrackerSSNV.dll");
			var gs = new GSService(Guid.NewGuid().ToString());
			var employees = PackageStuffs.GetEmployeesWithChangedSSNOrNames(db.ConnectionString, tracker.FilteredEmployeesViewName, CancellationToken.None, false, false);
			// Invokes a private SSNVTracker instance method by name with the given arguments and
			// returns its result.
			Func<string, object[], object> call = (name, args) => typeof(SSNVTracker).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tracker, args);

			call("SubmitBatch", new object[] { employees, gs, "pass", "test", CancellationToken.None });
			Assert.Equal("Pending", db.Scalar("SELECT ErrorCode FROM GS_SSNVTrackerResults WHERE EmployeeID = 'KING0001'"));

			// Polls every 2 seconds for up to 40 seconds, about 20 rounds at most, stopping as
			// soon as the row leaves Pending.
			DateTime until = DateTime.Now.AddSeconds(40);
			while ((string)db.Scalar("SELECT ErrorCode FROM GS_SSNVTrackerResults WHERE EmployeeID = 'KING0001'") == "Pending" && DateTime.Now < until)
			{
				Thread.Sleep(2000);
				// Each entry pairs a batch key with its pending employees, and both are passed on
				// to the status update.
				foreach (DictionaryEntry batch in (IDictionary)call("GetPendingEmployeesByBatch", new object[0]))
					call("UpdateEmployeeStatusesFromBatch", new object[] { gs, batch.Key, "test", CancellationToken.None, batch.Value });
			}

			// If polling timed out, the row is still Pending and the test fails here.
			Assert.Equal("Valid", db.Scalar("SELECT ErrorCode FROM GS_SSNVTrackerResults WHERE EmployeeID = 'KING0001'"));
			// CHEN0001 was not given a matching record, so the batch reports NoRecord for it.
			Assert.Equal("NoRecord", db.Scalar("SELECT ErrorCode FROM GS_SSNVTrackerResults WHERE EmployeeID = 'CHEN0001'"));
			Assert.Equal("SucceededVerification", db.Scalar("SELECT LastChangedReason FROM GSDPIChecksums WHERE PrimaryID = 'KING0001' AND ChecksumKey = 'SSNVTracker'"));
		}
	}
}
