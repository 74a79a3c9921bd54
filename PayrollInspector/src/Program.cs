using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using GSClientSecurityCommon;
using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector
{
	static class Program
	{
		static bool forceLoginShow = false;

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			var logFile = Path.Combine(Syvetix.GSUtils.GeneralProperties.PayrollInspectorRoamingDataPath, "Startup.log");
			Directory.CreateDirectory(Path.GetDirectoryName(logFile));
			Logger.StartLoggingIfNot(logFile);

			Logger.WriteToLog("Arg Count: " + (args == null ? "args are null" : args.Length.ToString()));

			var loggedIn = false;
			while (!loggedIn)
			{
				// A sole "HideOnStartup" argument is consumed and args cleared, so this run falls
				// through to the login dialog path instead of the launcher-argument path.
				if (args != null && args.Length == 1 && args[0] == "HideOnStartup")
				{
					Logger.WriteToLog("Setting hideOnStartup to true");
					MainForm.HideOnStartup = true;
					args = null;
				}

				// forceLoginShow is set after a failed connection test or package initialization,
				// so the next pass reshows the dialog even when launcher arguments were supplied.
				if (forceLoginShow || args == null || args.Length == 0)
				{
					//start DPILoginForm and set values
					try
					{
						string applicationSettingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetix\\Payroll Inspector");

						var dpiLogin = new SettingsScreensAndControls.DPILogin(false, applicationSettingsFolder);
						// The dialog only appears when no saved server exists or a retry is
						// forced; otherwise the saved values are used silently.
						if (forceLoginShow || dpiLogin.Server == null)
						{
							// check for cancel, just exit the program
							if (dpiLogin.ShowDialog() == DialogResult.Cancel)
							{
								return;
							}
						}

						forceLoginShow = false;

						// Closing the dialog without Cancel can still leave Server null; the
						// program then exits rather than looping.
						if (dpiLogin.Server == null)
						{
							return; // if a value isn't set, just quit
						}

						MainForm.serverName = dpiLogin.Server;
						MainForm.databaseName = dpiLogin.Catalog;
						MainForm.userName = dpiLogin.Username;

						if (!dpiLogin.IsWindowsAuth)
						{
							MainForm.password = dpiLogin.Password;
						}
						else // use windows authentication
						{
							// let sql clients connected to db determine what windows user is used to connect
							MainForm.IsWindowsAuth = true;
						}


						//setup certs
						CertManager.Instance.ConfigureForProduct(StoreLocation.CurrentUser, CertManager.ProductName.PayrollInspector);

						// A saved serial that no longer matches an installed user certificate is
						// cleared so it is not looked up again on later starts.
						var certSerial = MachineLocalSettings.LastCertSerialForLoggedInCompany;
						if (!String.IsNullOrWhiteSpace(certSerial))
						{
							var cert = CertManager.GetInstalledUserCerts().FirstOrDefault(x => x.TheCert.SerialNumber == certSerial);

							if (cert != null)
							{
								CertManager.Instance.SwapSelectedInstalledCert(cert);
							}
							else
							{
								MachineLocalSettings.LastCertSerialForLoggedInCompany = "";
							}
						}
					}
					catch (Exception ex)
					{
						Logger.WriteToLog(ex, "Error while making SQL connection.");
					}
				}
				else // args sent from PayrollTracker, verify proper number of params were sent
				{
					Logger.WriteToLog("Encrypted Args:\r\n" + GSUtils.Crypto.EncryptArgs(args));
					// Launcher arguments are positional: server, catalog, user, password, and
					// optionally a sixth "updateonly" flag; three or fewer cannot supply a
					// password.
					if (args.Length <= 3)
					{
						VisualUtils.ShowError("This program is should be started from the menu within your accounting package.  The program was not passed expected arguments and can not start.", "Invalid Startup");
						return;
					}

					// The update-only path exits after starting the updater and never opens the
					// main window.
					if (args.Length >= 6 && args[5] == "updateonly") // this param is sent from shortcut, not recommend panel ... just run checking for updates to determine next build
					{
						try
						{
							GeneralProperties.RunUpdater("LOCALTAXMANAGER", SilentModes.Never, args[0], args[1]);
						}
						catch (Exception ex)
						{
							Logger.WriteToLog(ex, "error while starting silent update checker.");
						}
						return;
					}

					MainForm.serverName = args[0];
					MainForm.databaseName = args[1];
					MainForm.userName = args[2];
					MainForm.password = args[3];
				}

				// Checks to see if there is already an open instance, if there is sets focus to the open instance and closes this one.
				if (VisualUtils.EnsureSingleInstance(false, false)) { return; }

				// Test proxy settings to see if they're good
				Logger.WriteToLog("checking for proxy settings.");
				bool connectionGood = InternetUtils.LoadAndTestProxy();

				if (!connectionGood)
				{
					forceLoginShow = true;
					VisualUtils.ShowError("Error connecting to Syvetix server.  Please verify your proxy settings.", "Connection Error");
					Logger.WriteToLog("Failed attempting to ping www.syvetix.com.  Possible proxy or connectivity issue.");
				}
				else
				{
					try
					{
						// Success here is the only way out of the loop; any failure resets
						// connections and returns to the login dialog.
						PayrollInspectorPackageStuffs.PackageStuffs.Initialize(MainForm.Scon3);
						loggedIn = true;
					}
					catch (Exception ex)
					{
						Logger.WriteToLog(ex,"Error Package Stuffs initializing");
						VisualUtils.ShowError("Error while detecting your database and loading preliminary information.  Payroll Inspector must be closed or connected to a different accounting database.", "Initialization Error");
						MainForm.ResetAllConnections();
						forceLoginShow = true;
					}
				}
			}

			// Once complete run the main form
			try
			{
				Application.Run(new MainForm());
			}
			catch (Exception ex)
			{
				VisualUtils.ShowError("An unexpected error occurred while loading the Payroll Inspector MainForm: " + ex.Message + Environment.NewLine + "The application will now close.", "Warning");
				Logger.WriteToLog(ex, "An unexpected error occurred while loading the Payroll Inspector MainForm");
			}
		}
	}

	public class WidgetProgressBar : ProgressBar
	{
		private System.ComponentModel.IContainer components;

		public WidgetProgressBar()
		{
			// UserPaint routes all drawing to OnPaint, so the system-drawn bar is replaced by the
			// themed fill.
			this.SetStyle(ControlStyles.UserPaint, true);//used so that we can change the progress bar colors to whatever we want.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				if (Maximum == 0) { return; }
				Rectangle rec = e.ClipRectangle;

				// The 4 pixels leave a 2-pixel border on each side, matching the fill origin at
				// (2, 2). E.g. width 200, Value 50, Maximum 100 gives 96.
				rec.Width = (int)(rec.Width * ((double)Value / Maximum)) - 4;
				if (ProgressBarRenderer.IsSupported)
				{
					var progress = Value / (double)Math.Max(1, Maximum);  // Avoid dividing by zero
					// Using the larger of the clip and control width keeps a partial repaint from
					// drawing a shortened bar.
					rec.Width = Math.Max(0, (int)(Math.Max(e.ClipRectangle.Width, Width) * progress) - 4);
				}

				
				rec.Height = rec.Height - 4;
				if (rec.Width <= 0 || rec.Height <= 0) { return; }
				e.Graphics.FillRectangle(new SolidBrush(DPITheming.ThinkingBlue), 2, 2, rec.Width, rec.Height);//draw progress on the graphics
			}
			catch { }//nothing to do here
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}

}
