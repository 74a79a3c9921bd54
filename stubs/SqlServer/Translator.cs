// Turns ScriptDom T-SQL queries and DML into SQLite SQL, inferring SQL Server result types on the way.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public class Col
{
	public string Name; public SqlType Type; public bool Identity;
	public Col(string n, SqlType t) { Name = n; Type = t; }
}

public class Source
{
	public string Alias;          // name visible in the query
	public List<Col> Cols;        // null when unknown
	public string Db, Table;      // for base tables
}

public class Scope
{
	public List<Source> Sources = new();
	public Scope Parent;
	public Dictionary<string, Source> Ctes;
}

public class Translator
{
	readonly Session s;
	readonly Frame frame;
	public readonly List<SqliteParameter> Params = new();
	readonly Dictionary<string, string> varParams = new(StringComparer.OrdinalIgnoreCase);
	public string Db;                                   // database unqualified names resolve to
	Scope scope = new Scope();
	public Dictionary<string, string> VarOverride;      // inline function parameters
	string ridAlias;                                     // derived-table alias that must carry the base rowid
	public string RidSourceDb, RidSourceTable;
	int viewDepth;

	public Translator(Session session, Frame f, string db) { s = session; frame = f; Db = db; }

	public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
	static string Lit(string v) => "'" + v.Replace("'", "''") + "'";

	string Param(object v)
	{
		var name = "$p" + Params.Count;
		Params.Add(new SqliteParameter(name, v ?? DBNull.Value));
		return name;
	}

	// ---------------------------------------------------------------- names
	public (string db, string name) ObjName(SchemaObjectName n)
	{
		string db = n.DatabaseIdentifier?.Value ?? Db;
		string name = n.BaseIdentifier.Value;
		if (name.StartsWith("#")) db = "temp";
		else db = s.Server.CanonicalDatabase(db) ?? throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
		return (db, name);
	}

	// ---------------------------------------------------------------- queries
	public (string sql, List<Col> cols) Select(SelectStatement st, bool top)
	{
		var sb = new StringBuilder();
		var saved = scope;
		scope = new Scope { Parent = saved };
		sb.Append(Ctes(st.WithCtesAndXmlNamespaces));
		var (q, cols) = Query(st.QueryExpression, top);
		sb.Append(q);
		scope = saved;
		return (sb.ToString(), cols);
	}

	public string Ctes(WithCtesAndXmlNamespaces w)
	{
		if (w == null || w.CommonTableExpressions.Count == 0) return "";
		var sb = new StringBuilder("WITH ");
		scope.Ctes ??= new Dictionary<string, Source>(StringComparer.OrdinalIgnoreCase);
		bool first = true;
		foreach (var cte in w.CommonTableExpressions)
		{
			if (!first) sb.Append(", ");
			first = false;
			string name = cte.ExpressionName.Value;
			var src = new Source { Alias = name };
			if (cte.Columns.Count > 0) src.Cols = cte.Columns.Select(c => new Col(c.Value, null)).ToList();
			scope.Ctes[name] = src; // visible to itself (recursive) and later CTEs
			var saved = scope;
			scope = new Scope { Parent = saved };
			var (q, cols) = Query(cte.QueryExpression, false);
			scope = saved;
			if (cte.Columns.Count > 0)
			{
				for (int i = 0; i < src.Cols.Count && cols != null && i < cols.Count; i++) src.Cols[i].Type = cols[i].Type;
				sb.Append(Q(name)).Append('(').Append(string.Join(", ", cte.Columns.Select(c => Q(c.Value)))).Append(')');
			}
			else { src.Cols = cols; sb.Append(Q(name)); }
			sb.Append(" AS (").Append(q).Append(')');
			if (q.Contains(Q(name))) sb.Insert(0, "");
		}
		var text = sb.ToString();
		if (w.CommonTableExpressions.Any(c => Refers(c.QueryExpression, c.ExpressionName.Value))) text = "WITH RECURSIVE " + text.Substring(5);
		return text + " ";
	}

	static bool Refers(TSqlFragment f, string name)
	{
		for (int i = f.FirstTokenIndex; i <= f.LastTokenIndex; i++)
		{
			var t = f.ScriptTokenStream[i];
			if ((t.TokenType == TSqlTokenType.Identifier || t.TokenType == TSqlTokenType.QuotedIdentifier) && t.Text.Trim('[', ']', '"').Equals(name, StringComparison.OrdinalIgnoreCase)) return true;
		}
		return false;
	}

