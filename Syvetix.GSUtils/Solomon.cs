using Microsoft.Win32;

namespace Syvetix.GSUtils
{
	public static class Solomon
	{
		/// <summary>
		/// The folder of the Syvetix components installed into Dynamics SL (Solomon), from the
		/// Solomon subkey's CompsPath value; empty when none is installed.
		/// </summary>
		public static string GetSolomonCompsPath()
		{
			using (RegistryKey root = GeneralProperties.SyvetixRegistryKey)
			using (RegistryKey key = root?.OpenSubKey("Solomon"))
				return key?.GetValue("CompsPath") as string ?? string.Empty;
		}
	}
}
