// CREATE/DROP/ALTER of tables (SQLite tables) and of views, procedures and functions (kept as T-SQL text in __tsql_modules).
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public static class Ddl
{
	static string Q(string s) => Translator.Q(s);

	static void Run(Session s, string sql, Translator tx = null)
	{
		using var cmd = tx != null ? s.Cmd(sql, tx) : s.Conn.CreateCommand();
		cmd.CommandText = sql;
		try { cmd.ExecuteNonQuery(); }
		catch (SqliteException ex) { throw s.Map(ex); }
	}

	static string Prefix(string db) => db == "temp" ? "CREATE TEMP TABLE " : "CREATE TABLE " + Q(db) + ".";

	static string ColumnSql(ColumnDefinition cd, Translator tx, out bool identity, ref bool hasIdentity)
	{
		var t = cd.DataType == null ? SqlType.NVarChar : Translator.TypeOf(cd.DataType);
		identity = cd.IdentityOptions != null;
		var sb = new StringBuilder(Q(cd.ColumnIdentifier.Value)).Append(' ');
		if (identity) { hasIdentity = true; return sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT").ToString(); }
		sb.Append(t.Decl());
		foreach (var c in cd.Constraints)
		{
			if (c is NullableConstraintDefinition n && !n.Nullable) sb.Append(" NOT NULL");
			if (c is DefaultConstraintDefinition dc) sb.Append(" DEFAULT (").Append(Dml_.ConvTo(tx.E(dc.Expression).sql, tx.E(dc.Expression).type, t)).Append(')');
		}
		if (cd.DefaultConstraint != null) sb.Append(" DEFAULT (").Append(Dml_.ConvTo(tx.E(cd.DefaultConstraint.Expression).sql, tx.E(cd.DefaultConstraint.Expression).type, t)).Append(')');
		return sb.ToString();
	}

	public static void CreateTable(Session s, CreateTableStatement ct, Translator tx)
	{
		var (db, name) = tx.ObjName(ct.SchemaObjectName);
		if (s.GetColumns(db, name) != null || s.GetModule(db, name) != null) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
		var parts = new List<string>();
		bool hasIdentity = false;
		var pkCols = new List<string>();
		foreach (var cd in ct.Definition.ColumnDefinitions)
		{
			parts.Add(ColumnSql(cd, tx, out _, ref hasIdentity));
			foreach (var c in cd.Constraints) if (c is UniqueConstraintDefinition u && u.IsPrimaryKey && cd.IdentityOptions == null) pkCols.Add(cd.ColumnIdentifier.Value);
		}
		foreach (var tc in ct.Definition.TableConstraints)
			if (tc is UniqueConstraintDefinition u)
			{
				var names = u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
				bool identPk = hasIdentity && names.Count == 1 && ct.Definition.ColumnDefinitions.Any(cd => cd.IdentityOptions != null && cd.ColumnIdentifier.Value.Equals(names[0], StringComparison.OrdinalIgnoreCase));
				if (!identPk) parts.Add((u.IsPrimaryKey && !hasIdentity ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", names.Select(Q)) + ")");
			}
		if (pkCols.Count > 0) parts.Add((hasIdentity ? "UNIQUE (" : "PRIMARY KEY (") + string.Join(", ", pkCols.Select(Q)) + ")");
		Run(s, Prefix(db) + Q(name) + " (" + string.Join(", ", parts) + ")", tx);
	}

	public static void CreateFromResult(Session s, (string db, string name) target, List<TdsColumn> cols, List<object[]> rows)
	{
		var (db, name) = target;
		if (s.GetColumns(db, name) != null) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
		var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		var colNames = cols.Select((c, i) => { var n = string.IsNullOrEmpty(c.Name) ? "Column" + i : c.Name; while (!names.Add(n)) n += "_"; return n; }).ToList();
		Run(s, Prefix(db) + Q(name) + " (" + string.Join(", ", cols.Select((c, i) => Q(colNames[i]) + " " + c.Type.Decl())) + ")");
		using var cmd = s.Conn.CreateCommand();
		cmd.CommandText = $"INSERT INTO {Q(db)}.{Q(name)} VALUES ({string.Join(", ", cols.Select((c, i) => "$v" + i))})";
		var ps = cols.Select((c, i) => cmd.Parameters.Add(new SqliteParameter("$v" + i, DBNull.Value))).ToList();
		foreach (var r in rows)
		{
			for (int i = 0; i < cols.Count; i++) ps[i].Value = Storage(r[i], cols[i].Type) ?? DBNull.Value;
			cmd.ExecuteNonQuery();
		}
	}

	// CLR value from a result back to SQLite storage
	public static object Storage(object v, SqlType t) => v switch
	{
		null => null,
		bool b => b ? 1L : 0L,
		DateTime d => Conv.FormatDate(d),
		DateTimeOffset o => Conv.FormatDto(o),
		decimal m => (double)m,
		int i => (long)i,
		short sh => (long)sh,
		byte by => (long)by,
		Guid g => g.ToString().ToUpperInvariant(),
		_ => v
	};

	public static void Drop(Session s, DropObjectsStatement d, Translator tx)
	{
		foreach (var o in d.Objects)
		{
			var (db, name) = tx.ObjName(o);
			string kind = d switch { DropTableStatement => "table", DropViewStatement => "view", DropProcedureStatement => "procedure", DropFunctionStatement => "function", _ => "object" };
			if (kind == "table")
			{
				if (s.GetColumns(db, name) == null) { if (d.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{name}', because it does not exist or you do not have permission.", 11); }
				Run(s, $"DROP TABLE {Q(db)}.{Q(name)}");
			}
			else
			{
				var m = s.GetModule(db, name);
				string want = kind == "view" ? "V" : kind == "procedure" ? "P" : null;
				if (m == null || (want != null && m.Value.type != want) || (want == null && m.Value.type is "V" or "P"))
				{
					if (d.IsIfExists) continue;
					throw new SqlError(3701, $"Cannot drop the {kind} '{name}', because it does not exist or you do not have permission.", 11);
				}
				using var cmd = s.Conn.CreateCommand();
				cmd.CommandText = $"DELETE FROM {Q(db)}.__tsql_modules WHERE name = $n COLLATE NOCASE";
				cmd.Parameters.AddWithValue("$n", name);
				cmd.ExecuteNonQuery();
			}
		}
	}

	public static void Truncate(Session s, TruncateTableStatement t, Translator tx)
	{
		var (db, name) = tx.ObjName(t.TableName);
		if (s.GetColumns(db, name) == null) throw new SqlError(4701, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
		Run(s, $"DELETE FROM {Q(db)}.{Q(name)}");
		try { Run(s, $"DELETE FROM {Q(db)}.sqlite_sequence WHERE name = '{name.Replace("'", "''")}' COLLATE NOCASE"); } catch (SqlError) { }
	}

	public static void Module(Session s, TSqlStatement st, SchemaObjectName so, string type, Translator tx)
	{
		var (db, name) = tx.ObjName(so);
		var text = new StringBuilder();
		for (int i = st.FirstTokenIndex; i <= st.LastTokenIndex; i++) text.Append(st.ScriptTokenStream[i].Text);
		string def = text.ToString();
		bool alter = st is AlterProcedureStatement or AlterViewStatement or AlterFunctionStatement;
		bool orAlter = st is CreateOrAlterProcedureStatement or CreateOrAlterViewStatement or CreateOrAlterFunctionStatement;
		var existing = s.GetModule(db, name);
		if (alter && existing == null) throw new SqlError(208, $"Invalid object name '{name}'.");
		if (!alter && !orAlter && (existing != null || s.GetColumns(db, name) != null)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
		// check that a view or inline function translates now, as SQL Server binds it at creation
		Session.ParseModule(def);
		if (st is ViewStatementBody vb) { var t2 = new Translator(s, new Frame(), db); t2.Select(vb.SelectStatement, false); }
		using var cmd = s.Conn.CreateCommand();
		cmd.CommandText = $"DELETE FROM {Q(db)}.__tsql_modules WHERE name = $n COLLATE NOCASE; INSERT INTO {Q(db)}.__tsql_modules(name, type, definition) VALUES ($n, $t, $d)";
		cmd.Parameters.AddWithValue("$n", name); cmd.Parameters.AddWithValue("$t", type); cmd.Parameters.AddWithValue("$d", def);
		cmd.ExecuteNonQuery();
	}

	public static void AlterAdd(Session s, AlterTableAddTableElementStatement at, Translator tx)
	{
		var (db, name) = tx.ObjName(at.SchemaObjectName);
		if (s.GetColumns(db, name) == null) throw new SqlError(4902, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
		bool dummy = false;
		foreach (var cd in at.Definition.ColumnDefinitions)
		{
			var sql = ColumnSql(cd, tx, out bool ident, ref dummy);
			// SQL Server can add an IDENTITY column to an existing table and number its rows, but
			// this stub rejects it with error 102.
			if (ident) throw new SqlError(102, "Adding an IDENTITY column is not supported by this server.");
			// A NOT NULL column with no DEFAULT is added as nullable here, so existing rows get
			// NULL. SQL Server instead refuses such a column unless the table is empty.
			if (sql.Contains(" NOT NULL") && !sql.Contains(" DEFAULT ")) sql = sql.Replace(" NOT NULL", "");
			Run(s, $"ALTER TABLE {Q(db)}.{Q(name)} ADD COLUMN {sql}", tx);
		}
	}

	public static void AlterDrop(Session s, AlterTableDropTableElementStatement ad, Translator tx)
	{
		var (db, name) = tx.ObjName(ad.SchemaObjectName);
		var cols = s.GetColumns(db, name) ?? throw new SqlError(4902, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
		foreach (var e in ad.AlterTableDropTableElements)
		{
			if (e.TableElementType == TableElementType.Column)
			{
				if (!cols.Any(c => c.Name.Equals(e.Name.Value, StringComparison.OrdinalIgnoreCase)))
				{
					if (e.IsIfExists) continue;
					throw new SqlError(4924, $"ALTER TABLE DROP COLUMN failed because column '{e.Name.Value}' does not exist in table '{name}'.");
				}
				Run(s, $"ALTER TABLE {Q(db)}.{Q(name)} DROP COLUMN {Q(e.Name.Value)}");
			}
			else
			{
				// no named constraints are kept: a named default or key never exists here
				if (e.IsIfExists) continue;
				throw new SqlError(3728, $"'{e.Name.Value}' is not a constraint.");
			}
		}
	}
}
