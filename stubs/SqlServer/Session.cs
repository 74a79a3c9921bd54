// One client session: runs T-SQL batches, procedures and RPCs; control flow here, relational work in SQLite.
using System.Collections.Concurrent;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>
/// Runs one client's T-SQL. Batches are parsed with ScriptDom, and Exec walks each statement: it
/// handles control flow, variables and transactions itself, and translates each expression, query
/// and DML statement to run on the session's SQLite connection. Variables live in a Frame. RETURN,
/// BREAK and CONTINUE travel as exceptions, caught by the procedure call, the batch or the WHILE
/// loop. Column lists are cached per session and dropped once the server's catalog version changes,
/// which DDL statements bump. SQLite errors are turned into SQL Server error numbers by Map.
/// </summary>
public class Var
{
	public SqlType Type; public object Value;
	public Var(SqlType t, object v) { Type = t; Value = v; }
}

public class Frame
{
	public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
	public string Db;     // procedure's database; null = the session's current one
	public Var Get(string n) => Vars.TryGetValue(n, out var v) ? v : null;
}

class ReturnSignal : Exception { public int Value; public ReturnSignal(int v) { Value = v; } }
class BreakSignal : Exception { }
class ContinueSignal : Exception { }

public class Session : IDisposable
{
	public readonly Server Server;
	public string Database, User;
	readonly string loginDb;
	public SqliteConnection Conn;
	public long RowCount;
	public object LastIdentity;
	public int TranCount;
	public int Spid;
	long tranId;
	static int spidSeq = 50;
	int catalogVersion = -1;
	readonly Dictionary<string, List<Col>> colCache = new(StringComparer.OrdinalIgnoreCase);

	public Session(Server server, string db, string user)
	{
		Server = server; Database = loginDb = db; User = user;
		Spid = Interlocked.Increment(ref spidSeq);
		Conn = server.Open();
		Functions.Register(Conn, this);
	}

	public void Dispose() { try { Conn?.Dispose(); } catch { } }

	volatile bool cancelled;
	public void Cancel() { cancelled = true; try { SQLitePCL.raw.sqlite3_interrupt(Conn.Handle); } catch { } }
	public void ClearCancel() => cancelled = false;

	public void Reset()
	{
		Dispose();
		Conn = Server.Open();
		Functions.Register(Conn, this);
		Database = loginDb; TranCount = 0; LastIdentity = null; colCache.Clear();
	}

	// ---------------------------------------------------------------- catalog
	void CheckCatalog()
	{
		if (catalogVersion != Server.CatalogVersion) { colCache.Clear(); catalogVersion = Server.CatalogVersion; }
	}

	public List<Col> GetColumns(string db, string table)
	{
		CheckCatalog();
		string key = db + "." + table;
		if (colCache.TryGetValue(key, out var cols)) return cols;
		cols = new List<Col>();
		using (var cmd = Conn.CreateCommand())
		{
			cmd.CommandText = $"SELECT name, type, pk FROM pragma_table_info($t, $d)";
			cmd.Parameters.AddWithValue("$t", table); cmd.Parameters.AddWithValue("$d", db);
			using var r = cmd.ExecuteReader();
			while (r.Read())
			{
				string type = r.GetString(1);
				bool ident = type == "INTEGER" && r.GetInt64(2) == 1;
				var t = SqlType.Parse(type) ?? SqlType.NVarChar;
				cols.Add(new Col(r.GetString(0), t) { Identity = ident });
			}
		}
		if (cols.Count == 0 || table.StartsWith("__tsql", StringComparison.OrdinalIgnoreCase)) cols = null;
		colCache[key] = cols;
		return cols;
	}

	public string RealTableName(string db, string n) => n;

	public (string type, string def)? GetModuleRow(string db, string name)
	{
		if (db == "temp") return null;
		using var cmd = Conn.CreateCommand();
		cmd.CommandText = $"SELECT type, definition FROM {Translator.Q(db)}.__tsql_modules WHERE name = $n COLLATE NOCASE";
		cmd.Parameters.AddWithValue("$n", name);
		using var r = cmd.ExecuteReader();
		if (!r.Read()) return null;
		return (r.GetString(0).Trim(), r.GetString(1));
	}

