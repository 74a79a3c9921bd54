/*
 * Runs one product's update: the constructor fixes the silent mode, database and server, and on
 * first show the form either installs at once and closes, or makes itself visible, fetches the
 * needed updates unless fetched beforehand, and lists them. InstallUpdates works on the
 * neededUpdates that CheckForUpdates fills, so the check must run before any install.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// The updater window. Shown, it lists the product's needed updates and installs them on
	/// request; run invisibly by MainClass (zero size, no opacity), it installs them at once and
	/// closes. Installing closes the product's programs first and starts StartOnFinish after,
	/// except in UpdateOnlyNoRestart, where files in use are only moved aside.
	/// </summary>
	public partial class GSUpdate : Form
	{
		public ISupportedProductInfo info;
		public SilentModes silentMode;
		public UpdateCollection neededUpdates;
		private readonly string server;
		private readonly string database;

		public GSUpdate(ISupportedProductInfo info, string silentArg) : this(info, silentArg, null, null)
		{
		}

		public GSUpdate(ISupportedProductInfo info, string silentArg, string server, string db)
		{
			InitializeComponent();
			this.info = info;
			this.silentMode = ParseSilentMode(silentArg);
			this.server = server;
			this.database = db;
			Text = info.ProductName + " Updates";
			labProduct.Text = info.ProductName;
		}

		/// <summary>
		/// The mode named by the launch argument, in any letter case; anything else (such as
		/// NOTSILENT, given when only a product ID is passed) shows the form.
		/// </summary>
		private static SilentModes ParseSilentMode(string silentArg)
		{
			// The trimmed argument is matched against each enum name ignoring case; a null
			// argument matches no name and falls to Enabled. For example " updateonlynorestart "
			// yields UpdateOnlyNoRestart.
			string name = Enum.GetNames(typeof(SilentModes)).FirstOrDefault(n => string.Equals(n, silentArg?.Trim(), StringComparison.OrdinalIgnoreCase));
			return name == null ? SilentModes.Enabled : (SilentModes)Enum.Parse(typeof(SilentModes), name);
		}

		public void CheckForUpdates()
		{
			Logger.WriteToLog(string.Format("Checking updates of {0} for database '{1}' on '{2}'.", info.ID, database, server));
			neededUpdates = info.GetNeededUpdates(database);
		}

		private void GSUpdate_Shown(object sender, EventArgs e)
		{
			// Install errors are only logged here because nobody sees the form, and it closes
			// either way.
			if (Opacity == 0 && silentMode != SilentModes.AlwaysShowForm)
			{
				try
				{
					InstallUpdates();
				}
				catch (Exception exc)
				{
					Logger.WriteToLog(exc, "Error while installing the updates of " + info.ID);
				}
				Close();
				return;
			}

			// An invisible launch kept open by AlwaysShowForm gets a real size, border and taskbar
			// entry before the list is filled.
			if (Opacity == 0)
			{
				FormBorderStyle = FormBorderStyle.FixedDialog;
				ClientSize = new System.Drawing.Size(424, 281);
				Opacity = 1;
				ShowInTaskbar = true;
			}
			// Refresh paints the status text before the blocking check. If the check fails, the
			// list and button are left as they were.
			if (neededUpdates == null)
			{
				labStatus.Text = "Checking for updates...";
				Refresh();
				try
				{
					CheckForUpdates();
				}
				catch (Exception exc)
				{
					Logger.WriteToLog(exc, "Error while checking for updates of " + info.ID);
					labStatus.Text = "The update check failed: " + exc.Message;
					return;
				}
			}
			lbUpdates.Items.Clear();
			// Each entry is the update key joined with the file name; key "SyvetixCenter\Core" and
			// file "a.dll" show as "SyvetixCenter\Core\a.dll".
			lbUpdates.Items.AddRange(neededUpdates.Select(u => (object)Path.Combine(u.UpdateKey, u.FileName)).ToArray());
			labStatus.Text = neededUpdates.Count == 0 ? info.ProductName + " is up to date." : neededUpdates.Count + " update(s) are available.";
			bUpdate.Enabled = neededUpdates.Count > 0;
		}

		private void bUpdate_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				InstallUpdates();
				labStatus.Text = "The updates were installed.";
				bUpdate.Enabled = false;
			}
			catch (Exception exc)
			{
				Logger.WriteToLog(exc, "Error while installing the updates of " + info.ID);
				VisualUtils.ShowError("The updates could not be installed: " + exc.Message, "Update Error");
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void bClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InstallUpdates()
		{
			// StartOnFinish is started only when it is named and its file exists.
			bool restart = silentMode != SilentModes.UpdateOnlyNoRestart;
			Logger.WriteToLog(string.Format("Installing {0} update(s) into {1}", neededUpdates.Count, string.Join("; ", info.GetUpdateDirs())));
			if (restart)
				CloseApps();
			Transmit.ApplyUpdates(neededUpdates, false);
			if (restart && !string.IsNullOrEmpty(info.StartOnFinish) && File.Exists(info.StartOnFinish))
				Process.Start(info.StartOnFinish, info.StartUpArgs ?? string.Empty);
		}

		private void CloseApps()
		{
			// The updater's own process is skipped, so it never closes itself even when its name
			// is on the list.
			int me = Process.GetCurrentProcess().Id;
			foreach (string app in info.GetAppsToClose())
			{
				// Process names carry no ".exe", so a trailing one in any case is cut:
				// "UpdatePro.exe" becomes "UpdatePro".
				string name = app.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? app.Substring(0, app.Length - 4) : app;
				foreach (Process p in Process.GetProcessesByName(name).Where(p => p.Id != me))
				{
					Logger.WriteToLog("Closing " + name + " (" + p.Id + ") to update it.");
					p.CloseMainWindow();
					// After the close request, each process gets ten seconds to exit before it is
					// killed.
					if (!p.WaitForExit(10000))
						p.Kill();
				}
			}
		}
	}
}
