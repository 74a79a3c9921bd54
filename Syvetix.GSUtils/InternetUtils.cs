using System;
using System.Configuration;
using System.Net;

namespace Syvetix.GSUtils
{
	public static class InternetUtils
	{
		/// <summary>
		/// Reads the saved proxy settings; with applyToProcess they become the proxy of every web
		/// request this process makes.
		/// </summary>
		public static void LoadProxy(bool applyToProcess)
		{
			GeneralProperties.ProxySettings = null;
			IWebProxy proxy = GeneralProperties.ProxySettings.CreateProxy();
			if (applyToProcess)
				WebRequest.DefaultWebProxy = proxy ?? WebRequest.GetSystemWebProxy();
		}

		/// <summary>
		/// Applies the saved proxy and requests the address of the ProxyTestUrl setting through
		/// it. False when that request fails or no test address is configured.
		/// </summary>
		public static bool LoadAndTestProxy()
		{
			try
			{
				LoadProxy(true);
				string testUrl = ConfigurationManager.AppSettings["ProxyTestUrl"];
				if (string.IsNullOrWhiteSpace(testUrl))
				{
					Logger.WriteToLog("No ProxyTestUrl is configured; the connection cannot be tested.");
					return false;
				}
				var request = WebRequest.Create(testUrl);
				request.Timeout = 30000;
				using (request.GetResponse())
					return true;
			}
			catch (Exception ex)
			{
				Logger.WriteToLog("The connection test through the saved proxy settings failed.", ex);
				return false;
			}
		}
	}
}