	public (string, List<Col>) Query(QueryExpression qe, bool top)
	{
		switch (qe)
		{
			case QuerySpecification qs: return Spec(qs, top, qe.OrderByClause);
			case QueryParenthesisExpression p:
				{
					var (sql, cols) = Query(p.QueryExpression, top);
					if (p.OrderByClause != null) sql = "SELECT * FROM (" + sql + ")" + OrderBy(p.OrderByClause, null);
					return (sql, cols);
				}
			case BinaryQueryExpression b:
				{
					var (l, cols) = Member(b.FirstQueryExpression, top);
					var (r, _) = Member(b.SecondQueryExpression, false);
					string op = b.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => b.All ? " UNION ALL " : " UNION ", BinaryQueryExpressionType.Except => " EXCEPT ", _ => " INTERSECT " };
					var sql = l + op + r;
					if (b.OrderByClause != null)
					{
						var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
						if (cols != null) foreach (var c in cols) if (!string.IsNullOrEmpty(c.Name)) map[c.Name] = top ? Marked(c) : c.Name;
						sql += OrderByNames(b.OrderByClause, map, cols);
					}
					return (sql, cols);
				}
		}
		throw new SqlError(102, "Unsupported query form " + qe.GetType().Name);
	}

	(string, List<Col>) Member(QueryExpression q, bool top)
	{
		if (q is QueryParenthesisExpression p) q = p.QueryExpression;
		var (sql, cols) = Query(q, top);
		if (q is QuerySpecification qs && (qs.OrderByClause != null || qs.TopRowFilter != null)) sql = "SELECT * FROM (" + sql + ")";
		return (sql, cols);
	}

	static string Marked(Col c) => (c.Name ?? "") + "\u0001" + (c.Type?.ToString() ?? "");

	string OrderByNames(OrderByClause ob, Dictionary<string, string> map, List<Col> cols)
	{
		var parts = new List<string>();
		foreach (var e in ob.OrderByElements)
		{
			string x;
			if (e.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Count == 1 && map.TryGetValue(cr.MultiPartIdentifier.Identifiers[0].Value, out var m)) x = Q(m);
			else if (e.Expression is ColumnReferenceExpression cr2 && cr2.MultiPartIdentifier?.Count > 1 && map.TryGetValue(cr2.MultiPartIdentifier.Identifiers.Last().Value, out var m2)) x = Q(m2);
			else if (e.Expression is IntegerLiteral il) x = il.Value;
			else x = E(e.Expression).sql;
			parts.Add(x + (e.SortOrder == SortOrder.Descending ? " DESC" : ""));
		}
		return " ORDER BY " + string.Join(", ", parts);
	}

	string OrderBy(OrderByClause ob, Dictionary<string, string> map)
	{
		var parts = new List<string>();
		foreach (var e in ob.OrderByElements)
		{
			string x;
			if (map != null && e.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Count == 1 && map.TryGetValue(cr.MultiPartIdentifier.Identifiers[0].Value, out var m)
				&& !ResolvesInSources(cr.MultiPartIdentifier.Identifiers[0].Value)) x = Q(m);
			else if (e.Expression is IntegerLiteral il) x = il.Value;
			else
			{
				var (sql, t) = E(e.Expression);
				x = sql;
				if (t != null && t.IsString) x += " COLLATE TSQL";
			}
			parts.Add(x + (e.SortOrder == SortOrder.Descending ? " DESC" : ""));
		}
		return " ORDER BY " + string.Join(", ", parts);
	}

	bool ResolvesInSources(string col)
	{
		foreach (var src in scope.Sources)
			if (src.Cols != null && src.Cols.Any(c => c.Name != null && c.Name.Equals(col, StringComparison.OrdinalIgnoreCase))) return true;
		return false;
	}

	(string, List<Col>) Spec(QuerySpecification qs, bool top, OrderByClause ob)
	{
		var saved = scope;
		scope = new Scope { Parent = saved };
		var sb = new StringBuilder("SELECT ");
		if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
		string from = "";
		if (qs.FromClause != null) from = " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(TableRef));
		var cols = new List<Col>();
		var items = new List<string>();
		var aliasMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		bool known = true;
		foreach (var el in qs.SelectElements)
		{
			switch (el)
			{
				case SelectStarExpression star:
					{
						var exp = ExpandStar(star.Qualifier);
						if (exp == null)
						{
							known = false;
							items.Add(star.Qualifier == null ? "*" : Q(star.Qualifier.Identifiers.Last().Value) + ".*");
						}
						else foreach (var (alias, c) in exp)
							{
								cols.Add(c);
								items.Add(Q(alias) + "." + Q(c.Name) + " AS " + Q(top ? Marked(c) : c.Name));
							}
						break;
					}
				case SelectScalarExpression sse:
					{
						var (sql, t) = E(sse.Expression);
						string name = sse.ColumnName?.Value ?? (sse.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers.Last().Value;
						var c = new Col(name, t);
						cols.Add(c);
						if (top) { items.Add(sql + " AS " + Q(Marked(c))); if (name != null) aliasMap[name] = Marked(c); }
						else items.Add(name != null ? sql + " AS " + Q(name) : sql);
						break;
					}
				case SelectSetVariable ssv:
					{
						var (sql, t) = E(ssv.Expression);
						cols.Add(new Col(ssv.Variable.Name, t));
						items.Add(sql);
						break;
					}
			}
		}
		if (ridAlias != null && scope.Parent != null && RidSourceTable == null)
		{
			// DELETE through a derived table: carry the base table's rowid out of it
			var baseSrc = scope.Sources.FirstOrDefault(x => x.Table != null);
			if (baseSrc != null) { items.Add(Q(baseSrc.Alias) + ".rowid AS \"__rid\""); RidSourceDb = baseSrc.Db; RidSourceTable = baseSrc.Table; }
		}
		sb.Append(string.Join(", ", items));
		sb.Append(from);
		if (qs.WhereClause?.SearchCondition != null) sb.Append(" WHERE ").Append(Bool(qs.WhereClause.SearchCondition));
		// Only plain expression groupings get through here; ROLLUP, CUBE and GROUPING SETS raise
		// error 102 in this stub, whereas SQL Server accepts them.
		if (qs.GroupByClause != null)
			sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? E(eg.Expression).sql : throw new SqlError(102, "Unsupported GROUP BY"))));
		if (qs.HavingClause != null) sb.Append(" HAVING ").Append(Bool(qs.HavingClause.SearchCondition));
		if (ob != null) sb.Append(OrderBy(ob, aliasMap));
		if (qs.TopRowFilter != null)
		{
			var (n, _) = E(qs.TopRowFilter.Expression);
			if (qs.TopRowFilter.Percent) n = "(SELECT CAST((COUNT(*) * (" + n + ") + 99) / 100 AS INTEGER)" + from + (qs.WhereClause != null ? " WHERE " + Bool(qs.WhereClause.SearchCondition) : "") + ")";
			sb.Append(" LIMIT ").Append(n);
		}
		scope = saved;
		return (sb.ToString(), known ? cols : null);
	}

	List<(string alias, Col c)> ExpandStar(MultiPartIdentifier qualifier)
	{
		var list = new List<(string, Col)>();
		IEnumerable<Source> srcs = scope.Sources;
		if (qualifier != null)
		{
			var a = qualifier.Identifiers.Last().Value;
			srcs = scope.Sources.Where(x => x.Alias.Equals(a, StringComparison.OrdinalIgnoreCase)).Take(1);
			if (!srcs.Any()) return null;
		}
		foreach (var src in srcs)
		{
			if (src.Cols == null || src.Cols.Any(c => string.IsNullOrEmpty(c.Name))) return null;
			foreach (var c in src.Cols) list.Add((src.Alias, c));
		}
		return list;
	}

	// ---------------------------------------------------------------- FROM
	public string TableRef(TableReference t)
	{
		switch (t)
		{
			case NamedTableReference n: return Named(n.SchemaObject, n.Alias?.Value);
			case QualifiedJoin j:
				{
					var l = TableRef(j.FirstTableReference);
					var r = TableRef(j.SecondTableReference);
					string kind = j.QualifiedJoinType switch { QualifiedJoinType.Inner => " JOIN ", QualifiedJoinType.LeftOuter => " LEFT JOIN ", QualifiedJoinType.RightOuter => " RIGHT JOIN ", _ => " FULL JOIN " };
					return l + kind + r + " ON " + Bool(j.SearchCondition);
				}
			case UnqualifiedJoin u:
				{
					var l = TableRef(u.FirstTableReference);
					// In this stub, any unqualified join other than CROSS JOIN raises error 102
					// below. That covers CROSS APPLY and OUTER APPLY, both of which SQL Server
					// supports.
					if (u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin) return l + " CROSS JOIN " + TableRef(u.SecondTableReference);
					// APPLY over a derived table: correlated subquery as a lateral join is not in SQLite
					throw new SqlError(102, "APPLY is not supported");
				}
			case JoinParenthesisTableReference jp: return "(" + TableRef(jp.Join) + ")";
			case QueryDerivedTable d:
				{
					string alias = d.Alias?.Value ?? "__d" + scope.Sources.Count;
					var saved = scope;
					scope = new Scope { Parent = saved };
					bool carry = ridAlias != null && alias.Equals(ridAlias, StringComparison.OrdinalIgnoreCase);
					var keep = ridAlias; if (!carry) ridAlias = null;
					var (q, cols) = Query(d.QueryExpression, false);
					ridAlias = keep;
					scope = saved;
					if (d.Columns.Count > 0)
					{
						var names = d.Columns.Select(c => c.Value).ToList();
						cols = names.Select((nm, i) => new Col(nm, cols != null && i < cols.Count ? cols[i].Type : null)).ToList();
						q = "SELECT * FROM (" + q + ")";
						scope.Sources.Add(new Source { Alias = alias, Cols = cols });
						return "(" + q + ") AS " + Q(alias) + "(" + string.Join(",", names.Select(Q)) + ")";
					}
					scope.Sources.Add(new Source { Alias = alias, Cols = cols });
					return "(" + q + ") AS " + Q(alias);
				}
			case SchemaObjectFunctionTableReference f:
				{
					var (db, name) = ObjName(f.SchemaObject);
					var mod = s.GetModule(db, name) ?? throw new SqlError(208, $"Invalid object name '{name}'.");
					var fn = Session.ParseModule(mod.def) as FunctionStatementBody;
					if (fn?.ReturnType is not SelectFunctionReturnType rt) throw new SqlError(208, $"'{name}' is not an inline table-valued function.");
					var args = f.Parameters.Select(p => E(p).sql).ToList();
					var inner = new Translator(s, frame, db) { VarOverride = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) };
					inner.Params.AddRange(Params); // share numbering
					int before = Params.Count;
					for (int i = 0; i < fn.Parameters.Count; i++)
						inner.VarOverride[fn.Parameters[i].VariableName.Value] = i < args.Count ? "(" + args[i] + ")" : "NULL";
					var (q, cols) = inner.Select(rt.SelectStatement, false);
					for (int i = before; i < inner.Params.Count; i++) Params.Add(inner.Params[i]);
					string alias = f.Alias?.Value ?? name;
					scope.Sources.Add(new Source { Alias = alias, Cols = cols });
					return "(" + q + ") AS " + Q(alias);
				}
			case InlineDerivedTable idt:
				{
					string alias = idt.Alias.Value;
					var rows = idt.RowValues.Select(r => "SELECT " + string.Join(", ", r.ColumnValues.Select((v, i) => E(v).sql + " AS " + Q(idt.Columns[i].Value))));
					scope.Sources.Add(new Source { Alias = alias, Cols = idt.Columns.Select(c => new Col(c.Value, null)).ToList() });
					return "(" + string.Join(" UNION ALL ", rows) + ") AS " + Q(alias);
				}
		}
		throw new SqlError(102, "Unsupported table source " + t.GetType().Name);
	}

	Source FindCte(string name)
	{
		for (var sc = scope; sc != null; sc = sc.Parent)
			if (sc.Ctes != null && sc.Ctes.TryGetValue(name, out var c)) return c;
		return null;
	}

	public string Named(SchemaObjectName so, string alias)
	{
		string name = so.BaseIdentifier.Value;
		string schema = so.SchemaIdentifier?.Value;
		if (so.DatabaseIdentifier == null && schema == null && FindCte(name) is Source cte)
		{
			scope.Sources.Add(new Source { Alias = alias ?? name, Cols = cte.Cols });
			return Q(name) + (alias != null ? " AS " + Q(alias) : "");
		}
		string dbName = so.DatabaseIdentifier?.Value;
		if (schema != null && schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) || (schema != null && schema.Equals("sys", StringComparison.OrdinalIgnoreCase))
			|| name.Equals("sysobjects", StringComparison.OrdinalIgnoreCase) || name.Equals("sysdatabases", StringComparison.OrdinalIgnoreCase) || name.Equals("syscolumns", StringComparison.OrdinalIgnoreCase))
		{
			string db = dbName == null ? Db : s.Server.CanonicalDatabase(dbName) ?? Db;
			var (sql, cols) = Catalog.View(s, db, schema, name);
			if (sql == null) throw new SqlError(208, $"Invalid object name '{(schema != null ? schema + "." : "")}{name}'.");
			scope.Sources.Add(new Source { Alias = alias ?? name, Cols = cols });
			return "(" + sql + ") AS " + Q(alias ?? name);
		}
		var (d, n) = ObjName(so);
		var cols2 = s.GetColumns(d, n);
		if (cols2 == null)
		{
			var mod = s.GetModule(d, n);
			if (mod?.type == "V")
			{
				// Views can nest at most 20 deep in this stub. SQL Server raises error 217 only
				// beyond 32 levels of nesting.
				if (++viewDepth > 20) throw new SqlError(217, "Maximum view nesting level exceeded.");
				var view = Session.ParseModule(mod.Value.def) as ViewStatementBody;
				var inner = new Translator(s, frame, d);
				inner.viewDepth = viewDepth;
				var (q, vc) = inner.Select(view.SelectStatement, false);
				viewDepth--;
				if (view.Columns.Count > 0)
				{
					vc = view.Columns.Select((c, i) => new Col(c.Value, vc != null && i < vc.Count ? vc[i].Type : null)).ToList();
					q = "SELECT * FROM (" + q + ")";
					foreach (var p in inner.Params) Params.Add(p);
					scope.Sources.Add(new Source { Alias = alias ?? n, Cols = vc });
					return "(" + q + ") AS " + Q(alias ?? n) + "(" + string.Join(",", vc.Select(c => Q(c.Name))) + ")";
				}
				foreach (var p in inner.Params) Params.Add(p);
				scope.Sources.Add(new Source { Alias = alias ?? n, Cols = vc });
				return "(" + q + ") AS " + Q(alias ?? n);
			}
			throw new SqlError(208, $"Invalid object name '{n}'.");
		}
		var realName = s.RealTableName(d, n);
		scope.Sources.Add(new Source { Alias = alias ?? n, Cols = cols2, Db = d, Table = realName });
		return Q(d) + "." + Q(realName) + " AS " + Q(alias ?? n);
	}

	// ---------------------------------------------------------------- expressions
	SqlType ColType(MultiPartIdentifier mpi, out bool found)
	{
		found = false;
		var ids = mpi.Identifiers;
		string col = ids.Last().Value;
		string alias = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
		for (var sc = scope; sc != null; sc = sc.Parent)
		{
			foreach (var src in sc.Sources)
			{
				if (alias != null && !src.Alias.Equals(alias, StringComparison.OrdinalIgnoreCase)) continue;
				var c = src.Cols?.FirstOrDefault(x => x.Name != null && x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
				if (c != null) { found = true; return c.Type; }
			}
		}
		return null;
	}

	public (string sql, SqlType type) E(ScalarExpression e)
	{
		switch (e)
		{
			case null: return ("NULL", null);
			case ColumnReferenceExpression cr:
				{
					if (cr.ColumnType == ColumnType.Wildcard) return ("*", null);
					if (cr.ColumnType == ColumnType.IdentityCol) return ("rowid", SqlType.Int);
					var ids = cr.MultiPartIdentifier.Identifiers;
					var t = ColType(cr.MultiPartIdentifier, out _);
					string sql = ids.Count >= 2 ? Q(ids[ids.Count - 2].Value) + "." + Q(ids.Last().Value) : Q(ids[0].Value);
					return (sql, t);
				}
			// Here an integer literal above int.MaxValue is typed bigint. SQL Server instead types
			// integer constants beyond the int range as decimal.
			case IntegerLiteral il: return (il.Value, long.TryParse(il.Value, out var lv) && (lv > int.MaxValue) ? SqlType.BigInt : SqlType.Int);
			case NumericLiteral nl:
				{
					var v = nl.Value; int dot = v.IndexOf('.');
					int scale = dot < 0 ? 0 : v.Length - dot - 1;
					return (v.StartsWith(".") ? "0" + v : v, SqlType.Dec(Math.Max(v.Replace(".", "").Length, scale + 1), scale));
				}
			case RealLiteral rl: return (rl.Value, SqlType.Float);
			case MoneyLiteral ml: return (ml.Value.TrimStart('$'), new SqlType(TK.Money));
			case StringLiteral sl: return (Lit(sl.Value), sl.IsNational ? new SqlType(TK.NVarChar) { Length = Math.Max(1, sl.Value.Length) } : new SqlType(TK.VarChar) { Length = Math.Max(1, sl.Value.Length) });
			case NullLiteral: return ("NULL", null);
			case BinaryLiteral bl: return ("X'" + bl.Value.Substring(2) + "'", new SqlType(TK.Binary));
			// DEFAULT always becomes NULL in this stub. SQL Server substitutes the column's
			// declared default instead.
			case DefaultLiteral: return ("NULL", null);
			case VariableReference vr: return Var(vr.Name);
			case GlobalVariableExpression gv: return Global(gv.Name);
			case ParenthesisExpression pe: { var (x, t) = E(pe.Expression); return ("(" + x + ")", t); }
			case UnaryExpression ue:
				{
					var (x, t) = E(ue.Expression);
					return (ue.UnaryExpressionType == UnaryExpressionType.Negative ? "(-" + x + ")" : ue.UnaryExpressionType == UnaryExpressionType.BitwiseNot ? "(~" + x + ")" : x, t);
				}
			case BinaryExpression be: return Binary(be);
			case FunctionCall fc: return Functions.Call(this, fc);
			// LEFT and RIGHT are always typed varchar here, whatever the argument. SQL Server
			// returns nvarchar when the input is Unicode.
			case LeftFunctionCall lf: return ("tsql_left(" + E(lf.Parameters[0]).sql + ", " + E(lf.Parameters[1]).sql + ")", SqlType.VarChar);
			case RightFunctionCall rf: return ("tsql_right(" + E(rf.Parameters[0]).sql + ", " + E(rf.Parameters[1]).sql + ")", SqlType.VarChar);
			case CastCall cc: return Convert(cc.Parameter, cc.DataType, null);
			case ConvertCall cv: return Convert(cv.Parameter, cv.DataType, cv.Style);
			case TryCastCall tc: return Convert(tc.Parameter, tc.DataType, null, true);
			case TryConvertCall tv: return Convert(tv.Parameter, tv.DataType, tv.Style, true);
			// In this stub, only CURRENT_TIMESTAMP reads the clock. Every other parameterless
			// call, such as CURRENT_USER, SESSION_USER, SYSTEM_USER or USER, yields the fixed
			// string 'dbo', whereas SQL Server returns the actual current user or login name.
			case ParameterlessCall pc:
				return pc.ParameterlessCallType switch
				{
					ParameterlessCallType.CurrentTimestamp => ("getdate()", SqlType.DateTime),
					_ => ("'dbo'", SqlType.NVarChar)
				};
			case SearchedCaseExpression sc:
				{
					var sb = new StringBuilder("CASE");
					SqlType t = null;
					// Here a CASE result takes the type of its first branch whose type is known.
					// SQL Server instead uses the type with the highest precedence across all THEN
					// and ELSE results.
					foreach (var w in sc.WhenClauses) { var (x, wt) = E(w.ThenExpression); t ??= wt; sb.Append(" WHEN ").Append(Bool(w.WhenExpression)).Append(" THEN ").Append(x); }
					if (sc.ElseExpression != null) { var (x, et) = E(sc.ElseExpression); t ??= et; sb.Append(" ELSE ").Append(x); }
					return (sb.Append(" END").ToString(), t);
				}
			case SimpleCaseExpression sce:
				{
					var (input, it) = E(sce.InputExpression);
					var sb = new StringBuilder("CASE");
					SqlType t = null;
					foreach (var w in sce.WhenClauses)
					{
						var (wv, wt) = E(w.WhenExpression);
						var (x, tt) = E(w.ThenExpression); t ??= tt;
						sb.Append(" WHEN ").Append(Compare(input, it, "=", wv, wt)).Append(" THEN ").Append(x);
					}
					if (sce.ElseExpression != null) { var (x, et) = E(sce.ElseExpression); t ??= et; sb.Append(" ELSE ").Append(x); }
					return (sb.Append(" END").ToString(), t);
				}
			case CoalesceExpression ce:
				{
					var parts = ce.Expressions.Select(E).ToList();
					// COALESCE takes the first non-null operand type in this stub. SQL Server uses
					// the highest-precedence type among all operands.
					return ("coalesce(" + string.Join(", ", parts.Select(p => p.sql)) + ")", parts.Select(p => p.type).FirstOrDefault(x => x != null));
				}
			case NullIfExpression ni:
				{
					var (a, at) = E(ni.FirstExpression); var (b, bt) = E(ni.SecondExpression);
					return ("CASE WHEN " + Compare(a, at, "=", b, bt) + " THEN NULL ELSE " + a + " END", at);
				}
			case IIfCall ii:
				{
					var (a, at) = E(ii.ThenExpression); var (b, bt) = E(ii.ElseExpression);
					return ("CASE WHEN " + Bool(ii.Predicate) + " THEN " + a + " ELSE " + b + " END", at ?? bt);
				}
			case ScalarSubquery sq:
				{
					var saved = scope;
					scope = new Scope { Parent = saved };
					var (q, cols) = Query(sq.QueryExpression, false);
					scope = saved;
					return ("(" + q + ")", cols?.FirstOrDefault()?.Type);
				}
		}
		throw new SqlError(102, "Unsupported expression " + e.GetType().Name);
	}

	(string, SqlType) Var(string name)
	{
		if (VarOverride != null && VarOverride.TryGetValue(name, out var ov)) return (ov, null);
		if (!varParams.TryGetValue(name, out var p))
		{
			var v = frame?.Get(name) ?? throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
			p = Param(v.Value);
			varParams[name] = p;
		}
		return (p, frame.Get(name).Type);
	}

	(string, SqlType) Global(string name)
	{
		switch (name.ToUpperInvariant())
		{
			case "@@IDENTITY": return ("tsql_identity()", SqlType.Dec(38, 0));
			case "@@ROWCOUNT": return (Param(s.RowCount), SqlType.Int);
			// @@ERROR is always 0 here. In SQL Server it holds the error number raised by the
			// previous statement, and 0 only when that statement succeeded.
			case "@@ERROR": return ("0", SqlType.Int);
			case "@@TRANCOUNT": return (Param((long)s.TranCount), SqlType.Int);
			case "@@SERVERNAME": return ("'STANDIN'", SqlType.NVarChar);
			case "@@SPID": return (Param((long)s.Spid), SqlType.Int);
			case "@@VERSION": return ("'Microsoft SQL Server 2019 (stand-in)'", SqlType.NVarChar);
			// @@FETCH_STATUS is fixed at -1 in this stub. SQL Server reports the outcome of the
			// last cursor FETCH, with 0 on success.
			case "@@FETCH_STATUS": return ("-1", SqlType.Int);
		}
		throw new SqlError(102, "Unsupported global variable " + name);
	}

	(string, SqlType) Binary(BinaryExpression be)
	{
		var (a, at) = E(be.FirstExpression);
		var (b, bt) = E(be.SecondExpression);
		bool numeric = at != null && bt != null && at.IsNumeric && bt.IsNumeric;
		SqlType rt = Wider(at, bt);
		switch (be.BinaryExpressionType)
		{
			case BinaryExpressionType.Add:
				if (numeric) return ("(" + a + " + " + b + ")", rt);
				if (at?.IsDate == true || bt?.IsDate == true) return ("tsql_add(" + a + ", " + b + ", 'd')", SqlType.DateTime);
				if (at?.IsString == true && bt?.IsString == true) return ("tsql_add(" + a + ", " + b + ", 's')", SqlType.VarChar);
				return ("tsql_add(" + a + ", " + b + ", '')", rt);
			case BinaryExpressionType.Subtract:
				if (at?.IsDate == true) return ("tsql_add(" + a + ", -(" + b + "), 'd')", bt?.IsDate == true ? SqlType.DateTime : SqlType.DateTime);
				return ("(" + a + " - " + b + ")", rt);
			case BinaryExpressionType.Multiply: return ("(" + a + " * " + b + ")", rt);
			case BinaryExpressionType.Divide:
				if (numeric && at.IsInteger && bt.IsInteger) return ("tsql_div(" + a + ", " + b + ", 1)", rt);
				return ("tsql_div(" + a + ", " + b + ", 0)", rt);
			case BinaryExpressionType.Modulo: return ("(" + a + " % " + b + ")", rt);
			case BinaryExpressionType.BitwiseAnd: return ("(" + a + " & " + b + ")", rt);
			case BinaryExpressionType.BitwiseOr: return ("(" + a + " | " + b + ")", rt);
			default: return ("((" + a + " | " + b + ") - (" + a + " & " + b + "))", rt);
		}
	}

	static int Rank(SqlType t) => t == null ? -1 : t.Kind switch
	{
		TK.DateTimeOffset => 20, TK.DateTime => 19, TK.Date => 18, TK.Float => 17, TK.Real => 16, TK.Decimal => 15, TK.Money => 14, TK.BigInt => 13, TK.Int => 12, TK.SmallInt => 11, TK.TinyInt => 10, TK.Bit => 9,
		TK.NVarChar => 5, TK.NChar => 4, TK.VarChar => 3, TK.Char => 2, _ => 0
	};

	static SqlType Wider(SqlType a, SqlType b) => Rank(a) >= Rank(b) ? a : b;

	public (string, SqlType) Convert(ScalarExpression arg, DataTypeReference dt, ScalarExpression style, bool tryConvert = false)
	{
		var (x, from) = E(arg);
		var t = TypeOf(dt);
		string st = style == null ? "0" : E(style).sql;
		return ($"tsql_convert({x}, '{t}', {st}, '{from?.ToString() ?? ""}', {(tryConvert ? 1 : 0)})", t);
	}

	public static SqlType TypeOf(DataTypeReference dt)
	{
		string name = dt.Name.BaseIdentifier.Value;
		if (dt is ParameterizedDataTypeReference p && p.Parameters.Count > 0)
			name += "(" + string.Join(",", p.Parameters.Select(x => x is MaxLiteral ? "max" : x is Literal l ? l.Value : "max")) + ")";
		return SqlType.Parse(name) ?? throw new SqlError(2715, $"Column, parameter, or variable #1: Cannot find data type {dt.Name.BaseIdentifier.Value}.");
	}

	// ---------------------------------------------------------------- predicates
	public string Compare(string a, SqlType at, string op, string b, SqlType bt)
	{
		string coll = "";
		if (at?.IsDate == true || bt?.IsDate == true) coll = " COLLATE TSQLDATE";
		else if (!(at?.IsNumeric == true || bt?.IsNumeric == true)) coll = " COLLATE TSQL";
		if (at?.IsDate == true && bt?.IsDate != true) b = $"tsql_convert({b}, 'datetime', 0, '', 0)";
		else if (bt?.IsDate == true && at?.IsDate != true) a = $"tsql_convert({a}, 'datetime', 0, '', 0)";
		if (at?.Kind == TK.Bit && bt?.IsString == true) b = $"tsql_convert({b}, 'bit', 0, '', 0)";
		else if (bt?.Kind == TK.Bit && at?.IsString == true) a = $"tsql_convert({a}, 'bit', 0, '', 0)";
		return "(" + a + " " + op + " " + b + coll + ")";
	}

	public string Bool(BooleanExpression b)
	{
		switch (b)
		{
			case BooleanComparisonExpression c:
				{
					var (x, xt) = E(c.FirstExpression); var (y, yt) = E(c.SecondExpression);
					string op = c.ComparisonType switch
					{
						BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
						BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=",
						BooleanComparisonType.NotLessThan => ">=", BooleanComparisonType.NotGreaterThan => "<=", _ => "<>"
					};
					return Compare(x, xt, op, y, yt);
				}
			case BooleanBinaryExpression bb: return "(" + Bool(bb.FirstExpression) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression) + ")";
			case BooleanNotExpression bn: return "(NOT " + Bool(bn.Expression) + ")";
			case BooleanParenthesisExpression bp: return "(" + Bool(bp.Expression) + ")";
			case BooleanIsNullExpression isn: return "(" + E(isn.Expression).sql + (isn.IsNot ? " IS NOT NULL)" : " IS NULL)");
			case LikePredicate lp:
				{
					var (x, xt) = E(lp.FirstExpression); var (p, _) = E(lp.SecondExpression);
					if (xt?.IsDate == true) x = $"tsql_convert({x}, 'varchar(30)', 0, 'datetime', 0)";
					string esc = lp.EscapeExpression != null ? ", " + E(lp.EscapeExpression).sql : "";
					return "(" + (lp.NotDefined ? "NOT " : "") + "tsql_like(" + x + ", " + p + esc + "))";
				}
			case InPredicate ip:
				{
					var (x, xt) = E(ip.Expression);
					string list;
					SqlType lt = null;
					if (ip.Subquery != null)
					{
						var saved = scope; scope = new Scope { Parent = saved };
						var (q, cols) = Query(ip.Subquery.QueryExpression, false);
						scope = saved;
						list = q; lt = cols?.FirstOrDefault()?.Type;
					}
					else
					{
						var vals = ip.Values.Select(E).ToList();
						lt = vals.FirstOrDefault().type;
						if (xt?.IsDate == true) list = string.Join(", ", vals.Select(v => $"tsql_convert({v.sql}, 'datetime', 0, '', 0)"));
						else list = string.Join(", ", vals.Select(v => v.sql));
					}
					string coll = xt?.IsDate == true ? " COLLATE TSQLDATE" : (xt?.IsNumeric == true || lt?.IsNumeric == true) ? "" : " COLLATE TSQL";
					return "(" + x + coll + (ip.NotDefined ? " NOT IN (" : " IN (") + list + "))";
				}
			case ExistsPredicate ep:
				{
					var saved = scope; scope = new Scope { Parent = saved };
					var (q, _) = Query(ep.Subquery.QueryExpression, false);
					scope = saved;
					return "EXISTS (" + q + ")";
				}
			case BooleanTernaryExpression bt:
				{
					var (x, xt) = E(bt.FirstExpression); var (lo, lot) = E(bt.SecondExpression); var (hi, hit) = E(bt.ThirdExpression);
					string r = "(" + Compare(x, xt, ">=", lo, lot) + " AND " + Compare(x, xt, "<=", hi, hit) + ")";
					return bt.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "(NOT " + r + ")" : r;
				}
			case SubqueryComparisonPredicate sp:
				{
					var (x, xt) = E(sp.Expression);
					var saved = scope; scope = new Scope { Parent = saved };
					var (q, _) = Query(sp.Subquery.QueryExpression, false);
					scope = saved;
					string op = sp.ComparisonType switch { BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<", BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=", _ => "<>" };
					string agg = sp.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All ? (op.StartsWith(">") ? "max" : "min") : (op.StartsWith(">") ? "min" : "max");
					if (op == "=") return "(" + x + " IN (" + q + "))";
					return "(" + x + " " + op + " (SELECT " + agg + "(__v) FROM (" + q + ") AS __s(__v)))";
				}
		}
		throw new SqlError(102, "Unsupported predicate " + b.GetType().Name);
	}

	// ---------------------------------------------------------------- DML
	public string SetRid(string alias) { ridAlias = alias; return alias; }

	public Source FindSource(string aliasOrName) => scope.Sources.FirstOrDefault(x => x.Alias.Equals(aliasOrName, StringComparison.OrdinalIgnoreCase))
		?? scope.Sources.FirstOrDefault(x => x.Table != null && x.Table.Equals(aliasOrName, StringComparison.OrdinalIgnoreCase));

	public void PushSource(Source src) => scope.Sources.Add(src);
	public void NewScope() => scope = new Scope { Parent = scope };
	public void PopScope() => scope = scope.Parent ?? new Scope();
}
