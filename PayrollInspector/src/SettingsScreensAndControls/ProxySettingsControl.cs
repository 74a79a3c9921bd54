using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector.SettingsScreensAndControls
{
    /// <summary>
    /// Edits the proxy the program reaches the Syvetix servers through (GSUtils' ProxySettings).
    /// New settings are saved and then tested with InternetUtils.LoadAndTestProxy; Reset puts back
    /// the settings that were saved before an edit that failed its test. Embedded in the settings
    /// screen it shows one line until "Change" opens it.
    /// </summary>
    public partial class ProxySettingsControl : UserControl
    {
        private const int CollapsedHeight = 36;
        private const int ExpandedHeight = 206;

        private bool isEmbedded;
        private bool settingsSuccessfullyValidated;
        private bool unvalidatedChangesSaved;
        private ProxySettings lastSavedSettings;

        public ProxySettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True on the settings screen: the control opens from its one-line summary. False in
        /// ProxyForm, which closes when the control disposes itself.
        /// </summary>
        public bool IsEmbedded
        {
            get { return isEmbedded; }
            set
            {
                isEmbedded = value;
                llEdit.Visible = value;
            }
        }

        public bool SettingsSuccessfullyValidated
        {
            get { return settingsSuccessfullyValidated; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            ShowSavedSettings();
        }

        /// <summary>
        /// Shows the saved settings, then tests the connection through them and reports the result
        /// on the main window's status bar. Runs on a worker thread while the settings load.
        /// </summary>
        public void LoadProxy()
        {
            ShowSavedSettings();
            bool connected = InternetUtils.LoadAndTestProxy();
            Invoke((MethodInvoker)(() => (ParentForm as MainForm)?.ReportInternetTestResult(connected)));
        }

        /// <summary>
        /// Shows the saved settings. May run on a worker thread.
        /// </summary>
        private void ShowSavedSettings()
        {
            var saved = GeneralProperties.ProxySettings;
            lastSavedSettings = new ProxySettings { UseProxy = saved.UseProxy, Address = saved.Address, Port = saved.Port, UserName = saved.UserName, Password = saved.Password };

            if (InvokeRequired)
                Invoke((MethodInvoker)(() => ShowSettings(lastSavedSettings)));
            else
                ShowSettings(lastSavedSettings);
        }

        /// <summary>
        /// Puts back the settings saved before an edit whose test failed, shows them, and reports on
        /// the main window's status bar whether they connect.
        /// </summary>
        public void Reset()
        {
            if (unvalidatedChangesSaved && lastSavedSettings != null)
            {
                lastSavedSettings.Save();
                unvalidatedChangesSaved = false;
            }
            GeneralProperties.ProxySettings.ResetProxySettings();
            if (!IsDisposed)
                ShowSavedSettings();
            (ParentForm as MainForm)?.ReportInternetTestResult(InternetUtils.LoadAndTestProxy());
        }

        private void ShowSettings(ProxySettings settings)
        {
            chkUseProxy.Checked = settings.UseProxy;
            txtAddress.Text = settings.Address ?? "";
            txtPort.Text = settings.Port > 0 ? settings.Port.ToString() : "";
            txtUserName.Text = settings.UserName ?? "";
            txtPassword.Text = settings.Password ?? "";
            labResult.Text = "";
            labStatus.Text = settings.UseProxy && !string.IsNullOrWhiteSpace(settings.Address)
                ? "Connecting through proxy server " + settings.Address + (settings.Port > 0 ? ":" + settings.Port : "") + "."
                : "Connecting directly, without a proxy server.";
            EnableProxyFields();
        }

        private void EnableProxyFields()
        {
            txtAddress.Enabled = txtPort.Enabled = txtUserName.Enabled = txtPassword.Enabled = chkUseProxy.Checked;
        }

        private void chkUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            EnableProxyFields();
        }

        private void llEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Height = this.Height > CollapsedHeight ? CollapsedHeight : ExpandedHeight;
        }

        private void bTest_Click(object sender, EventArgs e)
        {
            int port = 0;
            if (chkUseProxy.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtAddress.Text))
                {
                    ShowResult(false, "Enter the address of the proxy server.");
                    return;
                }
                if (txtPort.Text.Trim().Length > 0 && (!int.TryParse(txtPort.Text.Trim(), out port) || port < 1 || port > 65535))
                {
                    ShowResult(false, "The port must be a number from 1 to 65535.");
                    return;
                }
            }

            var settings = GeneralProperties.ProxySettings;
            settings.UseProxy = chkUseProxy.Checked;
            settings.Address = txtAddress.Text.Trim();
            settings.Port = port;
            settings.UserName = txtUserName.Text.Trim();
            settings.Password = txtPassword.Text;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                settings.Save();
                unvalidatedChangesSaved = true;
                settingsSuccessfullyValidated = InternetUtils.LoadAndTestProxy();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error saving the proxy settings.", ex);
                settingsSuccessfullyValidated = false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            (ParentForm as MainForm)?.ReportInternetTestResult(settingsSuccessfullyValidated);

            if (!settingsSuccessfullyValidated)
            {
                ShowResult(false, "Unable to connect to Syvetix with these settings.");
                return;
            }

            unvalidatedChangesSaved = false;
            ShowSavedSettings();
            if (IsEmbedded)
            {
                ShowResult(true, "Connection established. The settings have been saved.");
                this.Height = CollapsedHeight;
            }
            else
            {
                VisualUtils.ShowInfo("Connection established. The settings have been saved.", "Proxy Settings");
                this.Dispose();
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // ProxyForm resets the settings as it closes.
            if (IsEmbedded)
            {
                Reset();
                this.Height = CollapsedHeight;
            }
            else
                this.Dispose();
        }

        private void ShowResult(bool success, string text)
        {
            labResult.ForeColor = success ? Color.Green : Color.Red;
            labResult.Text = text;
        }
    }
}
