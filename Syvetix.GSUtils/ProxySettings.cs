using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// The proxy the Syvetix products reach the internet through, kept per user in
	/// %APPDATA%\Syvetix\ProxySettings.xml (the password protected for the user).
	/// </summary>
	public class ProxySettings
	{
		public bool UseProxy { get; set; }
		public string Address { get; set; }
		public int Port { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }

		internal static string SettingsFile
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetix", "ProxySettings.xml"); }
		}

		internal static ProxySettings Load()
		{
			var values = GeneralProperties.GetApplicationSettings(SettingsFile);
			var settings = new ProxySettings();
			string value;
			bool useProxy;
			int port;
			if (values.TryGetValue("UseProxy", out value) && bool.TryParse(value, out useProxy))
				settings.UseProxy = useProxy;
			if (values.TryGetValue("Address", out value))
				settings.Address = value;
			if (values.TryGetValue("Port", out value) && int.TryParse(value, out port))
				settings.Port = port;
			if (values.TryGetValue("UserName", out value))
				settings.UserName = value;
			if (values.TryGetValue("Password", out value) && value.Length > 0)
				settings.Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
			return settings;
		}

		public void Save()
		{
			GeneralProperties.SaveApplicationSettings(new Dictionary<string, string>
			{
				{ "UseProxy", UseProxy.ToString() },
				{ "Address", Address ?? string.Empty },
				{ "Port", Port.ToString() },
				{ "UserName", UserName ?? string.Empty },
				{ "Password", string.IsNullOrEmpty(Password) ? string.Empty
					: Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Password), null, DataProtectionScope.CurrentUser)) }
			}, SettingsFile);
		}

		/// <summary>
		/// The proxy to use, or null for a direct connection.
		/// </summary>
		public IWebProxy CreateProxy()
		{
			if (!UseProxy || string.IsNullOrWhiteSpace(Address))
				return null;
			var proxy = new WebProxy(Port > 0 ? Address + ":" + Port : Address);
			if (!string.IsNullOrEmpty(UserName))
				proxy.Credentials = new NetworkCredential(UserName, Password);
			else
				proxy.UseDefaultCredentials = true;
			return proxy;
		}

		/// <summary>
		/// Drops unsaved changes and the proxy applied to this process, so the next use reads the
		/// saved settings again.
		/// </summary>
		public void ResetProxySettings()
		{
			GeneralProperties.ProxySettings = null;
			WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
		}
	}
}
