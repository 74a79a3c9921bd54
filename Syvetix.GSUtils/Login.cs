/*
 * Shows a SQL Server login dialog and keeps the chosen server, company database and credentials as
 * properties, from which ConnectionString builds a connection string. The constructor loads any
 * remembered values from Login.xml and shows them. OK validates the fields and passes them to
 * SetLoginInfo, which stores and saves them. Choosing the Windows Authentication entry swaps the
 * password box for a read-only box showing the Windows account.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace SyvetixUtilities
{
	/// <summary>
	/// SQL Server login dialog. With an application data folder, the last login (the password
	/// protected for the Windows user) is kept in its Login.xml and filled in on the next start.
	/// </summary>
	public partial class Login : Form
	{
		private const string WindowsAuthEntry = "(Windows Authentication)";
		private readonly string settingsFile;
		private bool cancelled;
		private bool showCredentials = true;

		/// <summary>
		/// InitializeComponent runs first because the controls it creates are filled below.
		/// Remembered values load before ShowValues so that they appear in the fields.
		/// </summary>
		public Login(bool showWindowsAuthOption, string yourApplicationDataDirectory = null)
		{
			InitializeComponent();
			if (showWindowsAuthOption)
				cbUserName.Items.Add(WindowsAuthEntry);
			txtUser.Text = Environment.UserDomainName + "\\" + Environment.UserName;

			if (yourApplicationDataDirectory != null)
			{
				settingsFile = Path.Combine(yourApplicationDataDirectory, "Login.xml");
				LoadLoginInfo();
			}
			ShowValues();
		}

		public string Server { get; private set; }
		public string Catalog { get; private set; }
		public string Username { get; private set; }
		public string Password { get; private set; }
		public bool IsWindowsAuth { get; private set; }

		/// <summary>
		/// Null when the dialog was cancelled or no server is known.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				// cancelled is set only when the form closes. An empty remembered server was read
				// back as null, so this returns null until a server is chosen.
				if (cancelled || string.IsNullOrEmpty(Server))
					return null;
				var builder = new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = Catalog ?? string.Empty };
				if (IsWindowsAuth)
					builder.IntegratedSecurity = true;
				else
				{
					builder.UserID = Username ?? string.Empty;
					builder.Password = Password ?? string.Empty;
				}
				return builder.ConnectionString;
			}
		}

		/// <summary>
		/// Hides the credentials, so only the server and company are chosen; the remembered
		/// credentials are kept.
		/// </summary>
		public bool ShowServerCatalogOnly
		{
			set
			{
				showCredentials = !value;
				// Hiding the user box leaves Username, Password and IsWindowsAuth untouched, so
				// bOK_Click passes them on instead of reading the controls.
				label4.Visible = cbUserName.Visible = showCredentials;
				ShowAuthControls();
			}
		}

		/// <summary>
		/// Takes these values as the login and remembers them.
		/// </summary>
		public void SetLoginInfo(string server, string catalog, string user, string password, bool windowsAuth)
		{
			Server = server;
			Catalog = catalog;
			Username = user;
			Password = password;
			IsWindowsAuth = windowsAuth;
			SaveLoginInfo();
			ShowValues();
		}

		private void LoadLoginInfo()
		{
			Dictionary<string, string> saved = GeneralProperties.GetApplicationSettings(settingsFile);
			string value;
			bool windowsAuth;
			Server = saved.TryGetValue("Server", out value) && value.Length > 0 ? value : null;
			Catalog = saved.TryGetValue("Catalog", out value) ? value : null;
			Username = saved.TryGetValue("User", out value) ? value : null;
			IsWindowsAuth = saved.TryGetValue("WindowsAuth", out value) && bool.TryParse(value, out windowsAuth) && windowsAuth;
			if (saved.TryGetValue("Password", out value) && value.Length > 0)
			{
				try
				{
					// Decrypts with the current Windows user's DPAPI key. For another user or a
					// damaged value this throws; the failure is logged and Password stays null.
					Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
				}
				catch (Exception ex)
				{
					Logger.WriteToLog(ex, "The remembered password could not be read.");
				}
			}
		}

		private void SaveLoginInfo()
		{
			// Without an application data folder, nothing is remembered.
			if (settingsFile == null)
				return;
			// The password is saved empty when it is blank or Windows authentication is used.
			// Otherwise it is DPAPI-protected for the current user and Base64-encoded.
			GeneralProperties.SaveApplicationSettings(new Dictionary<string, string>
			{
				{ "Server", Server ?? string.Empty },
				{ "Catalog", Catalog ?? string.Empty },
				{ "User", Username ?? string.Empty },
				{ "WindowsAuth", IsWindowsAuth.ToString() },
				{ "Password", string.IsNullOrEmpty(Password) || IsWindowsAuth ? string.Empty
					: Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Password), null, DataProtectionScope.CurrentUser)) }
			}, settingsFile);
		}

		private void ShowValues()
		{
			cbServer.Text = Server ?? string.Empty;
			cbCatalog.Text = Catalog ?? string.Empty;
			// The entry can be selected only if the constructor added it. Otherwise the saved user
			// name is shown as text.
			if (IsWindowsAuth && cbUserName.Items.Contains(WindowsAuthEntry))
				cbUserName.SelectedItem = WindowsAuthEntry;
			else
				cbUserName.Text = Username ?? string.Empty;
			txtPassword.Text = Password ?? string.Empty;
			ShowAuthControls();
		}

		private bool WindowsAuthChosen
		{
			// Compares the text, so typing the entry's exact wording also counts as choosing it.
			get { return cbUserName.Text == WindowsAuthEntry; }
		}

		private void ShowAuthControls()
		{
			// Both pairs sit at the same place, so with credentials shown exactly one pair is
			// visible.
			labPass.Visible = txtPassword.Visible = showCredentials && !WindowsAuthChosen;
			labWillUseAuth.Visible = txtUser.Visible = showCredentials && WindowsAuthChosen;
		}

		private void cbUserName_TextChanged(object sender, EventArgs e)
		{
			ShowAuthControls();
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			// Whitespace-only input counts as empty.
			if (cbServer.Text.Trim().Length == 0 || cbCatalog.Text.Trim().Length == 0)
			{
				VisualUtils.ShowError("Please enter the server and the company database.", "Login");
				return;
			}
			if (showCredentials)
			{
				IsWindowsAuth = WindowsAuthChosen;
				Username = IsWindowsAuth ? null : cbUserName.Text.Trim();
				Password = IsWindowsAuth ? null : txtPassword.Text;
			}
			SetLoginInfo(cbServer.Text.Trim(), cbCatalog.Text.Trim(), Username, Password, IsWindowsAuth);
			DialogResult = DialogResult.OK;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Any close other than OK, including Cancel or the close box, marks the dialog
			// cancelled.
			cancelled = DialogResult != DialogResult.OK;
			base.OnFormClosed(e);
		}
	}
}
