using System;
using System.Collections.Generic;
using System.IO;

namespace Syvetix.GSUtils
{
	public static class WebUtils
	{
		private static readonly Dictionary<string, WebPopupForm> openPopups = new Dictionary<string, WebPopupForm>();

		/// <summary>
		/// Shows an HTML page (a file path with isPath, otherwise the markup itself) in a browser
		/// window; a window already open under windowKey is reused. False when no browser window
		/// can be shown, so the caller can open the page some other way.
		/// </summary>
		public static bool ShowWebPopup(string htmlPathOrContent, string title, bool isPath, bool modal, string windowKey)
		{
			try
			{
				WebPopupForm popup;
				if (windowKey == null || !openPopups.TryGetValue(windowKey, out popup) || popup.IsDisposed)
				{
					popup = new WebPopupForm();
					if (windowKey != null)
						openPopups[windowKey] = popup;
				}
				popup.Text = title;
				if (isPath)
					popup.browser.Navigate(new Uri(Path.GetFullPath(htmlPathOrContent)));
				else
					popup.browser.DocumentText = htmlPathOrContent;

				if (modal)
					popup.ShowDialog();
				else
				{
					popup.Show();
					popup.Activate();
				}
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteToLog(ex, "Could not show the page " + title + " in a browser window.");
				return false;
			}
		}
	}
}
