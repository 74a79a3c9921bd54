using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// Machine-wide settings of the Syvetix products: install paths kept under
	/// HKLM\SOFTWARE\Syvetix (each product's subkey holds InstallPath), the application data
	/// folders, the updater and the settings files.
	/// </summary>
	public static class GeneralProperties
	{
		public class ThemeInfo
		{
			public string ProductName { get; set; }
		}

		public class MachineInfo
		{
			public int CPUFrequency { get; set; }
			public string DotNetVersion { get; set; }
			public string OSVersion { get; set; }
			public string ExecutingAssemblyVersion { get; set; }
			public int RAM { get; set; }
		}

		private const string UpdaterFileName = "GSUpdate.exe";

		/// <summary>
		/// HKLM\SOFTWARE\Syvetix opened for reading; null when no Syvetix product is installed.
		/// </summary>
		public static RegistryKey SyvetixRegistryKey
		{
			get { return Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Syvetix"); }
		}

		/// <summary>
		/// True on the vendor's own machines, set by the AtParks entry of the application's
		/// .config.
		/// </summary>
		public static bool AtParks
		{
			get
			{
				bool atParks;
				return bool.TryParse(ConfigurationManager.AppSettings["AtParks"], out atParks) && atParks;
			}
		}

		public static string GSCCorePath { get { return ProductValue("SyvetixCenter", "InstallPath"); } }
		public static string NewFormsLitePath { get { return ProductValue("NewFormsLite", "InstallPath"); } }
		public static string LocalTaxManagerPath { get { return ProductValue("LocalTaxManager", "InstallPath"); } }
		public static string PTOClientPath { get { return ProductValue("PTO", "InstallPath"); } }
		public static string PTOWebPath { get { return ProductValue("PTO", "WebPath"); } }
		public static string GarnishmentClientPath { get { return ProductValue("Garnishments", "InstallPath"); } }
		public static string SolomonHistoryExtensionPath { get { return ProductValue("SolomonHistoryExtension", "InstallPath"); } }

		/// <summary>
		/// Where Payroll Inspector is installed, as last recorded by the program; its own folder
		/// when nothing is recorded.
		/// </summary>
		public static string PayrollInspectorPath
		{
			get { return ProductValue("PayrollInspector", "InstallPath") ?? Application.StartupPath; }
		}

		public static string PayrollInspectorRoamingDataPath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetix", "Payroll Inspector"); }
		}

		/// <summary>
		/// The updater's folder from the UpdaterPath value; the program's own folder when the
		/// updater sits beside it; otherwise null.
		/// </summary>
		public static string SyvetixUpdaterPath
		{
			get
			{
				string path = null;
				using (RegistryKey key = SyvetixRegistryKey)
				{
					if (key != null)
						path = key.GetValue("UpdaterPath") as string;
				}
				if (path == null && File.Exists(Path.Combine(Application.StartupPath, UpdaterFileName)))
					path = Application.StartupPath;
				return path;
			}
		}

		public static string SyvetixUpdaterPathAndFile
		{
			get
			{
				string path = SyvetixUpdaterPath;
				return path == null ? null : Path.Combine(path, UpdaterFileName);
			}
		}

		/// <summary>
		/// The GP packages Professional PTO is installed into: subkeys of PTO\Packages with the
		/// values Path and Version.
		/// </summary>
		public static IEnumerable<InstallPackage> PTOPackages
		{
			get
			{
				var packages = new List<InstallPackage>();
				using (RegistryKey root = SyvetixRegistryKey)
				using (RegistryKey key = root?.OpenSubKey(@"PTO\Packages"))
				{
					if (key == null)
						return packages;
					foreach (string name in key.GetSubKeyNames())
					{
						using (RegistryKey package = key.OpenSubKey(name))
						{
							Version version;
							Version.TryParse(package.GetValue("Version") as string, out version);
							packages.Add(new InstallPackage(name, package.GetValue("Path") as string, version));
						}
					}
				}
				return packages;
			}
		}

		private static ProxySettings proxySettings;
		public static ProxySettings ProxySettings
		{
			get
			{
				if (proxySettings == null)
					proxySettings = ProxySettings.Load();
				return proxySettings;
			}
			internal set { proxySettings = value; }
		}

		/// <summary>
		/// The branded name of the Syvetix Center product (SyvetixCenter\ProductName).
		/// </summary>
		public static ThemeInfo GlobalThemeInfo
		{
			get { return new ThemeInfo { ProductName = ProductValue("SyvetixCenter", "ProductName") ?? "Syvetix Center" }; }
		}

		public static MachineInfo CurrentMachineInformation
		{
			get
			{
				var info = new MachineInfo
				{
					DotNetVersion = Environment.Version.ToString(),
					OSVersion = Environment.OSVersion.ToString(),
					ExecutingAssemblyVersion = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString()
				};
				try
				{
					using (RegistryKey cpu = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0"))
						info.CPUFrequency = Convert.ToInt32(cpu?.GetValue("~MHz") ?? 0);
					info.RAM = (int)(new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory / (1024 * 1024));
				}
				catch (Exception ex)
				{
					Logger.WriteToLog("Could not read the machine's processor or memory size.", ex);
				}
				return info;
			}
		}

		/// <summary>
		/// The trimmed text of the first element called name anywhere in the XML file; empty when
		/// there is none.
		/// </summary>
		public static string GetXmlValue(string xmlPath, string name)
		{
			XElement element = XDocument.Load(xmlPath).Descendants().FirstOrDefault(e => e.Name.LocalName == name);
			return element == null ? string.Empty : element.Value.Trim();
		}

		/// <summary>
		/// Starts the updater: &lt;productId&gt; &lt;mode&gt; &lt;server&gt; &lt;database&gt; [extra arguments].
		/// </summary>
		public static void RunUpdater(string productId, SilentModes mode, string server, string database, string[] extraArgs = null)
		{
			string updater = SyvetixUpdaterPathAndFile;
			if (updater == null || !File.Exists(updater))
				throw new FileNotFoundException("The Syvetix updater could not be found.", updater);

			var args = new List<string> { productId, mode.ToString(), server, database };
			if (extraArgs != null)
				args.AddRange(extraArgs.Where(a => a != null));

			Logger.WriteToLog("Starting the updater for " + productId + " in mode " + mode);
			Process.Start(new ProcessStartInfo(updater, string.Join(" ", args.Select(Quote)))
			{
				UseShellExecute = false,
				WorkingDirectory = Path.GetDirectoryName(updater)
			});
		}

		/// <summary>
		/// Reads a settings file written by SaveApplicationSettings; a missing file gives no
		/// settings.
		/// </summary>
		public static Dictionary<string, string> GetApplicationSettings(string xmlFile)
		{
			var settings = new Dictionary<string, string>();
			if (!File.Exists(xmlFile))
				return settings;
			foreach (XElement setting in XDocument.Load(xmlFile).Root.Elements("Setting"))
				settings[(string)setting.Attribute("Name")] = setting.Value;
			return settings;
		}

		public static void SaveApplicationSettings(Dictionary<string, string> settings, string xmlFile)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(xmlFile)));
			new XDocument(new XElement("Settings",
				settings.Select(s => new XElement("Setting", new XAttribute("Name", s.Key), s.Value ?? string.Empty))))
				.Save(xmlFile);
		}

		/// <summary>
		/// Records the running program's folder as Payroll Inspector's InstallPath, so the updater
		/// can find it, and returns that folder. Without the rights to write HKLM the folder is
		/// only returned.
		/// </summary>
		public static string RecordPayrollInspectorPathInformation()
		{
			string binPath = Application.StartupPath;
			try
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Syvetix\PayrollInspector"))
					key.SetValue("InstallPath", binPath);
			}
			catch (Exception ex)
			{
				Logger.WriteToLog("Could not record the Payroll Inspector path in the registry.", ex);
			}
			return binPath;
		}

		private static string ProductValue(string productKey, string valueName)
		{
			using (RegistryKey root = SyvetixRegistryKey)
			using (RegistryKey key = root?.OpenSubKey(productKey))
				return key?.GetValue(valueName) as string;
		}

		private static string Quote(string arg)
		{
			if (string.IsNullOrEmpty(arg))
				return "\"\"";
			return arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0 ? arg : "\"" + arg.Replace("\"", "\\\"") + "\"";
		}
	}
}
