/*
 * Runs the program end to end as a separate process. The constructor starts the database and
 * services servers from stubs/, each on a port from FreePort, and waits for each to print
 * "listening". It then copies bin/ into the temp folder, pointing each .config at the new services
 * port. Start launches that copy under Mono with its config and data folders inside temp, while
 * background threads keep reading its output. Tests poll the logs through WaitFor, and Dispose
 * stops the program before the servers and deletes temp.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SyvetixUtilities;

namespace StartPath.Tests
{
	/// <summary>
	/// The program as its users start it: a copy of bin/ whose settings point at the SQL Server
	/// stand-in (a fresh copy of its seed) and the web-services stand-in, each on a free port, run
	/// under Mono with application-data folders of its own. What it did is read from its
	/// Startup.log, the services stand-in's output, the updater's Update.log and the database.
	/// </summary>
	public sealed class Inspector : IDisposable
	{
		public const string Password = "GPstandin#1";

		private static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Inspector).Assembly.Location), "..", "..", ".."));
		/// <summary>
		/// Everything this instance creates lives under this one GUID-named folder, so Dispose
		/// removes it in one call.
		/// </summary>
		private readonly string temp = Path.Combine(Path.GetTempPath(), "startpath-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// A drain thread writes to this while tests read it, and both sides lock on this builder.
		/// </summary>
		private readonly StringBuilder servicesOutput = new StringBuilder();
		private readonly Process sql;
		private readonly Process services;
		private readonly string programFolder;
		/// <summary>
		/// Stays null until Start, so HasExited must not be read before the first Start.
		/// </summary>
		private Process program;

		public Inspector()
		{
			int sqlPort = FreePort();
			int servicesPort = FreePort();
			Server = "127.0.0.1," + sqlPort;
			sql = StandIn("SqlServer", "SqlServerStandIn.dll", $"--port {sqlPort} --data \"{Path.Combine(temp, "data")}\"");
			// The database server's output is thrown away but still read, so the server never
			// blocks on a full pipe.
			Drain(sql.StandardOutput, null);
			services = StandIn("SyvetixServices", "SyvetixServices.dll", servicesPort.ToString());
			Drain(services.StandardOutput, servicesOutput);

			programFolder = Path.Combine(temp, "bin");
			Directory.CreateDirectory(programFolder);
			foreach (var file in Directory.GetFiles(Path.Combine(Root, "bin")))
			{
				string target = Path.Combine(programFolder, Path.GetFileName(file));
				if (file.EndsWith(".config"))
					File.WriteAllText(target, File.ReadAllText(file).Replace("127.0.0.1:18080", "127.0.0.1:" + servicesPort));
				else if (file.EndsWith(".dll") || file.EndsWith(".exe"))
					File.Copy(file, target);
			}
		}

		/// <summary>The SQL Server as the login takes it: 127.0.0.1,port.</summary>
		public string Server { get; }

		private string ApplicationData => Path.Combine(temp, "config");

		public string StartupLog => Read(Path.Combine(ApplicationData, "Syvetix", "Payroll Inspector", "Startup.log"));

		public string UpdateLog => Read(Path.Combine(programFolder, "Update.log"));

		public string ServicesLog
		{
			get { lock (servicesOutput) return servicesOutput.ToString(); }
		}

		public bool HasExited => program.HasExited;

		public void Start(params string[] args)
		{
			var info = new ProcessStartInfo("mono", "\"" + Path.Combine(programFolder, "PayrollInspector.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			// MONO_IOMAP=all lets Mono match file paths regardless of case and backslashes; the
			// two XDG folders send the program's application data into temp.
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			info.EnvironmentVariables["XDG_CONFIG_HOME"] = ApplicationData;
			info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(temp, "local");
			program = Process.Start(info);
			Drain(program.StandardOutput, null);
			Drain(program.StandardError, null);
		}

		/// <summary>Ends the program, e.g. where a modal dialog waits for the user.</summary>
		public void Stop()
		{
			if (program != null && !program.HasExited)
				program.Kill();
			// The null check lets Stop run before any Start, and a killed program gets up to ten
			// seconds to end.
			program?.WaitForExit(10000);
		}

		public bool WaitFor(Func<bool> condition, int seconds = 120)
		{
			var end = DateTime.Now.AddSeconds(seconds);
			// The condition is tested before the deadline, so one that turns true during the last
			// sleep still counts; it is polled every 250 ms.
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				Thread.Sleep(250);
			}
			return true;
		}

		/// <summary>What the program and the stand-ins wrote, for a failing assertion.</summary>
		public string Report()
		{
			return "Startup.log:\n" + StartupLog + "\nservices:\n" + ServicesLog;
		}

		/// <summary>
		/// Remembers a login as the login dialog does. The password is protected with this user's
		/// Mono key, which the program then finds in its own application-data folder.
		/// </summary>
		public void SaveLogin(string password)
		{
			using (var login = new Login(false, Path.Combine(ApplicationData, "Syvetix", "Payroll Inspector")))
				login.SetLoginInfo(Server, "TWO", "sa", password, false);
			// The password was protected with the test runner's own Mono keypairs; copying them
			// into the program's redirected folder lets the program read the saved login.
			string keys = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "keypairs");
			string programKeys = Path.Combine(ApplicationData, ".mono", "keypairs");
			Directory.CreateDirectory(programKeys);
			foreach (var key in Directory.GetFiles(keys))
				File.Copy(key, Path.Combine(programKeys, Path.GetFileName(key)), true);
		}

		public object Query(string sqlText, params object[] values)
		{
			var connection = new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = "TWO", UserID = "sa", Password = Password };
			using (var con = new SqlConnection(connection.ConnectionString))
			using (var cmd = new SqlCommand(sqlText, con))
			{
				// Values bind in order as @p0, @p1 and so on, and ExecuteScalar returns the first
				// column of the first row.
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				con.Open();
				return cmd.ExecuteScalar();
			}
		}

		public void Dispose()
		{
			Stop();
			SqlConnection.ClearAllPools();
			foreach (var standIn in new[] { services, sql })
			{
				try { standIn.Kill(); } catch (InvalidOperationException) { }
				standIn.WaitForExit(5000);
			}
			try { Directory.Delete(temp, true); } catch (IOException) { }
		}

		private static int FreePort()
		{
			// Port 0 lets the system choose a free port, which is read back and then released so
			// the child can bind it.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static Process StandIn(string folder, string dll, string args)
		{
			string path = Path.Combine(Root, "stubs", folder, "bin", "Debug", "net10.0", dll);
			if (!File.Exists(path))
				throw new InvalidOperationException("The stand-in is not built: dotnet build stubs/" + folder);
			var process = Process.Start(new ProcessStartInfo("dotnet", $"\"{path}\" {args}") { UseShellExecute = false, RedirectStandardOutput = true });
			string line;
			// Lines are skipped until one contains "listening"; a null line means the output
			// closed first, so the process ended before it was ready.
			while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
			if (line == null)
				throw new InvalidOperationException("The stand-in in stubs/" + folder + " did not start.");
			return process;
		}

		private static void Drain(StreamReader reader, StringBuilder into)
		{
			new Thread(() =>
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (into != null)
						lock (into) into.AppendLine(line);
				}
			}) { IsBackground = true }.Start();
		}

		private static string Read(string file)
		{
			if (!File.Exists(file))
				return "";
			// Sharing ReadWrite and Delete lets the log be read while the program still has it
			// open for writing.
			using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			using (var reader = new StreamReader(stream))
				return reader.ReadToEnd();
		}
	}
}
