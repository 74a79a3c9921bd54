using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Syvetix;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Trackers;

namespace AcaTrackers.Tests
{
	internal static class TestSupport
	{
		/// <summary>
		/// The trackers of every *tracker*.dll beside the tests, loaded and constructed the way the
		/// program loads its trackers (PayrollTracker.dll skipped).
		/// </summary>
		public static Tracker LoadTracker(string id)
		{
			string dir = Path.GetDirectoryName(typeof(TestSupport).Assembly.Location);
			foreach (var p in Directory.GetFiles(dir, "*.dll"))
			{
				string name = Path.GetFileName(p);
				if (name.IndexOf("tracker", StringComparison.OrdinalIgnoreCase) < 0 || name == "PayrollTracker.dll" || name == "AcaTrackers.Tests.dll")
					continue;
				var assembly = Assembly.LoadFile(p);
				foreach (var t in assembly.GetTypes().Where(row => typeof(Tracker).IsAssignableFrom(row)))
				{
					var tracker = (Tracker)Activator.CreateInstance(t, true);
					if (tracker.ID == id)
						return tracker;
				}
			}
			throw new InvalidOperationException("No tracker " + id + " beside the tests.");
		}

		public static List<Control> Find(Control root, string typeName)
		{
			var found = new List<Control>();
			foreach (Control child in root.Controls)
			{
				if (child.GetType().Name == typeName)
					found.Add(child);
				found.AddRange(Find(child, typeName));
			}
			return found;
		}

		public static T Named<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>
		/// The tracker loaded as the program loads it and joined to the sample company through the
		/// program's data source.
		/// </summary>
		public static Tracker LoadTracker(string id, string connectionString)
		{
			var source = new GPDpiDataSource(connectionString);
			source.InitializeDataSource(false);
			var tracker = LoadTracker(id);
			tracker.InitTracker(source, true, LocalDBSettingsStore.MySettings, 1, 0, "TWO", "12-3456789");
			return tracker;
		}

		/// <summary>
		/// An inspection on a thread of its own, as CheckForAlertsOnNewThread runs it.
		/// </summary>
		public static void Inspect(Tracker tracker)
		{
			var worker = new Thread(() => typeof(Tracker).GetMethod("CheckForAlertsInternalThreaded", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(tracker, new object[] { CancellationToken.None }));
			worker.Start();
			worker.Join();
		}

		/// <summary>
		/// Takes the step, which shows a modal dialog, and acts on the dialog once it is shown.
		/// </summary>
		public static void WithDialog(Action step, Func<Form, bool> isDialog, Action<Form> act)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isDialog(f));
				if (dialog == null)
					return;
				timer.Dispose();
				act(dialog);
			};
			timer.Start();
			step();
		}

		/// <summary>
		/// Creates a measurement group of every class (or the classes given), union and work state
		/// with the wizard of the full-time status settings page, on the wizard's own periods.
		/// </summary>
		public static void CreateMeasurementGroup(Control settingsPage, string name, params string[] classes)
		{
			WithDialog(() => Named<Button>(settingsPage, "bCreateMeasurementGroup").PerformClick(), f => f is AcaMeasurementGroupSetupWizard, wizard =>
			{
				Named<TextBox>(wizard, "tbName").Text = name;
				foreach (var all in new[] { "cbAllEmpClass", "cbAllUnionCode", "cbAllWorkState" })
					Named<CheckBox>(wizard, all).Checked = classes.Length == 0 || all != "cbAllEmpClass";
				foreach (CheckBox code in Named<FlowLayoutPanel>(wizard, "FLPEmpClass").Controls)
					code.Checked |= classes.Contains(code.Text);
				Named<Button>(wizard, "btnFirstFromRight").PerformClick();
				Named<Button>(wizard, "btnFirstFromRight").PerformClick();
			});
		}
	}

	/// <summary>
	/// The sample company TWO served by the SQL Server stand-in (stubs/SqlServer, built beforehand) on
	/// a free port, with the program's objects installed by its install scripts, and the logger and
	/// the local settings the trackers use pointed at it.
	/// </summary>
	public sealed class SqlStandIn : IDisposable
	{
		private readonly Process process;
		private readonly string data = Path.Combine(Path.GetTempPath(), "acatrackers-" + Guid.NewGuid().ToString("N"));

		public SqlStandIn()
		{
			string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SqlStandIn).Assembly.Location), "..", "..", ".."));
			string dll = Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServerStandIn.dll");
			if (!File.Exists(dll))
				throw new InvalidOperationException("The SQL Server stand-in is not built: dotnet build stubs/SqlServer");
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {port} --data \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
			string line;
			while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
			process.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
			// As the program's own connections: it builds further connections from ConnectionString.
			ConnectionString = $"Data Source=127.0.0.1,{port};Initial Catalog=TWO;User ID=sa;Password=GPstandin#1;Persist Security Info=True";

			// The company script on TWO and the system script on DYNAMICS, as at the program's start.
			foreach (var install in new[] { Tuple.Create("TWO", SqlScriptManager.CompanyInstallSql), Tuple.Create("DYNAMICS", SqlScriptManager.SystemInstallSql) })
			{
				string script = Path.GetTempFileName();
				File.WriteAllText(script, install.Item2);
				using (var con = new SqlConnection(ConnectionString))
				{
					con.Open();
					con.ChangeDatabase(install.Item1);
					SqlUtils.ExecuteDPISqlFile(script, con);
				}
				File.Delete(script);
			}
			// One logger serves the whole test process: the company of the class that runs now, not
			// the stopped stand-in of an earlier class.
			((Dictionary<string, TheirCompanyLogger>)typeof(TheirCompanyLogger).GetField("loggers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Remove("TWO");
			TheirCompanyLogger.InitLogFor(1, "TWO", ConnectionString, LogTargets.LocalDB);
			LocalDBSettingsStore.InitForConnection(ConnectionString, LocalDBSettingsStore.CacheMode.Cached);
		}

		public string ConnectionString { get; }

		public object Scalar(string sql)
		{
			using (var con = new SqlConnection(ConnectionString))
			{
				con.Open();
				return new SqlCommand(sql, con).ExecuteScalar();
			}
		}

		public void Dispose()
		{
			SqlConnection.ClearAllPools();
			try { process.Kill(); } catch (InvalidOperationException) { }
			process.WaitForExit(5000);
			try { Directory.Delete(data, true); } catch (IOException) { }
		}
	}
}
