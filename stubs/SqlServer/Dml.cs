// INSERT / UPDATE / DELETE in SQL Server's forms (UPDATE…FROM, DELETE alias FROM…JOIN, OUTPUT) written as SQLite statements.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public static class Dml_
{
	static string Q(string s) => Translator.Q(s);

	public static string ConvTo(string sql, SqlType src, SqlType dst)
	{
		if (dst == null) return sql;
		bool need = dst.IsDate ? src == null || !src.IsDate || src.Kind != dst.Kind
			: dst.Kind == TK.Bit ? src == null || src.Kind != TK.Bit
			: dst.IsNumeric ? src == null || !src.IsNumeric || (dst.IsInteger && !src.IsInteger)
			: dst.IsString ? src != null && (src.IsDate || src.Kind == TK.Decimal || src.Kind == TK.Money || src.Kind == TK.Float)
			: false;
		return need ? $"tsql_convert({sql}, '{dst}', 0, '{src?.ToString() ?? ""}', 0)" : sql;
	}

	static string Returning(OutputClause oc, Translator tx, List<Col> cols, out bool ret)
	{
		ret = oc != null;
		if (oc == null) return "";
		var items = new List<string>();
		// Only plain columns and * are accepted in OUTPUT here. SQL Server accepts any expression.
		foreach (var el in oc.SelectColumns)
		{
			if (el is SelectScalarExpression se && se.Expression is ColumnReferenceExpression cr)
			{
				// Only the last name part is kept, so inserted.X and deleted.X both become X, and
				// SQLite's RETURNING gives the row after the change. In an UPDATE, SQL Server's
				// deleted.X gives the value before it.
				var name = cr.MultiPartIdentifier.Identifiers.Last().Value;
				var c = cols.FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
				var alias = se.ColumnName?.Value ?? name;
				items.Add(Q(c?.Name ?? name) + " AS " + Q(alias + "\u0001" + (c?.Type?.ToString() ?? "")));
			}
			else if (el is SelectStarExpression) items.Add("*");
			else throw new SqlError(102, "Unsupported OUTPUT expression");
		}
		return " RETURNING " + string.Join(", ", items);
	}

	public static string Insert(Session s, InsertStatement ins, Translator tx, out (Translator, bool) info, out (string, string)? identTable, Frame f, Session _)
	{
		var spec = ins.InsertSpecification;
		if (spec.Target is not NamedTableReference target) throw new SqlError(102, "Unsupported INSERT target");
		var (db, name) = tx.ObjName(target.SchemaObject);
		var cols = s.GetColumns(db, name) ?? throw new SqlError(208, $"Invalid object name '{name}'.");
		identTable = cols.Any(c => c.Identity) ? (db, name) : null;
		List<Col> tcols = spec.Columns.Count > 0
			? spec.Columns.Select(c => { var n = c.MultiPartIdentifier.Identifiers.Last().Value; return cols.FirstOrDefault(x => x.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(207, $"Invalid column name '{n}'."); }).ToList()
			: cols.Where(c => !c.Identity).ToList();
		var sb = new StringBuilder();
		sb.Append(tx.Ctes(ins.WithCtesAndXmlNamespaces));
		string head = $"INSERT INTO {Q(db)}.{Q(name)}";
		string ret = Returning(spec.OutputClause, tx, cols, out bool returning);
		switch (spec.InsertSource)
		{
			case ValuesInsertSource vs when vs.IsDefaultValues:
				sb.Append(head).Append(" DEFAULT VALUES");
				break;
			case ValuesInsertSource vs:
				{
					foreach (var rv in vs.RowValues)
						if (rv.ColumnValues.Count != tcols.Count) throw new SqlError(213, "Column name or number of supplied values does not match table definition.");
					var use = Enumerable.Range(0, tcols.Count).ToList();
					if (vs.RowValues.Count == 1) use = use.Where(i => !(vs.RowValues[0].ColumnValues[i] is DefaultLiteral)).ToList();
					if (use.Count == 0) { sb.Append(head).Append(" DEFAULT VALUES"); break; }
					sb.Append(head).Append(" (").Append(string.Join(", ", use.Select(i => Q(tcols[i].Name)))).Append(") VALUES ");
					sb.Append(string.Join(", ", vs.RowValues.Select(rv => "(" + string.Join(", ", use.Select(i => { var (x, t) = tx.E(rv.ColumnValues[i]); return ConvTo(x, t, tcols[i].Type); })) + ")")));
					break;
				}
			case SelectInsertSource ss:
				{
					tx.NewScope();
					var (q, qcols) = tx.Query(ss.Select, false);
					tx.PopScope();
					// A SELECT list longer than the insert list also raises error 120 with the
					// "fewer" text here. SQL Server reports that case as error 121.
					if (qcols != null && qcols.Count != tcols.Count) throw new SqlError(120, "The select list for the INSERT statement contains fewer items than the insert list. The number of SELECT values must match the number of INSERT columns.");
					var names = Enumerable.Range(0, tcols.Count).Select(i => "__c" + i).ToList();
					sb.Append(head).Append(" (").Append(string.Join(", ", tcols.Select(c => Q(c.Name)))).Append(") ");
					sb.Append("WITH __src(").Append(string.Join(", ", names)).Append(") AS (").Append(q).Append(") SELECT ");
					sb.Append(string.Join(", ", tcols.Select((c, i) => ConvTo(names[i], qcols?[i].Type, c.Type))));
					sb.Append(" FROM __src WHERE 1");
					break;
				}
			default: throw new SqlError(102, "Unsupported INSERT source");
		}
		sb.Append(ret);
		info = (tx, returning);
		return sb.ToString();
	}

	static List<string> SetClauses(UpdateSpecification spec, Translator tx, List<Col> cols, Func<string, string> wrap)
	{
		var list = new List<string>();
		foreach (var sc in spec.SetClauses)
		{
			if (sc is not AssignmentSetClause a || a.Column == null) throw new SqlError(102, "Unsupported SET clause");
			var name = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
			var col = cols.FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(207, $"Invalid column name '{name}'.");
			var (v, t) = tx.E(a.NewValue);
			if (a.AssignmentKind == AssignmentKind.AddEquals) v = col.Type.IsString ? $"tsql_add({Q(col.Name)}, {v}, 's')" : $"({Q(col.Name)} + {v})";
			else if (a.AssignmentKind == AssignmentKind.SubtractEquals) v = $"({Q(col.Name)} - {v})";
			list.Add(Q(col.Name) + " = " + wrap(ConvTo(v, t, col.Type)));
		}
		return list;
	}

	public static string Update(Session s, UpdateStatement upd, Translator tx, out (Translator, bool) info)
	{
		var spec = upd.UpdateSpecification;
		var sb = new StringBuilder(tx.Ctes(upd.WithCtesAndXmlNamespaces));
		if (spec.Target is not NamedTableReference target) throw new SqlError(102, "Unsupported UPDATE target");
		string tname = target.SchemaObject.BaseIdentifier.Value;
		if (spec.FromClause == null)
		{
			var (db, name) = tx.ObjName(target.SchemaObject);
			var cols = s.GetColumns(db, name) ?? throw new SqlError(208, $"Invalid object name '{name}'.");
			tx.PushSource(new Source { Alias = name, Cols = cols, Db = db, Table = name });
			var sets = SetClauses(spec, tx, cols, x => x);
			string where = spec.WhereClause?.SearchCondition != null ? tx.Bool(spec.WhereClause.SearchCondition) : null;
			string ret = Returning(spec.OutputClause, tx, cols, out bool returning);
			sb.Append($"UPDATE {Q(db)}.{Q(name)} SET ").Append(string.Join(", ", sets));
			if (spec.TopRowFilter != null) where = $"rowid IN (SELECT rowid FROM {Q(db)}.{Q(name)} AS {Q(name)}{(where != null ? " WHERE " + where : "")} LIMIT {tx.E(spec.TopRowFilter.Expression).sql})";
			if (where != null) sb.Append(" WHERE ").Append(where);
			sb.Append(ret);
			info = (tx, returning);
			return sb.ToString();
		}
		var from = string.Join(", ", spec.FromClause.TableReferences.Select(tx.TableRef));
		var src = tx.FindSource(tname);
		if (src == null)
		{
			var (db0, n0) = tx.ObjName(target.SchemaObject);
			from += ", " + tx.Named(target.SchemaObject, null);
			src = tx.FindSource(n0);
		}
		if (src?.Table == null) throw new SqlError(4405, $"View or function '{tname}' is not updatable because the modification affects multiple base tables.");
		var exprs = new List<string>();
		var sets2 = SetClauses(spec, tx, src.Cols, x => { exprs.Add(x); return "__s.__v" + (exprs.Count - 1); });
		string w = spec.WhereClause?.SearchCondition != null ? " WHERE " + tx.Bool(spec.WhereClause.SearchCondition) : "";
		sb.Append($"UPDATE {Q(src.Db)}.{Q(src.Table)} AS __t SET ").Append(string.Join(", ", sets2));
		sb.Append($" FROM (SELECT {Q(src.Alias)}.rowid AS __rid").Append(string.Concat(exprs.Select((e, i) => $", {e} AS __v{i}"))).Append(" FROM ").Append(from).Append(w);
		if (spec.TopRowFilter != null) sb.Append(" LIMIT ").Append(tx.E(spec.TopRowFilter.Expression).sql);
		sb.Append(") AS __s WHERE __t.rowid = __s.__rid");
		// This branch never reads the OUTPUT clause of an UPDATE with FROM, so no rows come back.
		// SQL Server returns them.
		info = (tx, false);
		return sb.ToString();
	}

	public static string Delete(Session s, DeleteStatement del, Translator tx, out (Translator, bool) info)
	{
		var spec = del.DeleteSpecification;
		var sb = new StringBuilder(tx.Ctes(del.WithCtesAndXmlNamespaces));
		if (spec.Target is not NamedTableReference target) throw new SqlError(102, "Unsupported DELETE target");
		string tname = target.SchemaObject.BaseIdentifier.Value;
		if (spec.FromClause == null)
		{
			var (db, name) = tx.ObjName(target.SchemaObject);
			var cols = s.GetColumns(db, name) ?? throw new SqlError(208, $"Invalid object name '{name}'.");
			tx.PushSource(new Source { Alias = name, Cols = cols, Db = db, Table = name });
			string where = spec.WhereClause?.SearchCondition != null ? tx.Bool(spec.WhereClause.SearchCondition) : null;
			string ret = Returning(spec.OutputClause, tx, cols, out bool returning);
			if (spec.TopRowFilter != null) where = $"rowid IN (SELECT rowid FROM {Q(db)}.{Q(name)} AS {Q(name)}{(where != null ? " WHERE " + where : "")} LIMIT {tx.E(spec.TopRowFilter.Expression).sql})";
			sb.Append($"DELETE FROM {Q(db)}.{Q(name)}");
			if (where != null) sb.Append(" WHERE ").Append(where);
			sb.Append(ret);
			info = (tx, returning);
			return sb.ToString();
		}
		tx.SetRid(tname);
		var from = string.Join(", ", spec.FromClause.TableReferences.Select(tx.TableRef));
		var src = tx.FindSource(tname);
		string w = spec.WhereClause?.SearchCondition != null ? " WHERE " + tx.Bool(spec.WhereClause.SearchCondition) : "";
		string limit = spec.TopRowFilter != null ? " LIMIT " + tx.E(spec.TopRowFilter.Expression).sql : "";
		if (src?.Table != null)
			sb.Append($"DELETE FROM {Q(src.Db)}.{Q(src.Table)} WHERE rowid IN (SELECT {Q(src.Alias)}.rowid FROM {from}{w}{limit})");
		else if (src != null && tx.RidSourceTable != null)
			sb.Append($"DELETE FROM {Q(tx.RidSourceDb)}.{Q(tx.RidSourceTable)} WHERE rowid IN (SELECT {Q(src.Alias)}.\"__rid\" FROM {from}{w}{limit})");
		else
		{
			var (db, name) = tx.ObjName(target.SchemaObject);
			if (s.GetColumns(db, name) == null) throw new SqlError(208, $"Invalid object name '{name}'.");
			sb.Append($"DELETE FROM {Q(db)}.{Q(name)} WHERE EXISTS (SELECT 1 FROM {from}{w})");
		}
		// This branch never reads the OUTPUT clause of a DELETE with FROM, so no rows come back,
		// unlike SQL Server.
		info = (tx, false);
		return sb.ToString();
	}
}