	public (string type, string def)? GetModule(string db, string name) => GetModuleRow(db, name);

	static readonly ConcurrentDictionary<string, TSqlStatement> moduleCache = new();

	public static TSqlStatement ParseModule(string def) => moduleCache.GetOrAdd(def, d =>
	{
		var p = new TSql160Parser(true);
		var f = (TSqlScript)p.Parse(new StringReader(d), out var errs);
		if (errs.Count > 0) throw new SqlError(102, errs[0].Message, 15);
		return f.Batches[0].Statements[0];
	});

	(string db, string name) SplitName(string n)
	{
		var parts = n.Split('.').Select(x => x.Trim().Trim('[', ']', '"')).ToList();
		string name = parts.Last();
		string db = parts.Count >= 3 ? parts[parts.Count - 3] : null;
		if (name.StartsWith("#")) return ("temp", name);
		db = db == null || db.Length == 0 ? Database : Server.CanonicalDatabase(db);
		return (db, name);
	}

	string ObjectType(string db, string name)
	{
		if (db == null) return null;
		using var cmd = Conn.CreateCommand();
		cmd.CommandText = $"SELECT 'U' FROM {Translator.Q(db)}.sqlite_master WHERE type = 'table' AND name = $n COLLATE NOCASE" +
			(db == "temp" ? "" : $" UNION ALL SELECT trim(type) FROM {Translator.Q(db)}.__tsql_modules WHERE name = $n COLLATE NOCASE");
		cmd.Parameters.AddWithValue("$n", name);
		return cmd.ExecuteScalar() as string;
	}

	public long? ObjectId(string n, string type)
	{
		if (n == null) return null;
		var (db, name) = SplitName(n);
		var t = ObjectType(db, name);
		if (t == null) return null;
		if (type != null && !t.Equals(type.Trim(), StringComparison.OrdinalIgnoreCase)) return null;
		// SQL Server assigns object IDs, but here the ID is a hash of database and name. SplitName
		// drops the schema part, so same-named objects in two schemas get one ID.
		return Functions.Hash(db == "temp" ? "tempdb" : db, name);
	}

	(string db, string name, string type)? FindById(long? id)
	{
		if (id == null) return null;
		foreach (var db in Server.Databases)
		{
			using var cmd = Conn.CreateCommand();
			cmd.CommandText = $"SELECT name, 'U' FROM {Translator.Q(db)}.sqlite_master WHERE type = 'table' UNION ALL SELECT name, trim(type) FROM {Translator.Q(db)}.__tsql_modules";
			using var r = cmd.ExecuteReader();
			while (r.Read()) if (Functions.Hash(db, r.GetString(0)) == id) return (db, r.GetString(0), r.GetString(1));
		}
		return null;
	}

	public string ObjectName(long? id) => FindById(id)?.name;

	public long? ObjectProperty(long? id, string prop)
	{
		var o = FindById(id);
		if (o == null) return null;
		// An unknown property name gives 0 here, where SQL Server's OBJECTPROPERTY gives NULL.
		return prop.ToLowerInvariant() switch
		{
			"isusertable" or "istable" => o.Value.type == "U" ? 1 : 0,
			"isview" => o.Value.type == "V" ? 1 : 0,
			"isprocedure" => o.Value.type == "P" ? 1 : 0,
			"isinlinefunction" or "istablefunction" => o.Value.type == "IF" ? 1 : 0,
			_ => 0
		};
	}

	public long? ColLength(string t, string col)
	{
		var (db, name) = SplitName(t);
		var cols = db == null ? null : GetColumns(db, name);
		var c = cols?.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
		if (c == null) return null;
		// Decimal counts as 9 bytes at any precision, whereas SQL Server uses 5 to 17 bytes
		// depending on precision.
		return c.Type.Kind switch
		{
			TK.Int => 4, TK.SmallInt => 2, TK.TinyInt => 1, TK.BigInt => 8, TK.Bit => 1, TK.DateTime => 8, TK.Date => 3, TK.DateTimeOffset => 10, TK.Money => 8, TK.Float => 8, TK.Decimal => 9,
			TK.NVarChar or TK.NChar => c.Type.Length < 0 ? -1 : c.Type.Length * 2,
			_ => c.Type.Length
		};
	}

