using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.Engines.SickLeaveRulesEngine;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Geocode;
using Syvetix.PayrollInspector.New;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.WizardControl;
using Xunit;

namespace Trackers.Tests
{
	/// <summary>
	/// The program's own screens and steps that reach the vendor services, behind the registration
	/// gate: each test starts from an authorized registration it sets up itself.
	/// </summary>
	[Collection("GP database")]
	public class ProgramServiceTests : IClassFixture<VendorServices>, IDisposable
	{
		private readonly GpDatabase db;
		private readonly VendorServices services;

		public ProgramServiceTests(GpDatabase db, VendorServices services)
		{
			this.db = db;
			this.services = services;
			var login = new SqlConnectionStringBuilder(db.ConnectionString);
			MainForm.serverName = login.DataSource;
			MainForm.databaseName = login.InitialCatalog;
			MainForm.userName = login.UserID;
			MainForm.password = login.Password;
			MainForm.HideOnStartup = true;
			// The GS client of an earlier class points at an earlier stand-in.
			typeof(MainForm).GetField("GSServiceInternal", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			if (MainForm.s == null)
				MainForm.s = new MainSettingsControl();
			typeof(MainSettingsControl).GetField("registration", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null,
				new WSDPIRegistrationInfo { IsAuthorized = true, ParentCompanyID = GpDatabase.ParentCompanyID, ChildCompanyID = GpDatabase.ChildCompanyID, TheirCompanyID = "TWO" });
		}

		private static void PumpUntil(Func<bool> done, int seconds = 60)
		{
			DateTime until = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.True(done());
		}

		public void Dispose()
		{
			db.LogTo(LogTargets.LocalDB);
		}

		// As at the program's start: MainForm's constructor starts the company's logger (the
		// fixture's stands aside for it) before the settings control exists.
		private MainForm StartedMainForm()
		{
			GpDatabase.CompanyLoggers.Remove("TWO");
			MainSettingsControl settings = MainForm.s;
			MainForm.s = null;
			var form = new MainForm();
			MainForm.s = settings;
			return form;
		}

		[Fact]
		public void TrackersLoadFromBesideTheExeAndAreSwitchedOnFromTheirSettingsPage()
		{
			MainForm.Registration.RegistrationLevel = "UniqueGSDPICompany";
			MainForm.Registration.AuthorizedProducts = new[] { 803 };
			File.Delete(Path.Combine(Syvetix.GSUtils.GeneralProperties.PayrollInspectorRoamingDataPath, "SickLeaveTrackerAppTrackerSettings.xml"));
			ProgramSettings["ActivatedTrackers"] = "";
			const string law = "Maryland Healthy Working Families Act";
			// as on the company's first start: the install scripts have yet to create gslmapping
			db.Execute("DROP TABLE gslmapping");
			db.Execute("DELETE FROM GSHASH WHERE [KEY] = 'CurrentDPISQLInitVersion'");
			using (var form = StartedAndAuthorized())
			{
				try
				{
					// the sick leave tracker of this level, with the texts of its literal file
					TrackerWidget widget = form.Controls.Find("flowWidgets", true).Single().Controls.OfType<TrackerWidget>().Single();
					Tracker tracker = widget.Tracker;
					Assert.Equal("SickLeaveTracker", tracker.ID);
					Assert.Equal(TrackerStates.Disabled, tracker.TrackerState);
					Assert.Equal("Sick Leave", tracker.LiteralWidgetStandardHeader);

					SickLeaveJobTests.TrackLawForHeadquarters(db.ConnectionString, law);

					// settings, "Tracker is Active?", Close: on, saved, and inspected as never inspected
					Click(widget.Controls.Find("pbxSettings", true).Single());
					((CheckBox)form.Controls.Find("ckEnableTracker", true).Single()).Checked = true;
					Click(form.Controls.Find("bCloseWidgetSettings", true).Single());
					Assert.Contains("~SickLeaveTracker", (string)ProgramSettings["ActivatedTrackers"]);
					PumpUntil(() => tracker.AppSettings.LastInspected != DateTime.MinValue && tracker.ReadyToSearchForAlerts);
					Assert.Equal(TrackerStates.Alert, tracker.TrackerState);

					// the modal form that a click opens, closed again
					string OpenedBy(Action click)
					{
						string opened = null;
						var timer = new System.Windows.Forms.Timer { Interval = 100 };
						timer.Tick += (sender, e) =>
						{
							Form resolution = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
							if (resolution == null)
								return;
							timer.Stop();
							opened = resolution.GetType().Name;
							resolution.Close();
						};
						timer.Start();
						click();
						timer.Dispose();
						return opened;
					}

					// the tray summary lists the alerting tracker; its item opens the resolution
					typeof(MainForm).GetMethod("notifyIcon_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
					using (Form summary = Application.OpenForms.Cast<Form>().Single(f => f is Syvetix.PayrollInspector.SystemTrayForms.SysTrayLeftClickMenu))
					{
						var link = (LinkLabel)summary.Controls.Find("llText", true).Single(l => l.Text == tracker.GetLiteralForStatus(TrackerStates.Alert).SystemTrayNotification);
						Assert.Equal("SickLeaveResolutionForm", OpenedBy(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) })));
						Assert.Contains(summary.Controls.Find("llText", true), l => l.Text.EndsWith("local tax codes are not properly identified"));
					}

					// the tray's context menu lists it too, and its item opens the resolution as well
					typeof(MainForm).GetMethod("BuildLeftClickContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
					var menu = (ContextMenuStrip)typeof(MainForm).GetField("cmsLeftClick", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					Assert.Equal("SickLeaveResolutionForm", OpenedBy(() => menu.Items.Cast<ToolStripItem>().Single(i => i.Tag == tracker).PerformClick()));

					// the timer's pass inspects an enabled idle tracker that is due
					tracker.AppSettings.LastInspected = DateTime.MinValue;
					Click(form.Controls.Find("pbSecureStatus", true).Single());
					PumpUntil(() => tracker.AppSettings.LastInspected != DateTime.MinValue && tracker.ReadyToSearchForAlerts);
					Assert.Equal(TrackerStates.Alert, tracker.TrackerState);
				}
				finally
				{
					Exit(form);
					using (var scon = new SqlConnection(db.ConnectionString))
					{
						scon.Open();
						new SickLeaveRuleApplicationSettings { Rule = new SickLeaveRule { RuleName = law } }.DeleteSettings(scon);
					}
				}
			}

			// still on after a restart
			using (var form = StartedAndAuthorized())
			{
				bool enabled = form.Controls.Find("flowWidgets", true).Single().Controls.OfType<TrackerWidget>().Single().Tracker.TrackerIsEnabled;
				Exit(form);
				Assert.True(enabled);
			}
		}

		[Fact]
		public void ATrackerLeftWithAlertsShowsThemAfterARestartAndIsRunAgain()
		{
			MainForm.Registration.RegistrationLevel = "LocalTax";
			MainForm.Registration.AuthorizedProducts = new[] { 801 };
			MainForm.Registration.NumLocalitiesAuthorized = 1;
			ProgramSettings["ActivatedTrackers"] = "~TaxRatesChangedTracker";
			// the tracker's state is kept beside the login's settings, from one start to the next
			string kept = Syvetix.GSUtils.GeneralProperties.PayrollInspectorRoamingDataPath;
			Directory.CreateDirectory(kept);
			File.Delete(Path.Combine(kept, "TaxRatesChangedTrackerAppTrackerSettings.xml"));
			db.Execute("DELETE FROM gslmapping");
			db.Execute("INSERT INTO gslmapping (gplocaltax, gslocaltax) VALUES ('PITEIT', 'E700102')");

			// inspected, with an alert left; after a restart the alert is read back from the stored
			// results, and Inspect Now or the timer's pass runs it again
			for (int run = 0; run < 3; run++)
			{
				using (var form = StartedAndAuthorized())
				{
					TrackerWidget widget = form.Controls.Find("flowWidgets", true).Single().Controls.OfType<TrackerWidget>().Single();
					Tracker tracker = widget.Tracker;
					Assert.Equal("TaxRatesChangedTracker", tracker.ID);
					if (run > 0)
					{
						Assert.Equal(TrackerStates.Alert, tracker.TrackerState);
						Assert.Equal("1", widget.Controls.Find("labAlertCount", true).Single().Text);
						Assert.True(tracker.ReadyToSearchForAlerts);
					}
					DateTime inspected = tracker.AppSettings.LastInspected;
					tracker.AppSettings.LastInspected = DateTime.MinValue;
					Click(run == 2 ? form.Controls.Find("pbSecureStatus", true).Single() : widget.Controls.Find("pbxInspectNow", true).Single());
					PumpUntil(() => tracker.AppSettings.LastInspected > inspected && tracker.ReadyToSearchForAlerts);
					Assert.Equal(TrackerStates.Alert, tracker.TrackerState);
					Assert.Equal(1, tracker.AlertCount);
					Exit(form);
				}
			}
		}

		// The program's own settings (its Properties.Settings.Default).
		private static System.Configuration.ApplicationSettingsBase ProgramSettings =>
			(System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("Syvetix.PayrollInspector.Properties.Settings").GetProperty("Default").GetValue(null);

		// The program's start up to its registration gate (refused by the service), then the
		// registration authorized in memory and the trackers loaded as the start goes on past it.
		private MainForm StartedAndAuthorized()
		{
			WSDPIRegistrationInfo registration = MainForm.Registration;
			MainForm form = StartedMainForm();
			form.Show();
			Control home = form.Controls.Find("panContentHome", true).Single();
			PumpUntil(() => home.Enabled);
			Assert.False(MainForm.Registration.IsAuthorized);
			typeof(MainSettingsControl).GetField("registration", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, registration);
			form.InitializeAvailableTrackers();
			return form;
		}

		// As the tray's Exit closes the program: the tray icon goes (Mono's does not go with the
		// form's components), and the check timer stops.
		private static void Exit(MainForm form)
		{
			((System.Timers.Timer)typeof(MainForm).GetField("trackerCheckTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form))?.Stop();
			form.ShouldReallyClose = true;
			form.Close();
		}

		private static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
			Application.DoEvents();
		}

		[Fact]
		public void WorkLocationsAreGeocodedIntoTheirTaxingJurisdictions()
		{
			List<Syvetix.GSUtils.GreatPlains.PackageLocation> locations;
			using (var scon = new SqlConnection(db.ConnectionString))
				locations = PackageStuffs.PackageLocations(scon);

			using (var dialog = new GeoWorkDialog(locations))
			{
				dialog.Show();
				PumpUntil(() => dialog.DialogResult != DialogResult.None);

				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				var columbus = dialog.ResultsForLocations[locations.FindIndex(l => l.LocationID == "COLUMBUS")];
				Assert.Contains(columbus.Jurisdictions, j => j.JurisdictionType == "Local" && j.Jurisdiction == "US-OH-Columbus");
				Assert.Equal("Errored", dialog.ResultsForLocations[locations.FindIndex(l => l.LocationID == "PITTSBURGH")].GeocodeStatus);
			}
		}

		[Fact]
		public void AddingLocalCodesStopsWhenTheServiceRefusesPermission()
		{
			// The page after ChooseNew, as the wizard asks its factory for it once the program has
			// started (where WPF is missing, a type of the program has then failed to load).
			MainForm.Registration.RegistrationLevel = "LocalTax";
			MainForm.Registration.AuthorizedProducts = new int[0];
			var state = new NewCodeState { ToAdd = new List<LocalCodeDescriptionString> { new LocalCodeDescriptionString("E700102", "Pittsburgh EIT") } };
			AddNew page;
			using (MainForm form = StartedAndAuthorized())
			{
				page = (AddNew)new NewCodeFactory(state).GetNext("ChooseNew");
				Exit(form);
			}

			page.WizPerformPageAction(NavigationDirection.Forward);

			Assert.StartsWith("This registration key is not authorized", page.Controls.Find("labRes", true).Single().Text);
			Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM UPR41400 WHERE LOCALTAX = 'E700102'")));
		}

		[Fact]
		public void HomeScreenCountsTheRateChangesSinceTheLastTaxUpdate()
		{
			db.Execute("DELETE FROM GSAUDITTRAIL WHERE ACTIONMODULE = 'TAXUPDATE'");
			db.Execute("INSERT INTO GSAUDITTRAIL (ACTIONMODULE, TIMESTAMPUTC, USERID, DESCRIPTION, GPCODEREFERENCED) VALUES ('TAXUPDATE', '2025-01-15', 'sa', 'Rates updated', 'PITEIT')");

			using (var form = StartedMainForm())
			{
				typeof(MainForm).GetMethod("SetHomescreenTrackers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

				// Philadelphia's two wage taxes changed in July 2025.
				Assert.Equal("2", form.Controls.Find("lblTaxRateChanges", true).Single().Text);
			}
		}

		[Fact]
		public void SqlUpdatesFromTheFeedAreAppliedOnce()
		{
			string feed = Path.Combine(services.DataFolder, "sqlupdates", "PR_INSPECTOR");
			Directory.CreateDirectory(feed);
			File.WriteAllText(Path.Combine(feed, "7.sql"), "INSERT INTO GSHASH ([KEY], [VALUE]) VALUES ('FeedUpdate7', 'applied')\r\nGO\r\n");
			try
			{
				using (var form = StartedMainForm())
				{
					MethodInfo apply = typeof(MainForm).GetMethod("CheckForAndApplySQLUpdates", BindingFlags.NonPublic | BindingFlags.Instance);
					apply.Invoke(form, null);
					apply.Invoke(form, null);
				}
			}
			finally
			{
				Directory.Delete(feed, true);
			}

			Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM GSHASH WHERE [KEY] = 'FeedUpdate7'")));
			Assert.Equal("7", ((string)db.Scalar("SELECT [VALUE] FROM GSHASH WHERE [KEY] = 'LastSqlUpdateID~PR_INSPECTOR~Payroll'")).Trim());
		}

		[Fact]
		public void UploadDataSendsTheCompanyTablesInOneBatch()
		{
			var tables = new List<string> { "UPR00100", "UPR00102" };
			using (var form = new Syvetix.TableUploader.GPUploadForm(AppDomain.CurrentDomain.BaseDirectory, db.ConnectionString, tables, GpDatabase.ParentCompanyID, "UPR00100", "EMPLOYID"))
			{
				form.Show();
				((Button)form.Controls.Find("bUpload", true).Single()).PerformClick();
				Label status = (Label)form.Controls.Find("labStatus", true).Single();
				PumpUntil(() => status.Text.StartsWith("Upload complete") || status.Text.StartsWith("The upload failed"));

				Assert.Equal("Upload complete: 2 tables of TWO, 12 EMPLOYID in UPR00100", status.Text);
			}
		}

		[Fact]
		public void AProxyThatDoesNotAnswerCanBeSwitchedBackToADirectConnection()
		{
			// Requests to this machine bypass any proxy; the vendor's servers are elsewhere.
			var vendor = new Uri("http://192.0.2.1/");
			var dead = new Uri("http://127.0.0.1:1/");
			using (MainForm form = StartedMainForm())
			{
				form.Show();
				Control home = form.Controls.Find("panContentHome", true).Single();
				PumpUntil(() => home.Enabled);
				var proxy = (Syvetix.PayrollInspector.SettingsScreensAndControls.ProxySettingsControl)form.Controls.Find("proxySettingsControl", true).Single();
				ToolStripItem status = (ToolStripItem)typeof(MainForm).GetField("tsInternetConnection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				var useProxy = (CheckBox)proxy.Controls.Find("chkUseProxy", true).Single();
				Button test = (Button)proxy.Controls.Find("bTest", true).Single();
				useProxy.Checked = true;
				proxy.Controls.Find("txtAddress", true).Single().Text = "127.0.0.1";
				proxy.Controls.Find("txtPort", true).Single().Text = "1";
				Click(test);
				Assert.Equal(dead, System.Net.WebRequest.DefaultWebProxy.GetProxy(vendor));

				useProxy.Checked = false;
				Click(test);
				Assert.True(proxy.SettingsSuccessfullyValidated);

				// after a failed test (reported here as the test reports it: the stand-in on this machine
				// answers through any proxy), Cancel puts the saved settings back and reports them
				form.ReportInternetTestResult(false);
				Click(proxy.Controls.Find("bCancel", true).Single());
				Assert.Equal("Internet Connection Established", status.Text);
				Exit(form);
			}
			// The login loop of Program.Main goes on with the saved settings, no longer through the dead proxy.
			Assert.True(Syvetix.GSUtils.InternetUtils.LoadAndTestProxy());
			Assert.NotEqual(dead, System.Net.WebRequest.DefaultWebProxy.GetProxy(vendor));
		}

		[Fact]
		public void OnceTheCompanyIsKnownTheEventLogFilesItsEarlierEventsUnderIt()
		{
			Exception error = new TimeoutException();
			Utils.GeoWs.LogFixPCIDsForMeCompleted += (sender, e) => error = e.Error;

			db.LogTo(LogTargets.WebService);
			// As the registration check does once the service names the company.
			TheirCompanyLogger.SetParentCompanyID("TWO", GpDatabase.ParentCompanyID);
			TheirCompanyLogger.For("TWO").LogFullEvent(null, "Settings.Application", null, null, EventInitiators.System, "Registered");

			PumpUntil(() => !(error is TimeoutException));
			Assert.Null(error);
		}
	}
}
