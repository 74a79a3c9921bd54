// The server: its databases (one SQLite file each), logins, and building the data folder from the seed scripts.
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public class Server
{
	readonly string dataDir;
	readonly Dictionary<string, string> logins;
	public List<string> Databases = new();
	public string DefaultDatabase = "master";
	public int CatalogVersion;
	public long TranSeq;

	public Server(string dir, Dictionary<string, string> logins) { dataDir = dir; this.logins = logins; }

	public void Bump() => Interlocked.Increment(ref CatalogVersion);
	public bool CheckLogin(string user, string pw) => logins.TryGetValue(user ?? "", out var p) && p == pw;
	public string CanonicalDatabase(string name) => name == null ? null : Databases.FirstOrDefault(d => d.Equals(name.Trim('[', ']'), StringComparison.OrdinalIgnoreCase));
	public bool DatabaseExists(string name) => CanonicalDatabase(name) != null;

	public SqliteConnection Open()
	{
		var c = new SqliteConnection("Data Source=:memory:");
		c.Open();
		// A double-quoted name that matches no column is an error, as in SQL Server, not a string literal.
		SQLitePCL.raw.sqlite3_db_config(c.Handle, 1013 /* SQLITE_DBCONFIG_DQS_DML */, 0, out _);
		SQLitePCL.raw.sqlite3_db_config(c.Handle, 1014 /* SQLITE_DBCONFIG_DQS_DDL */, 0, out _);
		using var cmd = c.CreateCommand();
		foreach (var db in Databases)
		{
			cmd.CommandText = $"ATTACH DATABASE '{Path.Combine(dataDir, db + ".db").Replace("'", "''")}' AS \"{db}\"";
			cmd.ExecuteNonQuery();
		}
		cmd.CommandText = "PRAGMA busy_timeout = 30000";
		cmd.ExecuteNonQuery();
		return c;
	}

	public void Prepare(string seedDir, bool keep)
	{
		Directory.CreateDirectory(dataDir);
		var seeds = Directory.GetFiles(seedDir, "*.sql").OrderBy(f => f).ToList();
		// Only databases named by seed files exist here; master, tempdb and SQL Server's other
		// system databases are absent unless a seed file names them.
		var names = seeds.Select(f => Path.GetFileNameWithoutExtension(f).Split('_').Last()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
		Databases = names;
		// A login that names no database gets DYNAMICS, or the first seed database, rather than
		// the login's own default database as on SQL Server.
		DefaultDatabase = names.FirstOrDefault(n => n.Equals("DYNAMICS", StringComparison.OrdinalIgnoreCase)) ?? names[0];
		if (keep && names.All(n => File.Exists(Path.Combine(dataDir, n + ".db")))) return;
		foreach (var f in Directory.GetFiles(dataDir, "*.db*")) File.Delete(f);
		SqliteConnection.ClearAllPools();
		foreach (var n in names)
		{
			using var c = new SqliteConnection("Data Source=" + Path.Combine(dataDir, n + ".db"));
			c.Open();
			using var cmd = c.CreateCommand();
			cmd.CommandText = "PRAGMA journal_mode = WAL; CREATE TABLE __tsql_modules(name TEXT PRIMARY KEY COLLATE NOCASE, type TEXT, definition TEXT)";
			cmd.ExecuteNonQuery();
		}
		SqliteConnection.ClearAllPools();
		foreach (var f in seeds)
		{
			var db = Path.GetFileNameWithoutExtension(f).Split('_').Last();
			using var s = new Session(this, CanonicalDatabase(db), "sa");
			var sink = new Sink(null, 0xFD);
			s.ExecuteBatch(File.ReadAllText(f).Replace("\r\n", "\n"), null, sink);
			if (sink.Errored) throw new Exception($"seed {Path.GetFileName(f)} failed: {sink.LastError}");
		}
	}
}
