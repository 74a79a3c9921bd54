/*
 * Exercises the recommend-tax-codes trackers at two levels. The first class builds
 * GeoTaxCodeComparison objects in memory and checks the verdict each reaches, which rows and
 * Update choices GeoEmpFixRow offers for them, and how the Indiana home-address history rewrites
 * the record to be geocoded. The second class loads both trackers from their DLL against the
 * shared GP database collection fixture. Before any of its tests run, VendorServices starts a
 * local service process and points this process's service configuration and cached clients at it.
 * Its tests drive settings, the resolution wizard, a full inspection, report queries and data
 * helpers, then read the database to confirm what each step wrote.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GSClientSecurityCommon.GeocodeSecureService;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Geocode;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes;
using Xunit;
using Facts = IDpiDataSource.EmployeeMemorizedFacts;
using HomeAddressHistory = IDpiDataSource.HomeAddressHistory;

namespace Trackers.Tests
{
	/// <summary>
	/// Needs no database: every comparison and employee record is built in memory, and GeoEmpFixRow
	/// gets an empty or null package-location list.
	/// </summary>
	public class RecommendCodesTests
	{
		#region Recommended tax codes: what the comparison decides and what the apply page offers

		/// <summary>
		/// Both sides of the code use the given id, and each readable description appends " Tax" to
		/// it. An empty id, as in the removal case, gives a code object with blank IDs rather than
		/// a null code.
		/// </summary>
		private static TaxCodeInfo Code(string id, string jurisdictionType = "Local")
		{
			return new TaxCodeInfo { GSTaxCodeID = id, GSTaxCodeDescriptionReadable = id + " Tax", TheirTaxCodeID = id, TheirTaxCodeDescriptionReadable = id + " Tax", JurisdictionType = jurisdictionType };
		}

		/// <summary>
		/// Builds a comparison for one fixed employee. Passing no uncertain IDs leaves IsCertain
		/// true and the candidate list null; passing any makes the comparison uncertain and turns
		/// each ID into a candidate code. Because of params, callers must give jurisdictionType and
		/// taxType positionally before listing candidates.
		/// </summary>
		private static GeoTaxCodeComparison Comparison(TaxCodeInfo existing, TaxCodeInfo desired, string jurisdictionType = "Local", string taxType = "Local", params string[] uncertain)
		{
			// This record is both handed to the facts and stored as WorkRecord, and the errored
			// case later sets its error text through WorkRecord.
			var workRecord = new GeocodeWorkRecord { HomeCity = "Pittsburgh", HomeState = "PA", WorkLocationWithPresetExplicitJurisdictions = "MAIN" };
			return new GeoTaxCodeComparison
			{
				EmployeeFacts = new Facts(7, "ACKE0001", 0, "Ann Acker", false, workRecord),
				WorkRecord = workRecord,
				JurisdictionType = jurisdictionType,
				TaxType = taxType,
				TaxCodeExisting = existing,
				TaxCodeDesired = desired,
				IsCertain = uncertain.Length == 0,
				UncertainTaxCodePossibilities = uncertain.Length == 0 ? null : uncertain.Select(u => Code(u)).ToList(),
				EmployeeJurisdictions = new List<GeocodeResultJurisdiction>()
			};
		}

		/// <summary>
		/// Each row holds a comparison, the verdict ConflictType should give, whether the apply
		/// page shows a row for it, and whether rbUpdate is visible there without a review.
		/// </summary>
		public static IEnumerable<object[]> Comparisons()
		{
			// comparison, expected verdict, offered as a row on the apply page, Update offered without a review
			yield return new object[] { Comparison(Code("PA-A"), Code("PA-A")), GeoTaxCodeConflictType.WeBeCool, false, false };
			// Nothing exists and PA-B is wanted, so the code is expected to be added, with Update
			// offered directly.
			yield return new object[] { Comparison(null, Code("PA-B")), GeoTaxCodeConflictType.MissingCodeMustBeAdded, true, true };
			// The desired code has an empty ID rather than being null; the test expects this to
			// read as a code to remove.
			yield return new object[] { Comparison(Code("PA-A"), Code("")), GeoTaxCodeConflictType.ExtraCodeMustBeRemoved, true, true };
			yield return new object[] { Comparison(Code("PA-A"), Code("PA-B")), GeoTaxCodeConflictType.WrongCodeMustBeSwitchedOut, true, true };
			// With no code on either side and two candidates, the verdict is Uncertain; the row is
			// shown, but rbUpdate stays hidden.
			yield return new object[] { Comparison(null, null, "Local", "Local", "PA-B", "PA-C"), GeoTaxCodeConflictType.Uncertain, true, false };
			// The existing PA-C is one of the candidates PA-B and PA-C, so no conflict is expected
			// even though the desired code is null.
			yield return new object[] { Comparison(Code("PA-C"), null, "Local", "Local", "PA-B", "PA-C"), GeoTaxCodeConflictType.WeBeCool, false, false };
			// A missing state withholding code is offered with rbUpdate hidden;
			// UpdateAllMarksOnlyCodesThatNeedNoReview expects it to need ObtainedManualReview
			// first.
			yield return new object[] { Comparison(null, Code("PA", "State"), "State", "Withholding"), GeoTaxCodeConflictType.MissingCodeMustBeAdded, true, false };
			// Neither side has a code, so the error text on the work record is what the test
			// expects to make the verdict Errored and leave no row.
			var errored = Comparison(null, null);
			errored.WorkRecord.GeocodeErrorInformation = "Address not found";
			yield return new object[] { errored, GeoTaxCodeConflictType.Errored, false, false };
		}

		/// <summary>
		/// Checks the verdict first, then wraps the single comparison in a fix row for the basic
		/// tracker and counts its per-code controls: one when a change is offered, none otherwise.
		/// Find is called with searchAllChildren false, so rbUpdate must be a direct child of the
		/// code's control.
		/// </summary>
		[Theory]
		[MemberData(nameof(Comparisons))]
		public void ApplyPageOffersEachSuggestedChange(GeoTaxCodeComparison comparison, GeoTaxCodeConflictType verdict, bool offered, bool updateOffered)
		{
			Assert.Equal(verdict, comparison.ConflictType);

			var row = new GeoEmpFixRow("RecommendTaxCodesBasicTracker", new[] { comparison }, false, new List<Syvetix.GSUtils.GreatPlains.PackageLocation>());

			Assert.Equal(offered ? 1 : 0, row.SingleTaxCodeControls.Count());
			if (offered)
				Assert.Equal(updateOffered, row.SingleTaxCodeControls.Single().Controls.Find("rbUpdate", false).Single().Visible);
		}

		/// <summary>
		/// Only the missing local code qualifies for update at first. After ObtainedManualReview is
		/// set, the state withholding code qualifies as well, while the uncertain one still does
		/// not. SetEligibleCodesToRemindLater is then expected to clear ShouldRepair on both
		/// without setting ShouldIgnore.
		/// </summary>
		[Fact]
		public void UpdateAllMarksOnlyCodesThatNeedNoReview()
		{
			var missing = Comparison(null, Code("PA-B"));
			var uncertain = Comparison(null, null, "Local", "Local", "PA-B", "PA-C");
			var stateWithholding = Comparison(null, Code("PA", "State"), "State", "Withholding");
			var row = new GeoEmpFixRow("RecommendTaxCodesBasicTracker", new[] { missing, uncertain, stateWithholding }, false, null);

			row.SetEligibleCodesToUpdate();
			Assert.True(missing.ShouldRepair);
			Assert.False(uncertain.ShouldRepair);
			Assert.False(stateWithholding.ShouldRepair);

			// A reviewed state withholding code may be updated too.
			stateWithholding.ObtainedManualReview = true;
			row.SetEligibleCodesToUpdate();
			Assert.True(stateWithholding.ShouldRepair);

			row.SetEligibleCodesToRemindLater();
			Assert.False(missing.ShouldRepair || stateWithholding.ShouldRepair || missing.ShouldIgnore);
		}
		#endregion

		#region Indiana: the home address geocoded is the one from the Indiana history

		/// <summary>
		/// The current home is always 1 Current St, Current, ZIP 11111, in homeState, and the
		/// Indiana history keeps the records in the order passed.
		/// </summary>
		private static Facts Employee(string homeState, string workState, params HomeAddressHistory[] history)
		{
			var record = new GeocodeWorkRecord { HomeAddressOne = "1 Current St", HomeCity = "Current", HomeState = homeState, HomeZip = "11111", WorkState = workState };
			var facts = new Facts(1, "E1", 0, "Eve", false, record);
			facts.IndianaHomeAddressHistories = history.ToList();
			return facts;
		}

		/// <summary>
		/// The city is the second space-separated word of street, so "5 First St" gives First, and
		/// street needs at least two words. The timestamp is daysAgo days before now.
		/// </summary>
		private static HomeAddressHistory Home(string street, string state, string zip, int daysAgo)
		{
			return new HomeAddressHistory { HomeAddressOne = street, City = street.Split(' ')[1], State = state, Zip = zip, Timestamp = DateTimeOffset.Now.AddDays(-daysAgo) };
		}

		/// <summary>
		/// Each case lists the history newest first, then gives the street, state, ZIP and ZIP
		/// extension expected afterwards. An empty extension marks an applied Indiana address
		/// without +4, while null marks a record left alone whose extension was never set.
		/// </summary>
		public static IEnumerable<object[]> IndianaCases()
		{
			// Living in Indiana: the first Indiana address of the history, ZIP+4 split.
			yield return new object[] { Employee("IN", "IN", Home("9 Later St", "IN", "46202", 10), Home("5 First St", "IN", "46201-1234", 400)), "5 First St", "IN", "46201", "1234" };
			// Living elsewhere now but oldest recorded home in Indiana: that address.
			yield return new object[] { Employee("OH", "OH", Home("3 Ohio St", "OH", "43004", 20), Home("2 Indy St", "IN", "46204", 900)), "2 Indy St", "IN", "46204", "" };
			// No Indiana anywhere: unchanged.
			yield return new object[] { Employee("OH", "OH", Home("3 Ohio St", "OH", "43004", 20)), "1 Current St", "OH", "11111", null };
		}

		/// <summary>
		/// The return value is ignored and the fields are read back from
		/// facts.GeocodeEmployeeRecord, so the check must change the facts' record in place. For
		/// example, 46201-1234 is expected as HomeZip 46201 and HomeZipExtension 1234.
		/// </summary>
		[Theory]
		[MemberData(nameof(IndianaCases))]
		public void IndianaHistoryDecidesTheGeocodedHomeAddress(Facts facts, string street, string state, string zip, string zipExtension)
		{
			GeocodeMethods.CheckForEffectiveAddressedBasedOnINCompliance(facts);

			Assert.Equal(street, facts.GeocodeEmployeeRecord.HomeAddressOne);
			Assert.Equal(state, facts.GeocodeEmployeeRecord.HomeState);
			Assert.Equal(zip, facts.GeocodeEmployeeRecord.HomeZip);
			Assert.Equal(zipExtension, facts.GeocodeEmployeeRecord.HomeZipExtension);
		}

		#endregion
	}
}

namespace Trackers.Tests
{
	/// <summary>
	/// The vendor web-services stand-in (stubs/SyvetixServices, built beforehand) on a free port, with
	/// this process's service endpoints pointed at it.
	/// </summary>
	public sealed class VendorServices : IDisposable
	{
		/// <summary>
		/// The local service process; Dispose kills it if it is still running.
		/// </summary>
		private readonly Process server;
		/// <summary>
		/// Path of the temporary configuration file written for this process, deleted on dispose.
		/// </summary>
		private readonly string config;

		/// <summary>The stand-in's data files, e.g. data/sqlupdates for the update feed.</summary>
		public string DataFolder { get; }

		/// <summary>
		/// Order matters here. The port is known only once the process has started, the
		/// configuration text embeds that port, and the cached clients are cleared last so the next
		/// service call builds them from the new file.
		/// </summary>
		public VendorServices()
		{
			// Starts the services DLL on a free port, reporting the port and the DLL's path; the
			// data folder sits beside that DLL.
			server = GpDatabase.StartStandIn("SyvetixServices", "SyvetixServices.dll", free => free.ToString(), out int port, out string standIn);
			DataFolder = Path.Combine(Path.GetDirectoryName(standIn), "data");

			// The program reads its endpoints from its .config; the test process gets one of its own.
			config = Path.Combine(Path.GetTempPath(), "trackers-tests-services-" + port + ".config");
			// Sets the update and proxy-test URLs in appSettings and declares two client endpoints
			// on the same port. Both endpoints use a binding whose maxReceivedMessageSize is
			// Int32.MaxValue, so large replies are not refused by the default limit.
			File.WriteAllText(config,
				"<?xml version=\"1.0\"?><configuration>" +
				$"<appSettings><add key=\"UpdateServiceUrl\" value=\"http://127.0.0.1:{port}/gsservice.asmx\" /><add key=\"ProxyTestUrl\" value=\"http://127.0.0.1:{port}/\" /></appSettings><system.serviceModel><bindings><basicHttpBinding><binding name=\"big\" maxReceivedMessageSize=\"2147483647\" /></basicHttpBinding></bindings><client>" +
				$"<endpoint address=\"http://127.0.0.1:{port}/gsservice.asmx\" binding=\"basicHttpBinding\" bindingConfiguration=\"big\" contract=\"GSSecureService.GSSecureServiceSoap\" name=\"GSSecureServiceSoap\" />" +
				$"<endpoint address=\"http://127.0.0.1:{port}/geocodeservice.asmx\" binding=\"basicHttpBinding\" bindingConfiguration=\"big\" contract=\"GeocodeSecureService.GeocodeServiceSoap\" name=\"GeocodeServiceSoap\" />" +
				"</client></system.serviceModel></configuration>");
			// On the .NET Framework, APP_CONFIG_FILE names the file ConfigurationManager loads for
			// the domain; it takes effect on the first read after the cached configuration is
			// dropped below.
			AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", config);
			// Mono reads the file named in the domain's own setup, which SetData does not change.
			var setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(AppDomain.CurrentDomain) as AppDomainSetup;
			if (setup != null)
				setup.ConfigurationFile = config;
			// Mono keeps the configuration it read first; dropping it makes the next read take this file.
			object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
			// Both lookups tolerate nulls, so a runtime without these private fields simply skips
			// the reset.
			system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
			// The program keeps one client per service; earlier ones point at an earlier stand-in.
			typeof(Utils).GetField("_geoWSDontUseDirectly", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(Utils).GetField("_gsDontUseDirectly", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			// The cached transmit URL is cleared as well. These three lookups are not
			// null-checked, so if a field cannot be found the fixture fails at this point.
			typeof(Syvetix.GSUtils.Transmit).GetField("serviceUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		public void Dispose()
		{
			// Waits up to five seconds for the process to exit before deleting the configuration
			// file.
			if (!server.HasExited)
				server.Kill();
			server.WaitForExit(5000);
			File.Delete(config);
		}
	}

	/// <summary>
	/// The two recommend-codes trackers as the program joins them: loaded from their DLL by
	/// reflection, then settings (SetupControl), resolution (ResolveAlertsDialogForm) and reports.
	/// </summary>
	[Collection("GP database")]
	public class RecommendCodesJobTests : IClassFixture<VendorServices>
	{
		/// <summary>
		/// Shared database from the "GP database" collection. Tests in a collection run one after
		/// another, so each sees the others' writes unless it undoes them.
		/// </summary>
		private readonly GpDatabase db;

		/// <summary>
		/// The VendorServices argument is not kept; requesting it is what makes xUnit create the
		/// class fixture, and with it the service configuration, before the first test.
		/// </summary>
		public RecommendCodesJobTests(GpDatabase db, VendorServices services)
		{
			this.db = db;
		}

		/// <summary>
		/// Opens a fresh data source on the shared database for tests that do not need to keep it.
		/// </summary>
		private Tracker Load(string id)
		{
			var source = new GPDpiDataSource(db.ConnectionString);
			source.InitializeDataSource(false);
			return Load(id, source);
		}

		/// <summary>
		/// Creates every Tracker type in TrackerRecommendCodes.dll beside the test assembly,
		/// non-public constructors included. It checks the registration levels of the basic and
		/// enterprise trackers, then initialises the requested one for the test company. Single
		/// throws if either ID is absent or appears twice.
		/// </summary>
		private Tracker Load(string id, GPDpiDataSource source)
		{
			string path = Path.Combine(Path.GetDirectoryName(typeof(RecommendCodesJobTests).Assembly.Location), "TrackerRecommendCodes.dll");
			var trackers = Assembly.LoadFile(path).GetTypes().Where(t => typeof(Tracker).IsAssignableFrom(t)).Select(t => (Tracker)Activator.CreateInstance(t, true)).ToList();
			Assert.Equal(TrackerRegistrationLevels.AnonymousFree, trackers.Single(t => t.ID == "RecommendTaxCodesBasicTracker").SupportedRegistrationLevel);
			Assert.Equal(TrackerRegistrationLevels.TrackerSubscription, trackers.Single(t => t.ID == "RecommendTaxCodesEnterpriseTracker").SupportedRegistrationLevel);

			Tracker tracker = trackers.Single(t => t.ID == id);
			tracker.InitTracker(source, true, LocalDBSettingsStore.MySettings, GpDatabase.ParentCompanyID, GpDatabase.ChildCompanyID, "TWO", GpDatabase.EIN);
			Assert.True(tracker.Initialized);
			return tracker;
		}

		/// <summary>
		/// Pumping the message loop once after Show gives the form and its children handles before
		/// the test reads them; disposing the returned form closes it.
		/// </summary>
		private static Form Host(Control control)
		{
			var form = new Form();
			form.Controls.Add(control);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// The choices are made inside the using block, but the stored values are read only after
		/// the form is disposed, so saving is expected by then. Unchecking cbLocal should store
		/// False under AlertLocalTax, and signing the NJ-resident, PA-worksite agreement should
		/// store a value starting "True~".
		/// </summary>
		[Fact]
		public void SettingsListReciprocityAgreementsAndStoreTheChoices()
		{
			Tracker tracker = Load("RecommendTaxCodesBasicTracker");
			Control settings = tracker.SetupControl;
			Assert.Equal("EEsAndTaxCodesMultiWidgetSetup", settings.GetType().Name);

			using (Host(settings))
			{
				var agreements = settings.Controls.Find("fpReciprocitySettings", true).Single().Controls.OfType<ReciprocityLine>().ToList();
				Assert.Contains(agreements, a => a.Controls.Find("lblResident", true).Single().Text == "NJ" && a.Controls.Find("lblWorksite", true).Single().Text == "PA");

				((CheckBox)settings.Controls.Find("cbLocal", true).Single()).Checked = false;
				((CheckBox)agreements.First(a => a.Controls.Find("lblResident", true).Single().Text == "NJ").Controls.Find("cbEmployeesSigned", true).Single()).Checked = true;
			}

			Assert.Equal("False", db.Scalar("SELECT [VALUE] FROM GSHASH WHERE [KEY] = 'AlertLocalTax'"));
			Assert.StartsWith("True~", (string)db.Scalar("SELECT [Value] FROM GSACT32HASH WHERE [Name] = 'RCPRCTY:US-NJ:US-PA'"));
			// Changing settings is expected to leave the tracker waiting to be enabled.
			Assert.Equal(TrackerStates.waitingToEnable, tracker.TrackerState);
		}

		// A geocoding result as the inspection stores it: Hannah Ives works in Pittsburgh and lacks
		// the city's earned income tax.
		private static GeoTaxCodeComparison HannahIvesLacksPittsburghEit()
		{
			// The employee index, EmployeeDexRowID and ForeignKey1 all use 9. With one certain
			// Work jurisdiction, a desired code and no existing one, the comparison is the
			// missing-code case.
			var work = new GeocodeWorkRecord { ForeignKey1 = 9, HomeAddressOne = "3 Elm Ct", HomeCity = "Wexford", HomeState = "PA", HomeZip = "15090", WorkCity = "Pittsburgh", WorkState = "PA", WorkLocationWithPresetExplicitJurisdictions = "PITTSBURGH" };
			return new GeoTaxCodeComparison
			{
				EmployeeFacts = new Facts(9, "IVES0001", 0, "Hannah Ives", false, work),
				EmployeeDexRowID = 9,
				WorkRecord = work,
				JurisdictionType = "Local", TaxType = "Local", TaxSubType = "EIT", IsCertain = true,
				TaxCodeDesired = new TaxCodeInfo { GSTaxCodeID = "PITEIT", GSTaxCodeDescriptionReadable = "Pittsburgh EIT", TheirTaxCodeID = "PITEIT", TheirTaxCodeDescriptionReadable = "Pittsburgh EIT", JurisdictionType = "Local" },
				EmployeeJurisdictions = new List<GeocodeResultJurisdiction> { new GeocodeResultJurisdiction { Segment = "Work", JurisdictionType = "Local", Jurisdiction = "US-PA-PITTSBURGH", JurisdictionName = "Pittsburgh", IsCertain = true } }
			};
		}

		/// <summary>
		/// Shows the explanation dialog, then reads TaxMapper's private static allJurs map. Showing
		/// the dialog is expected to have filled that map, keyed by jurisdiction ID, with the
		/// services' names.
		/// </summary>
		[Fact]
		public void ExplainingASuggestionMapsTheWorkLocationWithTheServicesJurisdictionNames()
		{
			// Deleting before inserting keeps the seeding repeatable on the shared database.
			db.Execute("DELETE FROM GSACT32HASH WHERE [Name] = 'WORKLOCLOCALJUR1:PITTSBURGH'");
			db.Execute("INSERT INTO GSACT32HASH ([Name], [Value]) VALUES ('WORKLOCLOCALJUR1:PITTSBURGH', 'US-PA-Pittsburgh')");
			GeoTaxCodeComparison missing = HannahIvesLacksPittsburghEit();

			using (var dialog = new GeoSuggestionExplanationDialog(new[] { missing }, missing.EmployeeJurisdictions.ToArray()))
			{
				dialog.Show();
				Application.DoEvents();
			}

			var names = (Dictionary<string, string>)typeof(Syvetix.PayrollInspector.Mapping.TaxMapper).GetField("allJurs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			Assert.Equal("Pittsburgh City", names["US-PA-Pittsburgh"]);
		}

		/// <summary>
		/// Stores one comparison as a finished inspection and reloads alerts from that cache. It
		/// then walks the wizard: Next, choose Update for the one code, Next, Apply, Finish.
		/// Finally it expects one UPR00800 row giving the employee the PITEIT local tax.
		/// </summary>
		[Fact]
		public void ResolutionWizardAddsTheMissingLocalCodeInDynamics()
		{
			var source = new GPDpiDataSource(db.ConnectionString);
			source.InitializeDataSource(false);
			Tracker tracker = Load("RecommendTaxCodesBasicTracker", source);
			GeoTaxCodeComparison missing = HannahIvesLacksPittsburghEit();
			// The tracker was loaded on this same source. Initialize, store and finalize run in
			// this order before SetAlertsFromCache is expected to find exactly one alert.
			source.InitializeBatchInspection(tracker.ID, System.Threading.CancellationToken.None, GpDatabase.ParentCompanyID);
			source.StoreInspectionResults(tracker.ID, new List<GeoTaxCodeComparison> { missing }, System.Threading.CancellationToken.None);
			source.FinalizeInspection(tracker.ID);

			tracker.SetAlertsFromCache();
			Assert.Equal(1, tracker.AlertCount);

			using (Form wizard = tracker.ResolveAlertsDialogForm)
			{
				wizard.Show();
				Application.DoEvents();
				var next = (Button)wizard.Controls.Find("bNext", true).Single();
				// This first Next leaves the opening page; the same button is clicked again after
				// Update is chosen.
				next.PerformClick();
				Application.DoEvents();

				var row = wizard.Controls.Find("fpMain", true).Single().Controls.OfType<GeoEmpFixRow>().Single();
				Assert.Contains("IVES0001", row.EmpNameAndEin);
				((RadioButton)row.SingleTaxCodeControls.Single().Controls.Find("rbUpdate", false).Single()).Checked = true;
				next.PerformClick();
				Application.DoEvents();

				((Button)wizard.Controls.Find("bApply", true).Single()).PerformClick();
				Application.DoEvents();
				Assert.StartsWith("Successfully applied 1 changes", wizard.Controls.Find("labStatus", true).Single().Text);
				((Button)wizard.Controls.Find("bFinish", true).Single()).PerformClick();
				Assert.Equal(DialogResult.OK, wizard.DialogResult);
			}

			Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM UPR00800 WHERE EMPLOYID = 'IVES0001' AND LOCALTAX = 'PITEIT'")));
		}

		/// <summary>
		/// Seeds the data, then runs the tracker's private threaded check directly and reads back
		/// the stored suggestions and PSD field. One employee is moved into Pittsburgh, whose work
		/// location has state and local jurisdictions set. The local-tax alert setting is removed,
		/// and PITEIT is mapped to E700102 so the existing code is recognised. Another employee is
		/// moved to Columbus, and User Defined 1 is cleared for everyone so PSD writes can be seen.
		/// </summary>
		[Fact]
		public void InspectionGeocodesTheEmployeesAndStoresTheCodesTheirAddressesCallFor()
		{
			// Marco Diaz moves to an address in Pittsburgh; the work location has the city as its
			// explicit jurisdiction, as the work locations screen saves it.
			db.Execute("UPDATE UPR00102 SET ADDRESS1 = '1000 Liberty Ave', ZIPCODE = '15222' WHERE EMPLOYID = 'DIAZ0001' AND ADRSCODE = 'PRIMARY'");
			db.Execute("DELETE FROM GSACT32HASH WHERE [Name] LIKE 'WORKLOC%:PITTSBURGH'");
			db.Execute("INSERT INTO GSACT32HASH ([Name], [Value]) VALUES ('WORKLOCSTATEJUR1:PITTSBURGH', 'US-PA'), ('WORKLOCLOCALJUR1:PITTSBURGH', 'US-PA-Pittsburgh')");
			db.Execute("DELETE FROM GSHASH WHERE [KEY] = 'AlertLocalTax'");
			db.Execute("DELETE FROM gslmapping WHERE gplocaltax = 'PITEIT'");
			db.Execute("INSERT INTO gslmapping (gplocaltax, gslocaltax) VALUES ('PITEIT', 'E700102')");
			// Lily Chen lives in Columbus, which has no PSD code.
			db.Execute("UPDATE UPR00102 SET ADDRESS1 = '100 N High St', ZIPCODE = '43215' WHERE EMPLOYID = 'CHEN0001' AND ADRSCODE = 'PRIMARY'");
			// Pennsylvania homes' PSD codes are recorded in User Defined 1.
			db.Execute("DELETE FROM GSACT32HASH WHERE [Name] = 'EEPSDField'");
			db.Execute("INSERT INTO GSACT32HASH ([Name], [Value]) VALUES ('EEPSDField', 'UPR00100.USERDEF1')");
			db.Execute("UPDATE UPR00100 SET USERDEF1 = ''");
			Tracker tracker = Load("RecommendTaxCodesBasicTracker");

			// Invoke wraps any exception from the check in a TargetInvocationException, which then
			// fails the test.
			typeof(Tracker).GetMethod("CheckForAlertsInternalThreaded", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tracker, new object[] { System.Threading.CancellationToken.None });

			Assert.Equal(TrackerStates.Alert, tracker.TrackerState);
			Func<string, string> suggested = type => (string)db.Scalar("SELECT SuggestedGSTaxCodeID FROM GS_EEGeocodeTrackerResultSuggestions WHERE EmployeeID = 'DIAZ0001' AND TaxType = '" + type + "'");
			// His earned income tax is identified already, and the geocoder knows the code.
			Assert.Equal("E700102", suggested("EIT"));
			Assert.Equal("WeBeCool", db.Scalar("SELECT ConflictType FROM GS_EEGeocodeTrackerResultSuggestions WHERE EmployeeID = 'DIAZ0001' AND TaxType = 'EIT'"));
			Assert.Equal("L700102", suggested("Total LST"));
			Assert.Equal("SITPA", suggested("Withholding"));
			Assert.Equal("Errored", db.Scalar("SELECT ConflictType FROM GS_EEGeocodeTrackerResultSuggestions WHERE EmployeeID = 'KING0001'"));
			// Pittsburgh's PSD is written for him, and nothing for her.
			Assert.Equal("700102", db.Scalar("SELECT RTRIM(USERDEF1) FROM UPR00100 WHERE EMPLOYID = 'DIAZ0001'"));
			Assert.Equal("", db.Scalar("SELECT RTRIM(USERDEF1) FROM UPR00100 WHERE EMPLOYID = 'CHEN0001'"));
		}

		/// <summary>
		/// Leaves one result row with an empty InspectedBy, then starts a new employee inspection;
		/// the row is expected to survive the start.
		/// </summary>
		[Fact]
		public void StartingAnInspectionKeepsTheFinalizedResultsUntilItIsFinalized()
		{
			Load("RecommendTaxCodesBasicTracker");
			db.Execute("DELETE FROM GS_EEGeocodeTrackerResults");
			db.Execute("INSERT INTO GS_EEGeocodeTrackerResults (EmployeeID, InspectedBy) VALUES ('DIAZ0001', '')");

			using (var scon = new SqlConnection(db.ConnectionString))
				RecommendCodesData.InitializeEmployeeInspection("RecommendTaxCodesBasicTracker", scon, 0);

			Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM GS_EEGeocodeTrackerResults WHERE InspectedBy = ''")));
			// the bare row is no result that a later load of the tracker can read back
			db.Execute("DELETE FROM GS_EEGeocodeTrackerResults");
		}

		/// <summary>
		/// The token is cancelled before the call, and the call is expected to return 0. The batch
		/// number is then taken from the logging text, and the service must report that batch as
		/// Cancelled.
		/// </summary>
		[Fact]
		public void CancellingWhileTheGeocodeBatchStartsCancelsItAtTheService()
		{
			string loggingBatch = null;
			var cancelled = new System.Threading.CancellationTokenSource();
			cancelled.Cancel();

			Assert.Equal(0, GeocodeMethods.InitializeGeocodeBatch(null, ref loggingBatch, 0, cancelled.Token));

			// Takes the text after the first '#', so "batch #42" gives 42. Without a '#', IndexOf
			// gives -1, Substring starts at 0, and int.Parse fails on the whole text.
			int batch = int.Parse(loggingBatch.Substring(loggingBatch.IndexOf('#') + 1));
			Assert.Equal("Cancelled", Utils.GeoWs.RequestGeocodeStatus(TrackerVariables.GeocoderKey, batch).Status);
		}

		/// <summary>
		/// Writes one override, reads every row back and deletes the override before building the
		/// view model. The database is restored, while the assertions use the rows read earlier.
		/// </summary>
		[Fact]
		public void AddressOverrideListHasEveryEmployeeWithTheHomeAddressAndTheStoredOverride()
		{
			List<IDpiDataSource.EmployeeAddressOverride> stored;
			using (var scon = new SqlConnection(db.ConnectionString))
			{
				RecommendCodesData.CreateEmployeeAddressOverrides(scon, new[] { new IDpiDataSource.EmployeeAddressOverride { EmployeeID = "BARR0001", HomeAddressOne = "9 Pine Ave", City = "Carmel", State = "IN", Zip = "46032", ChangeBy = "sa" } });
				stored = RecommendCodesData.GetEmployeeAddressOverrides(scon).ToList();
				RecommendCodesData.DeleteEmployeeAddressOverrides(scon, new[] { "BARR0001" });
			}

			// As EmployeeGeocodeAddressOverride hands the rows to its list (an ID of 0: no override).
			var list = new WPFControlsLibrary.ViewModels.EmployeeAddressOverrideListViewModel(stored.Select(i =>
				new WPFControlsLibrary.Models.EmployeeAddressOverrideWrapper(i.EmployeeID, i.EmployeeAddress, i.HomeAddressOne, i.City, i.State, i.Zip, i.HomeAddressOverrideID > 0)).ToList());

			// One list entry is expected per employee master row, whether or not that employee has
			// an override.
			Assert.Equal(Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM UPR00100")), list.EmployeeAddresses.Count);
			Assert.Equal("1420 N Lake Shore Dr, Chicago, IL 60610", list.EmployeeAddresses.Single(r => r.EmployeeID == "ACKE0001").EmployeeAddress);
			// Single also proves that no other employee in the shared data has an override.
			var overridden = list.EmployeeAddresses.Single(r => r.Override);
			Assert.Equal("BARR0001 Carmel", overridden.EmployeeID + " " + overridden.OverrideAddressCity);
		}

		/// <summary>
		/// Sets the employee's own over-65 flag and clears the spouse flag before reading the IL
		/// W-4 row. The finally block resets only EXFORO65, so EXFSPO65 stays 0 afterwards.
		/// </summary>
		[Fact]
		public void AStateW4RowIsReadWithTheEmployeesOwnOver65Flag()
		{
			db.Execute("UPDATE UPR00700 SET EXFORO65 = 1, EXFSPO65 = 0 WHERE EMPLOYID = 'GARC0001'");
			try
			{
				var w4 = new StateW4Information("IL", "GARC0001", db.ConnectionString);
				Assert.True(w4.ExemptionForOver65);
				Assert.False(w4.ExemptionForSpouseOver65);
			}
			finally
			{
				db.Execute("UPDATE UPR00700 SET EXFORO65 = 0 WHERE EMPLOYID = 'GARC0001'");
			}
		}

		/// <summary>
		/// Stores the PSD field setting on the opened connection, then runs each of the five
		/// reports' SQL, in the listed order, on that connection. Each query must execute and
		/// return more than two columns.
		/// </summary>
		[Fact]
		public void ReportQueriesRunAgainstTheCompany()
		{
			Tracker tracker = Load("RecommendTaxCodesBasicTracker");
			using (var scon = new SqlConnection(db.ConnectionString))
			{
				scon.Open();
				Syvetix.GSUtils.Act32Utils.SetValueForAct32Hash("EEPSDField", "UPR00100.USERDEF1", scon);
				List<TrackerReport> reports = tracker.Reports;
				Assert.Equal(new[] { "Employee Geocoding Results", "Employee Locals", "Payroll Locals", "Employee PSDs", "Location PSDs" }, reports.Select(r => r.ReportName));
				foreach (TrackerReport report in reports)
				{
					using (var reader = new SqlCommand(report.SqlToCreateReport, scon).ExecuteReader())
					{
						Assert.True(reader.FieldCount > 2, report.ReportName);
					}
				}
			}
		}
	}
}
