using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Syvetix;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Trackers;
using Xunit;

namespace Trackers.Tests
{
	/// <summary>
	/// The sample GP company TWO served by the SQL Server stand-in (stubs/SqlServer, built beforehand),
	/// with the program's own objects installed by its install scripts, as at the program's start.
	/// </summary>
	public class GpDatabase : IDisposable
	{
		public const int ParentCompanyID = 4711;
		public const int ChildCompanyID = 1;
		public const string EIN = "12-3456789";

		private readonly Process server;
		private readonly string dataFolder;

		public string ConnectionString { get; }

		public GpDatabase()
		{
			dataFolder = Path.Combine(Path.GetTempPath(), "trackers-tests-" + Guid.NewGuid().ToString("N"));
			server = StartStandIn("SqlServer", "SqlServerStandIn.dll", free => $"--port {free} --data \"{dataFolder}\"", out int port, out _);

			ConnectionString = new SqlConnectionStringBuilder
			{
				DataSource = "127.0.0.1," + port,
				InitialCatalog = "TWO",
				UserID = "sa",
				Password = "GPstandin#1",
				// As the program's own connections: it builds further connections from ConnectionString.
				PersistSecurityInfo = true,
			}.ConnectionString;

			// The program's own objects, installed as at the program's start: the system script on
			// DYNAMICS and the company script on every company.
			TheirCompanyLogger.InitLogFor(-1, "TWO", ConnectionString);
			if (!SqlScriptManager.LoadAndRunSQL(new SqlConnection(ConnectionString), "TWO", false))
				throw new InvalidOperationException("The install scripts did not run");
			LogTo(LogTargets.LocalDB);
			LocalDBSettingsStore.InitForConnection(ConnectionString, LocalDBSettingsStore.CacheMode.Cached);
			TrackerVariables.sqlConnectionString = ConnectionString;
			TrackerVariables.RegisteredParentCompanyID = ParentCompanyID;
			TrackerVariables.RegisteredChildCompanyID = ChildCompanyID;
			TrackerVariables.TheirCompanyID = "TWO";
		}

		/// <summary>The program's company loggers, by company.</summary>
		public static readonly Dictionary<string, TheirCompanyLogger> CompanyLoggers = (Dictionary<string, TheirCompanyLogger>)typeof(TheirCompanyLogger).GetField("loggers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

		/// <summary>
		/// Starts the stand-in built from stubs/<paramref name="folder"/> on a free port of this
		/// machine and waits until it listens; its later output is dropped.
		/// </summary>
		public static Process StartStandIn(string folder, string dll, Func<int, string> arguments, out int port, out string path)
		{
			string root = Path.GetDirectoryName(typeof(GpDatabase).Assembly.Location);
			while (root != null && !Directory.Exists(Path.Combine(root, "stubs", folder)))
				root = Path.GetDirectoryName(root);
			path = Path.Combine(root ?? "", "stubs", folder, "bin", "Debug", "net10.0", dll);
			if (!File.Exists(path))
				throw new InvalidOperationException("The stand-in is not built: dotnet build stubs/" + folder);

			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			Process process = Process.Start(new ProcessStartInfo("dotnet", $"\"{path}\" " + arguments(port)) { UseShellExecute = false, RedirectStandardOutput = true });
			string line;
			while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
			if (line == null)
				throw new InvalidOperationException("The stand-in in stubs/" + folder + " did not start");
			process.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
			return process;
		}

		/// <summary>
		/// Restarts the company's logger with another target. The tests log to the company's event
		/// table: Mono's WCF client keeps one web request per client, so the event log's asynchronous
		/// sends beside a tracker's calls on the same client at times lose a reply.
		/// </summary>
		public void LogTo(LogTargets target)
		{
			CompanyLoggers.Remove("TWO");
			TheirCompanyLogger.InitLogFor(-1, "TWO", ConnectionString, target);
		}

		/// <summary>
		/// Loads a tracker the way the program does: from its DLL beside the caller, by reflection, then InitTracker.
		/// </summary>
		public Tracker LoadTracker(string dllName)
		{
			string path = Path.Combine(Path.GetDirectoryName(typeof(GpDatabase).Assembly.Location), dllName);
			Assembly assembly = Assembly.LoadFile(path);
			Type type = assembly.GetTypes().Single(row => typeof(Tracker).IsAssignableFrom(row) && !row.IsAbstract);
			var tracker = (Tracker)Activator.CreateInstance(type, true);
			var source = new GPDpiDataSource(ConnectionString);
			source.InitializeDataSource(false);
			tracker.InitTracker(source, true, LocalDBSettingsStore.MySettings, ParentCompanyID, ChildCompanyID, "TWO", EIN);
			Assert.True(tracker.Initialized);
			return tracker;
		}

		public int Execute(string sql)
		{
			using (var scon = new SqlConnection(ConnectionString))
			{
				scon.Open();
				return new SqlCommand(sql, scon).ExecuteNonQuery();
			}
		}

		public object Scalar(string sql)
		{
			using (var scon = new SqlConnection(ConnectionString))
			{
				scon.Open();
				return new SqlCommand(sql, scon).ExecuteScalar();
			}
		}

		public void Dispose()
		{
			SqlConnection.ClearAllPools();
			if (!server.HasExited)
				server.Kill();
			server.WaitForExit(5000);
			try { Directory.Delete(dataFolder, true); } catch (IOException) { }
		}
	}

	[CollectionDefinition("GP database")]
	public class GpDatabaseCollection : ICollectionFixture<GpDatabase> { }
}