	public object IdentCurrent(string t)
	{
		var (db, name) = SplitName(t);
		using var cmd = Conn.CreateCommand();
		cmd.CommandText = $"SELECT seq FROM {Translator.Q(db)}.sqlite_sequence WHERE name = $n COLLATE NOCASE";
		cmd.Parameters.AddWithValue("$n", name);
		try { return cmd.ExecuteScalar(); } catch { return null; }
	}

	// ---------------------------------------------------------------- transactions
	public long BeginTran()
	{
		if (TranCount == 0) Raw("BEGIN");
		TranCount++;
		return tranId = TranCount == 1 ? Interlocked.Increment(ref Server.TranSeq) : tranId;
	}

	public long CommitTran()
	{
		if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
		if (--TranCount == 0) Raw("COMMIT");
		return tranId;
	}

	public long RollbackTran()
	{
		if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
		TranCount = 0;
		Raw("ROLLBACK");
		return tranId;
	}

	void Raw(string sql) { using var c = Conn.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

	// ---------------------------------------------------------------- entry points
	public void ExecuteBatch(string sql, Frame frame, Sink sink)
	{
		frame ??= new Frame();
		var parser = new TSql160Parser(true);
		var script = parser.Parse(new StringReader(sql), out var errs) as TSqlScript;
		if (errs.Count > 0)
		{
			sink.Error(new SqlError(102, errs[0].Message, 15));
			return;
		}
		foreach (var b in script.Batches)
		{
			// Any error ends the whole batch here, whereas SQL Server goes on after
			// statement-level errors such as a duplicate key.
			try { foreach (var st in b.Statements) Exec(st, frame, sink); }
			catch (ReturnSignal) { }
			catch (SqlError e) { sink.Error(e); return; }
			catch (Exception e) when (e is not OperationCanceledException and not BreakSignal and not ContinueSignal) { sink.Error(new SqlError(50000, e.Message)); return; }
		}
	}

	public void ExecuteRpc(string proc, List<RpcParam> pars, Sink sink)
	{
		try
		{
			if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || proc.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase))
			{
				var frame = new Frame();
				string sql = pars.Count > 0 ? pars[0].Value?.ToString() ?? "" : "";
				var decl = pars.Count > 1 ? ParamDecl(pars[1].Value as string) : new();
				foreach (var p in pars.Skip(2))
					frame.Vars[p.Name] = new Var(decl.TryGetValue(p.Name, out var dt) ? dt : p.Type, decl.TryGetValue(p.Name, out var dt2) ? Conv.To(p.Value, dt2) : p.Value);
				ExecuteBatch(sql, frame, sink);
				sink.ReturnStatus(0);
				int ord = 2;
				foreach (var p in pars.Skip(2)) { if (p.Output) { var v = frame.Get(p.Name); sink.ReturnValue(ord, p.Name, v.Type ?? p.Type, Conv.ToClr(v.Value, v.Type ?? p.Type)); } ord++; }
				return;
			}
			var args = pars.Select(p => (p.Name, p.Type, p.Value, p.Output)).ToList();
			var (status, outs) = CallProc(proc, args, sink, null);
			sink.ReturnStatus(status);
			for (int i = 0; i < pars.Count; i++)
				if (pars[i].Output && outs.TryGetValue(i, out var v)) sink.ReturnValue(i, pars[i].Name, v.Type ?? pars[i].Type, Conv.ToClr(v.Value, v.Type ?? pars[i].Type));
		}
		catch (SqlError e) { sink.Error(e); }
		catch (Exception e) when (e is not OperationCanceledException) { sink.Error(new SqlError(50000, e.Message)); }
	}

	Dictionary<string, SqlType> ParamDecl(string decl)
	{
		var d = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
		if (string.IsNullOrWhiteSpace(decl)) return d;
		int depth = 0; var sb = new StringBuilder(); var parts = new List<string>();
		foreach (var ch in decl) { if (ch == '(') depth++; if (ch == ')') depth--; if (ch == ',' && depth == 0) { parts.Add(sb.ToString()); sb.Clear(); } else sb.Append(ch); }
		parts.Add(sb.ToString());
		foreach (var p in parts)
		{
			var w = p.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length < 2) continue;
			var t = w[1].Trim();
			foreach (var suffix in new[] { " output", " out" }) if (t.EndsWith(suffix, StringComparison.OrdinalIgnoreCase)) t = t.Substring(0, t.Length - suffix.Length);
			if (d.ContainsKey(w[0])) throw new SqlError(134, $"The variable name '{w[0]}' has already been declared. Variable names must be unique within a query batch or stored procedure.", 15);
			d[w[0]] = SqlType.Parse(t.Trim());
		}
		return d;
	}

	(int status, Dictionary<int, Var> outs) CallProc(string procName, List<(string name, SqlType type, object value, bool output)> args, Sink sink, Frame caller)
	{
		var parts = procName.Split('.').Select(x => x.Trim('[', ']', ' ')).ToList();
		string name = parts.Last();
		string db = parts.Count >= 3 && parts[^3].Length > 0 ? Server.CanonicalDatabase(parts[^3]) : caller?.Db ?? Database;
		var mod = GetModule(db, name);
		if (mod == null || mod.Value.type != "P") throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
		var body = (ProcedureStatementBody)ParseModule(mod.Value.def);
		var frame = new Frame { Db = db };
		var outs = new Dictionary<int, Var>();
		var bound = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Count; i++)
		{
			var a = args[i];
			ProcedureParameter p = string.IsNullOrEmpty(a.name) ? (i < body.Parameters.Count ? body.Parameters[i] : null)
				: body.Parameters.FirstOrDefault(x => x.VariableName.Value.Equals(a.name.StartsWith("@") ? a.name : "@" + a.name, StringComparison.OrdinalIgnoreCase));
			if (p == null) throw new SqlError(8145, $"{a.name} is not a parameter for procedure {name}.");
			var t = Translator.TypeOf(p.DataType);
			frame.Vars[p.VariableName.Value] = new Var(t, Conv.To(a.value, t, 0, a.type));
			bound[p.VariableName.Value] = i;
		}
		foreach (var p in body.Parameters)
		{
			if (frame.Vars.ContainsKey(p.VariableName.Value)) continue;
			if (p.Value == null) throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{p.VariableName.Value}', which was not supplied.");
			var t = Translator.TypeOf(p.DataType);
			frame.Vars[p.VariableName.Value] = new Var(t, Conv.To(Eval(p.Value, frame).value, t));
		}
		int status = 0;
		bool nocount = sink.NoCount;
		try { foreach (var st in body.StatementList.Statements) Exec(st, frame, sink); }
		catch (ReturnSignal r) { status = r.Value; }
		finally { sink.NoCount = nocount; }
		foreach (var kv in bound) if (args[kv.Value].output) outs[kv.Value] = frame.Vars[kv.Key];
		return (status, outs);
	}

	// ---------------------------------------------------------------- statements
	Translator Tx(Frame f) => new Translator(this, f, f.Db ?? Database);

	void Exec(TSqlStatement st, Frame f, Sink sink)
	{
		if (cancelled) throw new OperationCanceledException();
		CheckCatalog();
		switch (st)
		{
			case SelectStatement sel: ExecSelect(sel, f, sink); break;
			case InsertStatement ins: Dml(Dml_Insert(ins, f, out var icols, out var identTable), f, sink, icols, identTable); break;
			case UpdateStatement upd: Dml(Dml_Update(upd, f, out var ucols), f, sink, ucols, null); break;
			case DeleteStatement del: Dml(Dml_Delete(del, f, out var dcols), f, sink, dcols, null); break;
			case BeginEndBlockStatement be: foreach (var s2 in be.StatementList.Statements) Exec(s2, f, sink); break;
			case IfStatement ifs:
				if (EvalBool(ifs.Predicate, f)) Exec(ifs.ThenStatement, f, sink);
				else if (ifs.ElseStatement != null) Exec(ifs.ElseStatement, f, sink);
				break;
			case WhileStatement ws:
				{
					int guard = 0;
					while (EvalBool(ws.Predicate, f))
					{
						// SQL Server puts no cap on loop passes, but here the millionth-and-first
						// pass raises error 50000.
						if (++guard > 1000000) throw new SqlError(50000, "WHILE loop limit reached.");
						try { Exec(ws.Statement, f, sink); }
						catch (BreakSignal) { break; }
						catch (ContinueSignal) { }
					}
					break;
				}
			case BreakStatement: throw new BreakSignal();
			case ContinueStatement: throw new ContinueSignal();
			case DeclareVariableStatement dv:
				foreach (var d in dv.Declarations)
				{
					var t = Translator.TypeOf(d.DataType);
					f.Vars[d.VariableName.Value] = new Var(t, d.Value == null ? null : Conv.To(Eval(d.Value, f).value, t, 0, Eval(d.Value, f).type));
				}
				break;
			case SetVariableStatement sv:
				{
					var v = f.Get(sv.Variable.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".", 15);
					var (val, vt) = Eval(sv.Expression, f);
					v.Value = Assign(v, sv.AssignmentKind, val, vt, f);
					break;
				}
			case ReturnStatement rs: throw new ReturnSignal(rs.Expression == null ? 0 : (int)(Conv.ToLong(Eval(rs.Expression, f).value) ?? 0));
			case ExecuteStatement es: ExecExecute(es.ExecuteSpecification, f, sink); break;
			case UseStatement us:
				{
					var db = Server.CanonicalDatabase(us.DatabaseName.Value) ?? throw new SqlError(911, $"Database '{us.DatabaseName.Value}' does not exist. Make sure that the name is entered correctly.");
					var old = Database; Database = db;
					sink.Env(1, db, old);
					sink.Info($"Changed database context to '{db}'.");
					break;
				}
			case PredicateSetStatement pss when (pss.Options & SetOptions.NoCount) != 0: sink.NoCount = pss.IsOn; break;
			// These options, and the index and statistics statements, are accepted and ignored;
			// SET ROWCOUNT, for example, limits no rows, though in SQL Server it would.
			case PredicateSetStatement: case SetIdentityInsertStatement: case SetRowCountStatement: case SetTransactionIsolationLevelStatement:
			case SetOnOffStatement: case CreateIndexStatement: case DropIndexStatement: case CreateStatisticsStatement:
				break;
			case PrintStatement ps: sink.Info(Conv.To(Eval(ps.Expression, f).value, SqlType.NVarChar)?.ToString() ?? ""); break;
			case RaiseErrorStatement re:
				{
					// Only the message text and severity are used, so printf-style arguments are
					// not substituted into the message as SQL Server's RAISERROR would do.
					string msg = Conv.To(Eval(re.FirstParameter, f).value, SqlType.NVarChar)?.ToString() ?? "";
					int sev = (int)(Conv.ToLong(Eval(re.SecondParameter, f).value) ?? 16);
					if (sev > 10) throw new SqlError(50000, msg, (byte)sev);
					sink.Info(msg); break;
				}
			case ThrowStatement th:
				// In SQL Server a bare THROW in a CATCH block rethrows the caught error, but here
				// it raises a new error 50000 with a fixed message.
				if (th.ErrorNumber == null) throw new SqlError(50000, "Rethrown error.");
				throw new SqlError((int)Conv.ToLong(Eval(th.ErrorNumber, f).value), Conv.To(Eval(th.Message, f).value, SqlType.NVarChar)?.ToString() ?? "");
			case TryCatchStatement tc:
				try { foreach (var s2 in tc.TryStatements.Statements) Exec(s2, f, sink); }
				catch (SqlError) { foreach (var s2 in tc.CatchStatements.Statements) Exec(s2, f, sink); }
				break;
			case BeginTransactionStatement: { var id = BeginTran(); if (TranCount == 1) sink.TranEnv(8, id); break; }
			case CommitTransactionStatement: { var id = CommitTran(); if (TranCount == 0) sink.TranEnv(9, id); break; }
			// Every ROLLBACK undoes the whole transaction, even one naming a savepoint, and SAVE
			// TRANSACTION sets none. SQL Server can roll back to a savepoint.
			case RollbackTransactionStatement: { var id = RollbackTran(); sink.TranEnv(10, id); break; }
			case SaveTransactionStatement: break;
			case CreateTableStatement ct: Ddl.CreateTable(this, ct, Tx(f)); Server.Bump(); sink.Count(0, 0xC6); break;
			case DropObjectsStatement dob: Ddl.Drop(this, dob, Tx(f)); Server.Bump(); break;
			case TruncateTableStatement tt: Ddl.Truncate(this, tt, Tx(f)); break;
			case ViewStatementBody vs: Ddl.Module(this, vs, vs.SchemaObjectName, "V", Tx(f)); Server.Bump(); break;
			case ProcedureStatementBody pb: Ddl.Module(this, pb, pb.ProcedureReference.Name, "P", Tx(f)); Server.Bump(); break;
			case FunctionStatementBody fb: Ddl.Module(this, fb, fb.Name, fb.ReturnType is SelectFunctionReturnType ? "IF" : "FN", Tx(f)); Server.Bump(); break;
			case AlterTableAddTableElementStatement at: Ddl.AlterAdd(this, at, Tx(f)); Server.Bump(); break;
			case AlterTableDropTableElementStatement ad: Ddl.AlterDrop(this, ad, Tx(f)); Server.Bump(); break;
			// The column change is not applied and only the catalog version moves, whereas SQL
			// Server alters the column.
			case AlterTableAlterColumnStatement: Server.Bump(); break;
			default: throw new SqlError(102, "Statement not supported by this server: " + st.GetType().Name, 15);
		}
	}

	object Assign(Var v, AssignmentKind kind, object val, SqlType vt, Frame f)
	{
		if (kind != AssignmentKind.Equals)
		{
			string op = kind switch { AssignmentKind.AddEquals => "+", AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*", AssignmentKind.DivideEquals => "/", _ => "+" };
			using var cmd = Conn.CreateCommand();
			cmd.CommandText = op == "+" ? "SELECT tsql_add($a, $b, $k)" : $"SELECT $a {op} $b";
			cmd.Parameters.AddWithValue("$a", v.Value ?? DBNull.Value); cmd.Parameters.AddWithValue("$b", val ?? DBNull.Value);
			if (op == "+") cmd.Parameters.AddWithValue("$k", v.Type.IsString ? "s" : v.Type.IsDate ? "d" : "");
			val = Norm(cmd.ExecuteScalar());
		}
		return Conv.To(val, v.Type, 0, vt);
	}

	static object Norm(object v) => v is DBNull ? null : v;

	public (object value, SqlType type) Eval(ScalarExpression e, Frame f)
	{
		var tx = Tx(f);
		var (sql, t) = tx.E(e);
		return (Scalar("SELECT " + sql, tx), t);
	}

	bool EvalBool(BooleanExpression b, Frame f)
	{
		var tx = Tx(f);
		var sql = "SELECT CASE WHEN " + tx.Bool(b) + " THEN 1 ELSE 0 END";
		return Conv.ToLong(Scalar(sql, tx)) == 1;
	}

	object Scalar(string sql, Translator tx)
	{
		using var cmd = Cmd(sql, tx);
		try { return Norm(cmd.ExecuteScalar()); }
		catch (SqliteException ex) { throw Map(ex); }
	}

	public SqliteCommand Cmd(string sql, Translator tx)
	{
		var cmd = Conn.CreateCommand();
		cmd.CommandText = sql;
		foreach (var p in tx.Params) cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
		return cmd;
	}

	public SqlError Map(Exception ex)
	{
		if (cancelled) throw new OperationCanceledException();
		if (ex is SqlError se) return se;
		if (ex.InnerException is SqlError ie) return ie;
		string m = ex is SqliteException sq ? sq.Message : ex.Message;
		var mm = System.Text.RegularExpressions.Regex.Match(m, "no such table: (?:[^\\s.]+\\.)*\"?([^\\s\"'.]+)");
		if (mm.Success) return new SqlError(208, $"Invalid object name '{mm.Groups[1].Value}'.");
		mm = System.Text.RegularExpressions.Regex.Match(m, "no such column: (?:[^\\s.]+\\.)*\"?([^\\s\"'.]+)");
		if (mm.Success) return new SqlError(207, $"Invalid column name '{mm.Groups[1].Value}'.");
		if (m.Contains("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key. " + m, 14);
		if (m.Contains("NOT NULL constraint failed")) return new SqlError(515, "Cannot insert the value NULL into column. " + m);
		if (m.Contains("ambiguous column name")) return new SqlError(209, "Ambiguous column name. " + m);
		if (m.Contains("database is locked")) return new SqlError(1222, "Lock request time out period exceeded.");
		return new SqlError(50000, m);
	}

	// ---------------------------------------------------------------- SELECT
	void ExecSelect(SelectStatement sel, Frame f, Sink sink)
	{
		var tx = Tx(f);
		if (sel.QueryExpression is QuerySpecification qs && qs.SelectElements.Any(x => x is SelectSetVariable))
		{
			var (sql, cols) = tx.Select(sel, false);
			var vars = qs.SelectElements.OfType<SelectSetVariable>().ToList();
			using var cmd = Cmd(sql, tx);
			object[] last = null;
			try
			{
				using var r = cmd.ExecuteReader();
				while (r.Read()) { last = new object[r.FieldCount]; for (int i = 0; i < r.FieldCount; i++) last[i] = Norm(r.GetValue(i)); }
			}
			catch (SqliteException ex) { throw Map(ex); }
			if (last != null)
				for (int i = 0; i < vars.Count; i++)
				{
					var v = f.Get(vars[i].Variable.Name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{vars[i].Variable.Name}\".", 15);
					v.Value = Assign(v, vars[i].AssignmentKind, last[i], cols?[i].Type, f);
				}
			// RowCount becomes 1 if any row came back, while SQL Server's @@ROWCOUNT would count
			// every row the assigning SELECT returned.
			RowCount = last == null ? 0 : 1;
			return;
		}
		var (q, qcols) = tx.Select(sel, true);
		var (tcols, rows) = Run(q, tx);
		if (sel.Into != null)
		{
			Ddl.CreateFromResult(this, tx.ObjName(sel.Into), tcols, rows);
			Server.Bump();
			sink.Count(rows.Count, 0xC1);
			RowCount = rows.Count;
			return;
		}
		RowCount = rows.Count;
		sink.Result(tcols, rows);
	}

	public (List<TdsColumn>, List<object[]>) Run(string sql, Translator tx)
	{
		using var cmd = Cmd(sql, tx);
		try
		{
			using var r = cmd.ExecuteReader();
			return Read(r);
		}
		catch (SqliteException ex) { throw Map(ex); }
	}

	public (List<TdsColumn>, List<object[]>) Read(SqliteDataReader r)
	{
		int n = r.FieldCount;
		var cols = new List<TdsColumn>();
		var raw = new List<object[]>();
		var decl = new string[n];
		for (int i = 0; i < n; i++) { try { decl[i] = r.GetDataTypeName(i); } catch { } }
		while (r.Read())
		{
			var row = new object[n];
			for (int i = 0; i < n; i++) row[i] = Norm(r.GetValue(i));
			raw.Add(row);
		}
		for (int i = 0; i < n; i++)
		{
			string name = r.GetName(i);
			SqlType t = null;
			int k = name.IndexOf('\u0001');
			if (k >= 0) { t = SqlType.Parse(name.Substring(k + 1)); name = name.Substring(0, k); }
			if (t == null && decl[i] != null && !decl[i].Equals("BLOB", StringComparison.OrdinalIgnoreCase))
			{
				t = decl[i].Equals("numeric", StringComparison.OrdinalIgnoreCase) || decl[i].Equals("decimal", StringComparison.OrdinalIgnoreCase) ? SqlType.Dec(19, 5) : SqlType.Parse(decl[i]);
				if (t != null && decl[i] is "INTEGER" or "REAL" or "TEXT") t = null;
			}
			if (t == null) t = raw.Select(x => Conv.TypeOfValue(x[i])).FirstOrDefault(x => x != null) ?? SqlType.Int;
			if (t.Kind == TK.Int && raw.Any(x => x[i] is long l && (l > int.MaxValue || l < int.MinValue))) t = SqlType.BigInt;
			cols.Add(new TdsColumn(name, t));
		}
		var rows = new List<object[]>(raw.Count);
		foreach (var row in raw) rows.Add(new object[n]);
		for (int i = 0; i < n; i++)
		{
			try { for (int j = 0; j < raw.Count; j++) rows[j][i] = Conv.ToClr(raw[j][i], cols[i].Type); }
			catch (Exception)
			{
				cols[i].Type = SqlType.NVarChar;
				for (int j = 0; j < raw.Count; j++) rows[j][i] = raw[j][i] == null ? null : Conv.To(raw[j][i], SqlType.NVarChar);
			}
		}
		return (cols, rows);
	}

	// ---------------------------------------------------------------- DML
	void Dml(string sql, Frame f, Sink sink, (Translator tx, bool returning) x, (string db, string table)? identTable)
	{
		using var cmd = Cmd(sql, x.tx);
		try
		{
			if (x.returning)
			{
				using var r = cmd.ExecuteReader();
				var (cols, rows) = Read(r);
				RowCount = rows.Count;
				sink.Result(cols, rows);
			}
			else
			{
				RowCount = cmd.ExecuteNonQuery();
				sink.Count(RowCount, 0xC3);
			}
			if (identTable != null && RowCount > 0)
			{
				using var c2 = Conn.CreateCommand();
				c2.CommandText = "SELECT last_insert_rowid()";
				LastIdentity = c2.ExecuteScalar();
			}
		}
		catch (SqliteException ex) { throw Map(ex); }
	}

	string Dml_Insert(InsertStatement ins, Frame f, out (Translator, bool) info, out (string, string)? identTable) => Dml_.Insert(this, ins, Tx(f), out info, out identTable, f, this);
	string Dml_Update(UpdateStatement upd, Frame f, out (Translator, bool) info) => Dml_.Update(this, upd, Tx(f), out info);
	string Dml_Delete(DeleteStatement del, Frame f, out (Translator, bool) info) => Dml_.Delete(this, del, Tx(f), out info);

	// ---------------------------------------------------------------- EXEC
	void ExecExecute(ExecuteSpecification spec, Frame f, Sink sink)
	{
		switch (spec.ExecutableEntity)
		{
			case ExecutableStringList sl:
				{
					var sb = new StringBuilder();
					foreach (var part in sl.Strings) sb.Append(Conv.To(Eval(part, f).value, SqlType.NVarChar));
					ExecuteBatchOrThrow(sb.ToString(), new Frame(), sink);
					break;
				}
			case ExecutableProcedureReference pr:
				{
					string name = pr.ProcedureReference.ProcedureReference != null
						? string.Join(".", new[] { pr.ProcedureReference.ProcedureReference.Name.DatabaseIdentifier?.Value ?? "", pr.ProcedureReference.ProcedureReference.Name.SchemaIdentifier?.Value ?? "", pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value })
						: Conv.To(f.Get(pr.ProcedureReference.ProcedureVariable.Name)?.Value, SqlType.NVarChar)?.ToString();
					string bare = name.Split('.').Last();
					var args = new List<(string, SqlType, object, bool)>();
					foreach (var p in pr.Parameters)
					{
						var (v, t) = Eval(p.ParameterValue, f);
						args.Add((p.Variable?.Name, t, v, p.IsOutput));
					}
					if (bare.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
					{
						var fr = new Frame();
						var decl = args.Count > 1 ? ParamDecl(args[1].Item3 as string) : new();
						// Parameter values keep their evaluated types instead of being converted
						// to the declared ones, and OUTPUT parameters are never copied back to the
						// caller, unlike sp_executesql in SQL Server.
						foreach (var a in args.Skip(2)) fr.Vars[a.Item1] = new Var(decl.TryGetValue(a.Item1, out var dt) ? dt : a.Item2, a.Item3);
						ExecuteBatchOrThrow(args[0].Item3?.ToString() ?? "", fr, sink);
						break;
					}
					var (status, outs) = CallProc(name, args, sink, f);
					foreach (var kv in outs)
					{
						var target = pr.Parameters[kv.Key].ParameterValue as VariableReference;
						if (target != null && f.Get(target.Name) is Var tv) tv.Value = Conv.To(kv.Value.Value, tv.Type, 0, kv.Value.Type);
					}
					if (spec.Variable != null && f.Get(spec.Variable.Name) is Var rv) rv.Value = (long)status;
					break;
				}
		}
	}

	void ExecuteBatchOrThrow(string sql, Frame frame, Sink sink)
	{
		var parser = new TSql160Parser(true);
		var script = parser.Parse(new StringReader(sql), out var errs) as TSqlScript;
		if (errs.Count > 0) throw new SqlError(102, errs[0].Message, 15);
		try { foreach (var b in script.Batches) foreach (var st in b.Statements) Exec(st, frame, sink); }
		catch (ReturnSignal) { }
	}
}
