using System.Threading;
using Xunit;

namespace StartPath.Tests
{
	/// <summary>
	/// The ways the program starts (Program.Main and MainForm's load), each run as a process against
	/// the stand-ins. The registration stand-in refuses every key, so each start that gets as far
	/// as the main window ends on its settings page, with no trackers and no inspection timer.
	/// </summary>
	public class StartPathTests
	{
		private const string SettingsLoaded = "All Asynchronously Settings Loaded";
		private const string TrackersLoading = "Application.TrackerLoad";

		[Fact]
		public void GpLaunchInstallsTheScriptsOnceAndStopsAtTheRefusedRegistration()
		{
			using (var pi = new Inspector())
			{
				pi.Start(pi.Server, "TWO", "sa", Inspector.Password);
				Assert.True(pi.WaitFor(() => pi.ServicesLog.Contains(SettingsLoaded)), pi.Report());
				// The window's first event goes out through the first web-service client of the process.
				Assert.Contains("Recording Payroll Inspector Path", pi.ServicesLog);
				Assert.Contains("Determined SQL Updates are needed", pi.ServicesLog);
				Assert.NotNull(pi.Query("select [VALUE] from GSHASH where [KEY] = 'CurrentDPISQLInitVersion'"));
				pi.Stop();

				// A key the stand-in refuses, as a registration saved earlier leaves it.
				pi.Query("insert into GSHASH ([KEY],[VALUE]) values ('LastSeenGSRegKey', @p0)", "NOT-AUTHORIZED-KEY");
				int firstStart = pi.ServicesLog.Length;
				pi.Start(pi.Server, "TWO", "sa", Inspector.Password);
				Assert.True(pi.WaitFor(() => pi.ServicesLog.Substring(firstStart).Contains(SettingsLoaded)), pi.Report());
				Thread.Sleep(3000);
				string secondStart = pi.ServicesLog.Substring(firstStart);
				Assert.Contains("GetWSDPIRegistrationInfo", secondStart);
				Assert.DoesNotContain("Determined SQL Updates are needed", secondStart);
				Assert.DoesNotContain(TrackersLoading, secondStart);
			}
		}

		[Fact]
		public void StartWithoutArgumentsConnectsWithTheSavedLogin()
		{
			using (var pi = new Inspector())
			{
				pi.SaveLogin(Inspector.Password);
				pi.Start();
				Assert.True(pi.WaitFor(() => pi.ServicesLog.Contains(SettingsLoaded)), pi.Report());
				Thread.Sleep(3000);
				Assert.Contains("/TWO Application.Startup", pi.ServicesLog);
				Assert.DoesNotContain(TrackersLoading, pi.ServicesLog);
			}
		}

		[Fact]
		public void WrongPasswordGoesBackToTheLogin()
		{
			using (var pi = new Inspector())
			{
				pi.SaveLogin("wrong");
				pi.Start();
				// The error box and then the login dialog wait for the user.
				Assert.True(pi.WaitFor(() => pi.StartupLog.Contains("Error Package Stuffs initializing")), pi.Report());
				Assert.Contains("Login failed", pi.StartupLog);
				Assert.DoesNotContain("Application.Startup", pi.ServicesLog);
			}
		}

		[Fact]
		public void HideOnStartupLoadsTheMainWindowHidden()
		{
			using (var pi = new Inspector())
			{
				pi.SaveLogin(Inspector.Password);
				pi.Start("HideOnStartup");
				Assert.True(pi.WaitFor(() => pi.ServicesLog.Contains(SettingsLoaded)), pi.Report());
				Assert.Contains("Main Form set to start up minimized", pi.ServicesLog);
			}
		}

		[Fact]
		public void OneToThreeArgumentsAreRefusedBeforeConnecting()
		{
			using (var pi = new Inspector())
			{
				pi.Start(pi.Server, "TWO");
				Assert.True(pi.WaitFor(() => pi.StartupLog.Contains("Encrypted Args")), pi.Report());
				// The "should be started from the menu" error box waits for the user.
				Thread.Sleep(3000);
				Assert.DoesNotContain("checking for proxy settings", pi.StartupLog);
				Assert.False(pi.HasExited);
			}
		}

		[Fact]
		public void UpdateOnlyStartsTheUpdaterAndExits()
		{
			using (var pi = new Inspector())
			{
				pi.Start(pi.Server, "TWO", "sa", Inspector.Password, "x", "updateonly");
				Assert.True(pi.WaitFor(() => pi.HasExited), pi.Report());
				Assert.Contains("Starting the updater for LOCALTAXMANAGER", pi.StartupLog);
				Assert.True(pi.WaitFor(() => pi.UpdateLog.Contains("There are no updates for me to do")), pi.UpdateLog + pi.Report());
				Assert.Contains("Checking updates of LOCALTAXMANAGER for database 'TWO'", pi.UpdateLog);
				Assert.DoesNotContain("Application.Startup", pi.ServicesLog);
			}
		}
	}
}
