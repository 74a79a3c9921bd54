using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Syvetix.GSUtils
{
	public static class VisualUtils
	{
		private static Mutex singleInstanceMutex;

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

		public static void ShowError(string message, string caption)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void ShowInfo(string message, string caption)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// True when this program already runs for the user; the running instance's window is
		/// then brought to the front (and with showMessage the user is told). The first instance
		/// holds a named mutex for its lifetime; with machineWide the name covers every session.
		/// </summary>
		public static bool EnsureSingleInstance(bool showMessage, bool machineWide)
		{
			if (singleInstanceMutex != null)
				return false;
			Process current = Process.GetCurrentProcess();
			string name = (machineWide ? "Global\\" : "Local\\") + "Syvetix." + Application.ProductName;
			bool createdNew;
			var mutex = new Mutex(true, name, out createdNew);
			if (createdNew)
			{
				singleInstanceMutex = mutex;
				return false;
			}
			mutex.Dispose();

			try
			{
				Process other = Process.GetProcessesByName(current.ProcessName)
					.FirstOrDefault(p => p.Id != current.Id && p.MainWindowHandle != IntPtr.Zero);
				if (other != null)
				{
					ShowWindowAsync(other.MainWindowHandle, 9);
					SetForegroundWindow(other.MainWindowHandle);
				}
			}
			catch (Exception ex)
			{
				Logger.WriteToLog("Could not bring the running instance to the front.", ex);
			}
			if (showMessage)
				ShowInfo(Application.ProductName + " is already running.", Application.ProductName);
			return true;
		}
	}
}
