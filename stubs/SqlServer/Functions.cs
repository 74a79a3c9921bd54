// T-SQL built-in functions: how calls are translated, and the SQLite functions/collations that implement them.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public static class Functions
{
	static string DatePart(ScalarExpression e) => e switch
	{
		ColumnReferenceExpression c => c.MultiPartIdentifier.Identifiers.Last().Value,
		Literal l => l.Value,
		_ => e.ToString()
	};

	public static (string, SqlType) Call(Translator t, FunctionCall fc)
	{
		string name = fc.FunctionName.Value.ToLowerInvariant();
		var ps = fc.Parameters;
		List<(string sql, SqlType type)> A() => ps.Select(t.E).ToList();
		string Args() => string.Join(", ", A().Select(a => a.sql));
		if (fc.OverClause != null)
		{
			var over = new StringBuilder(" OVER (");
			if (fc.OverClause.Partitions.Count > 0) over.Append("PARTITION BY ").Append(string.Join(", ", fc.OverClause.Partitions.Select(p => t.E(p).sql)));
			if (fc.OverClause.OrderByClause != null)
				over.Append(" ORDER BY ").Append(string.Join(", ", fc.OverClause.OrderByClause.OrderByElements.Select(o => t.E(o.Expression).sql + (o.SortOrder == SortOrder.Descending ? " DESC" : ""))));
			over.Append(')');
			string inner = name switch
			{
				"row_number" => "row_number()", "rank" => "rank()", "dense_rank" => "dense_rank()",
				"count" => ps.Count == 0 || ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "count(*)" : "count(" + Args() + ")",
				_ => name + "(" + Args() + ")"
			};
			var ot = name is "row_number" or "rank" or "dense_rank" ? SqlType.BigInt : name == "count" ? SqlType.Int : ps.Count > 0 ? t.E(ps[0]).type : null;
			return (inner + over, ot);
		}
		if (fc.CallTarget != null) throw new SqlError(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"{name}\", or the name is ambiguous.");
		string distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
		switch (name)
		{
			case "count": case "count_big":
				{
					var ct = name == "count" ? SqlType.Int : SqlType.BigInt;
					if (ps.Count == 0 || ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }) return ("count(*)", ct);
					return ("count(" + distinct + Args() + ")", ct);
				}
			case "sum": { var a = t.E(ps[0]); var rt = a.type == null ? null : a.type.IsInteger && a.type.Kind != TK.BigInt ? SqlType.Int : a.type.Kind == TK.Decimal ? SqlType.Dec(38, a.type.Scale) : a.type; return ("sum(" + distinct + a.sql + ")", rt); }
			case "avg":
				{
					var a = t.E(ps[0]);
					if (a.type?.IsInteger == true) return ("CAST(avg(" + distinct + a.sql + ") AS INTEGER)", SqlType.Int);
					// Decimal averages get scale 6 whatever the input scale. SQL Server uses the
					// larger of the input scale and 6.
					return ("avg(" + distinct + a.sql + ")", a.type?.Kind == TK.Decimal ? SqlType.Dec(38, 6) : a.type);
				}
			case "min": case "max":
				{
					var a = t.E(ps[0]);
					string coll = a.type?.IsString == true ? " COLLATE TSQL" : a.type?.IsDate == true ? " COLLATE TSQLDATE" : "";
					return (name + "(" + distinct + a.sql + coll + ")", a.type);
				}
			case "checksum_agg": return ("tsql_checksum_agg(" + Args() + ")", SqlType.Int);
			case "checksum": case "binary_checksum":
				{
					// CHECKSUM(*) is rejected here, though SQL Server computes it over every
					// column of the row.
					if (ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }) throw new SqlError(102, "CHECKSUM(*) is not supported");
					return ("tsql_checksum(" + Args() + ")", SqlType.Int);
				}
			case "isnull":
				{
					var a = A();
					return ("coalesce(" + a[0].sql + ", " + ConvIfNeeded(a[1], a[0].type) + ")", a[0].type ?? a[1].type);
				}
			case "len": return ("tsql_len(" + Args() + ")", SqlType.Int);
			// SQLite's length() counts characters for text, so an nvarchar value gives its
			// character count. SQL Server's DATALENGTH gives bytes, two per nvarchar character.
			case "datalength": return ("length(" + Args() + ")", SqlType.Int);
			case "ltrim": case "rtrim": case "trim":
				{
					var a = t.E(ps[0]);
					var x = a.type != null && !a.type.IsString ? $"tsql_convert({a.sql}, 'varchar(max)', 0, '{a.type}', 0)" : a.sql;
					return ((name == "trim" ? "trim(" : name + "(") + x + ", ' ')", SqlType.VarChar);
				}
			case "upper": case "lower": return (name + "(" + Args() + ")", SqlType.VarChar);
			case "substring": return ("tsql_substring(" + Args() + ")", SqlType.VarChar);
			case "left": return ("tsql_left(" + Args() + ")", SqlType.VarChar);
			case "right": return ("tsql_right(" + Args() + ")", SqlType.VarChar);
			case "charindex": return ("tsql_charindex(" + Args() + ")", SqlType.Int);
			case "patindex": return ("tsql_patindex(" + Args() + ")", SqlType.Int);
			case "replace": return ("tsql_replace(" + Args() + ")", SqlType.VarChar);
			case "replicate": return ("tsql_replicate(" + Args() + ")", SqlType.VarChar);
			case "space": return ("tsql_replicate(' ', " + Args() + ")", SqlType.VarChar);
			case "reverse": return ("tsql_reverse(" + Args() + ")", SqlType.VarChar);
			case "stuff": return ("tsql_stuff(" + Args() + ")", SqlType.VarChar);
			case "concat": return ("tsql_concat(" + Args() + ")", SqlType.VarChar);
			case "str": return ("tsql_str(" + Args() + ")", SqlType.VarChar);
			case "char": return ("char(" + Args() + ")", SqlType.VarChar);
			case "ascii": case "unicode": return ("unicode(" + Args() + ")", SqlType.Int);
			case "getdate": case "sysdatetime": case "current_timestamp": return ("getdate()", SqlType.DateTime);
			case "getutcdate": case "sysutcdatetime": return ("getutcdate()", SqlType.DateTime);
			case "sysdatetimeoffset": return ("tsql_sysdatetimeoffset()", SqlType.Dto);
			case "dateadd":
				{
					var d = t.E(ps[2]);
					return ($"tsql_dateadd('{DatePart(ps[0])}', {t.E(ps[1]).sql}, {d.sql})", d.type?.Kind == TK.DateTimeOffset ? SqlType.Dto : d.type?.Kind == TK.Date ? new SqlType(TK.Date) : SqlType.DateTime);
				}
			case "datediff": return ($"tsql_datediff('{DatePart(ps[0])}', {t.E(ps[1]).sql}, {t.E(ps[2]).sql})", SqlType.Int);
			case "datepart": return ($"tsql_datepart('{DatePart(ps[0])}', {t.E(ps[1]).sql})", SqlType.Int);
			case "datename": return ($"tsql_datename('{DatePart(ps[0])}', {t.E(ps[1]).sql})", SqlType.NVarChar);
			case "year": return ($"tsql_datepart('year', {Args()})", SqlType.Int);
			case "month": return ($"tsql_datepart('month', {Args()})", SqlType.Int);
			case "day": return ($"tsql_datepart('day', {Args()})", SqlType.Int);
			case "eomonth": return ($"tsql_eomonth({Args()})", new SqlType(TK.Date));
			case "datefromparts": return ($"tsql_datefromparts({Args()})", new SqlType(TK.Date));
			case "isdate": return ($"tsql_isdate({Args()})", SqlType.Int);
			case "isnumeric": return ($"tsql_isnumeric({Args()})", SqlType.Int);
			case "abs": case "sign": { var a = t.E(ps[0]); return (name + "(" + a.sql + ")", a.type); }
			case "floor": case "ceiling": { var a = t.E(ps[0]); return ("tsql_" + name + "(" + a.sql + ")", a.type?.Kind == TK.Decimal ? SqlType.Dec(a.type.Precision, 0) : a.type); }
			// A third ROUND argument is dropped here. SQLite's round treats a negative length as
			// 0, so ROUND(125, -1) gives 125 here and 130 in SQL Server.
			case "round": { var a = A(); return ("round(" + a[0].sql + ", " + a[1].sql + ")", a[0].type); }
			case "power": { var a = A(); return ("tsql_power(" + a[0].sql + ", " + a[1].sql + ")", a[0].type); }
			case "sqrt": return ("tsql_sqrt(" + Args() + ")", SqlType.Float);
			case "newid": return ("tsql_newid()", new SqlType(TK.Guid));
			case "db_name": return ("tsql_db_name()", SqlType.NVarChar);
			// DB_ID is fixed at 1 whatever its argument. SQL Server returns the id of the named or
			// current database.
			case "db_id": return ("1", SqlType.Int);
			case "object_id": return ("tsql_object_id(" + Args() + ")", SqlType.Int);
			case "object_name": return ("tsql_object_name(" + Args() + ")", SqlType.NVarChar);
			case "objectproperty": return ("tsql_objectproperty(" + Args() + ")", SqlType.Int);
			case "col_length": return ("tsql_col_length(" + Args() + ")", new SqlType(TK.SmallInt));
			case "scope_identity": return ("tsql_identity()", SqlType.Dec(38, 0));
			case "ident_current": return ("tsql_ident_current(" + Args() + ")", SqlType.Dec(38, 0));
			case "suser_sname": case "suser_name": case "user_name": case "system_user": case "current_user": case "original_login": return ("tsql_user()", SqlType.NVarChar);
			// HOST_NAME, APP_NAME and SERVERPROPERTY return fixed text, and SERVERPROPERTY ignores
			// which property is asked. SQL Server reports the client host, the connection's
			// application name and the requested property.
			case "host_name": return ("'STANDIN'", SqlType.NVarChar);
			case "app_name": return ("''", SqlType.NVarChar);
			case "serverproperty": return ("'STANDIN'", SqlType.NVarChar);
			case "has_dbaccess": case "is_member": case "is_srvrolemember": case "has_perms_by_name": return ("1", SqlType.Int);
			// The ERROR_ functions give '' or 0 here even inside CATCH. SQL Server gives the
			// caught error's details there and NULL outside a CATCH block.
			case "error_message": return ("''", SqlType.NVarChar);
			case "error_number": case "error_severity": case "error_state": case "error_line": return ("0", SqlType.Int);
			// The value is wrapped in brackets without doubling any ']' inside. SQL Server's
			// QUOTENAME turns a]b into [a]]b].
			case "quotename": return ("'[' || " + Args() + " || ']'", SqlType.NVarChar);
			case "format": return ("tsql_format(" + Args() + ")", SqlType.NVarChar);
		}
		throw new SqlError(195, $"'{fc.FunctionName.Value}' is not a recognized built-in function name.", 15);
	}

	static string ConvIfNeeded((string sql, SqlType type) v, SqlType target)
	{
		if (target == null || v.type == null) return v.sql;
		if (target.IsDate && !v.type.IsDate) return $"tsql_convert({v.sql}, '{target}', 0, '', 0)";
		return v.sql;
	}

	// ---------------------------------------------------------------- SQLite side
	public static void Register(SqliteConnection c, Session s)
	{
		c.CreateCollation("TSQL", (a, b) => Conv.CompareText(a, b));
		c.CreateCollation("TSQLDATE", (a, b) => Conv.CompareDates(a, b));
		c.CreateFunction("tsql_like", (object v, object p) => Like(v, p, null), true);
		c.CreateFunction("tsql_like", (object v, object p, object e) => Like(v, p, e?.ToString()), true);
		c.CreateFunction("tsql_convert", (object v, string type, long style, string from, long tryc) =>
		{
			try { return Conv.To(v, SqlType.Parse(type), (int)style, SqlType.Parse(from)); }
			catch (SqlError) when (tryc == 1) { return null; }
		}, true);
		c.CreateFunction("tsql_add", (object a, object b, string kind) => Add(a, b, kind), true);
		c.CreateFunction("tsql_div", (object a, object b, long intdiv) =>
		{
			if (a == null || b == null) return null;
			if (intdiv == 1 && a is long la && b is long lb) { if (lb == 0) throw new SqlError(8134, "Divide by zero error encountered."); return (object)(la / lb); }
			var d = Conv.ToDouble(b).Value;
			if (d == 0) throw new SqlError(8134, "Divide by zero error encountered.");
			return Conv.ToDouble(a).Value / d;
		}, true);
		c.CreateFunction("getdate", () => Conv.FormatDate(DateTime.Now), false);
		c.CreateFunction("getutcdate", () => Conv.FormatDate(DateTime.UtcNow), false);
		c.CreateFunction("tsql_sysdatetimeoffset", () => Conv.FormatDto(DateTimeOffset.Now), false);
		c.CreateFunction("tsql_len", (object v) => v == null ? (long?)null : (long)Text(v).TrimEnd(' ').Length, true);
		c.CreateFunction("tsql_substring", (object v, long start, long len) =>
		{
			if (v == null) return null;
			var s1 = Text(v);
			long from = Math.Max(start, 1), to = start + len;
			// A negative length yields '' here, where SQL Server raises an invalid length error.
			if (to <= from || from > s1.Length) return "";
			return s1.Substring((int)from - 1, (int)Math.Min(to - from, s1.Length - from + 1));
		}, true);
		// Negative counts in LEFT and RIGHT are taken as 0 here, where SQL Server raises an
		// invalid length error.
		c.CreateFunction("tsql_left", (object v, long n) => v == null ? null : Text(v).Substring(0, (int)Math.Min(Math.Max(n, 0), Text(v).Length)), true);
		c.CreateFunction("tsql_right", (object v, long n) => { if (v == null) return null; var x = Text(v); int k = (int)Math.Min(Math.Max(n, 0), x.Length); return x.Substring(x.Length - k); }, true);
		c.CreateFunction("tsql_charindex", (object f, object v) => f == null || v == null ? (long?)null : (long)(Text(v).IndexOf(Text(f), StringComparison.OrdinalIgnoreCase) + 1), true);
		c.CreateFunction("tsql_charindex", (object f, object v, long st) =>
		{
			if (f == null || v == null) return (long?)null;
			var x = Text(v); int from = (int)Math.Max(st - 1, 0);
			return from > x.Length ? 0 : (long)(x.IndexOf(Text(f), from, StringComparison.OrdinalIgnoreCase) + 1);
		}, true);
		c.CreateFunction("tsql_patindex", (object p, object v) =>
		{
			if (p == null || v == null) return (long?)null;
			var pat = Text(p);
			// The outer % signs are stripped and the rest is matched anywhere, so PATINDEX('abc',
			// 'xabc') gives 2 here. SQL Server gives 0, because a pattern without % must match the
			// whole value.
			var rx = LikeRegex(pat.Trim('%'), null, false);
			var m = Regex.Match(Text(v), rx.Substring(1, rx.Length - 2), RegexOptions.IgnoreCase | RegexOptions.Singleline);
			return m.Success ? m.Index + 1 : 0;
		}, true);
		c.CreateFunction("tsql_replace", (object v, object f, object r) => v == null || f == null || r == null ? null : Text(f).Length == 0 ? Text(v) : Regex.Replace(Text(v), Regex.Escape(Text(f)), Text(r).Replace("$", "$$"), RegexOptions.IgnoreCase), true);
		// A negative count gives '' here. SQL Server's REPLICATE returns NULL.
		c.CreateFunction("tsql_replicate", (object v, long n) => v == null ? null : string.Concat(Enumerable.Repeat(Text(v), (int)Math.Max(n, 0))), true);
		c.CreateFunction("tsql_reverse", (object v) => v == null ? null : new string(Text(v).Reverse().ToArray()), true);
		c.CreateFunction("tsql_stuff", (object v, long st, long len, object r) =>
		{
			if (v == null) return null;
			var x = Text(v); if (st < 1 || st > x.Length) return null;
			int a = (int)st - 1; int l = (int)Math.Min(len, x.Length - a);
			return x.Substring(0, a) + Text(r) + x.Substring(a + l);
		}, true);
		c.CreateFunction("tsql_concat", (object[] args) => string.Concat(args.Select(a => a == null ? "" : Text(a))), true);
		c.CreateFunction("tsql_str", (object[] a) =>
		{
			if (a[0] == null) return null;
			int len = a.Length > 1 ? (int)Conv.ToLong(a[1]) : 10, dec = a.Length > 2 ? (int)Conv.ToLong(a[2]) : 0;
			var r = Math.Round(Conv.ToDouble(a[0]).Value, dec).ToString("F" + dec, CultureInfo.InvariantCulture);
			return r.Length > len ? new string('*', len) : r.PadLeft(len);
		}, true);
		c.CreateFunction("tsql_checksum", (object[] args) => Checksum(args), true);
		c.CreateAggregate("tsql_checksum_agg", 0L, (long acc, object v) => v == null ? acc : acc ^ Conv.ToLong(v).Value, acc => (long)(int)acc, true);
		c.CreateFunction("tsql_dateadd", (string part, object n, object d) =>
		{
			if (n == null || d == null) return null;
			bool dto = d is string ds && ds.Length > 26 && (ds.Contains('+') || ds.LastIndexOf('-') > 10);
			if (dto) { var o = Conv.ParseDto(d).Value; return Conv.FormatDto(AddPart(part, Conv.ToLong(n).Value, o)); }
			var dt = Conv.ParseDate(d).Value;
			return Conv.FormatDate(AddPart(part, Conv.ToLong(n).Value, new DateTimeOffset(dt, TimeSpan.Zero)).DateTime);
		}, true);
		c.CreateFunction("tsql_datediff", (string part, object a, object b) =>
		{
			if (a == null || b == null) return (long?)null;
			var x = Conv.ParseDate(a).Value; var y = Conv.ParseDate(b).Value;
			// Hour, minute and second results truncate the elapsed time, so 10:59 to 11:01 gives 0
			// hours here. SQL Server counts boundaries crossed and gives 1. Unlisted parts such as
			// millisecond fall through to days.
			return part.ToLowerInvariant() switch
			{
				"year" or "yy" or "yyyy" => y.Year - x.Year,
				"quarter" or "qq" or "q" => (y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3,
				"month" or "mm" or "m" => (y.Year - x.Year) * 12 + y.Month - x.Month,
				"week" or "wk" or "ww" => (long)((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7),
				"hour" or "hh" => (long)((y - x).TotalHours),
				"minute" or "mi" or "n" => (long)((y - x).TotalMinutes),
				"second" or "ss" or "s" => (long)((y - x).TotalSeconds),
				_ => (long)(y.Date - x.Date).TotalDays
			};
		}, true);
		c.CreateFunction("tsql_datepart", (string part, object d) =>
		{
			if (d == null) return (long?)null;
			var x = Conv.ParseDate(d).Value;
			// Unlisted parts such as millisecond give the day of the month here, where SQL Server
			// returns the requested part.
			return part.ToLowerInvariant() switch
			{
				"year" or "yy" or "yyyy" => x.Year, "month" or "mm" or "m" => x.Month, "quarter" or "qq" or "q" => (x.Month - 1) / 3 + 1,
				"dayofyear" or "dy" or "y" => x.DayOfYear, "weekday" or "dw" => (int)x.DayOfWeek + 1, "hour" or "hh" => x.Hour,
				"minute" or "mi" or "n" => x.Minute, "second" or "ss" or "s" => x.Second,
				"week" or "wk" or "ww" => CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(x, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
				_ => x.Day
			};
		}, true);
		c.CreateFunction("tsql_datename", (string part, object d) =>
		{
			if (d == null) return null;
			var x = Conv.ParseDate(d).Value;
			// Parts other than month, weekday and year, such as quarter or hour, give the day of
			// the month here. SQL Server names the requested part.
			return part.ToLowerInvariant() switch { "month" or "mm" or "m" => x.ToString("MMMM", CultureInfo.InvariantCulture), "weekday" or "dw" => x.DayOfWeek.ToString(), "year" or "yy" or "yyyy" => x.Year.ToString(), _ => x.Day.ToString() };
		}, true);
		c.CreateFunction("tsql_eomonth", (object d) => { if (d == null) return null; var x = Conv.ParseDate(d).Value; return Conv.FormatDate(new DateTime(x.Year, x.Month, 1).AddMonths(1).AddDays(-1)); }, true);
		c.CreateFunction("tsql_datefromparts", (long y, long m, long d) => Conv.FormatDate(new DateTime((int)y, (int)m, (int)d)), true);
		c.CreateFunction("tsql_isdate", (object d) => { try { return d != null && Conv.ParseDate(d) != null ? 1L : 0L; } catch { return 0L; } }, true);
		c.CreateFunction("tsql_isnumeric", (object d) => d is long or double ? 1L : d is string x && double.TryParse(x.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out _) ? 1L : 0L, true);
		c.CreateFunction("tsql_floor", (object d) => d == null ? null : d is long ? d : (object)Math.Floor(Conv.ToDouble(d).Value), true);
		c.CreateFunction("tsql_ceiling", (object d) => d == null ? null : d is long ? d : (object)Math.Ceiling(Conv.ToDouble(d).Value), true);
		c.CreateFunction("tsql_power", (object a, object b) => a == null || b == null ? (double?)null : Math.Pow(Conv.ToDouble(a).Value, Conv.ToDouble(b).Value), true);
		c.CreateFunction("tsql_sqrt", (object a) => a == null ? (double?)null : Math.Sqrt(Conv.ToDouble(a).Value), true);
		c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
		c.CreateFunction("tsql_format", (object v, string f) => v == null ? null : v is string sv && sv.Length >= 10 && sv[4] == '-' ? Conv.ParseDate(sv).Value.ToString(f, CultureInfo.InvariantCulture) : Conv.ToDouble(v).Value.ToString(f, CultureInfo.InvariantCulture), true);
		c.CreateFunction("tsql_db_name", () => s.Database, false);
		c.CreateFunction("tsql_user", () => s.User, false);
		c.CreateFunction("tsql_identity", () => s.LastIdentity, false);
		c.CreateFunction("tsql_ident_current", (string t) => s.IdentCurrent(t), false);
		c.CreateFunction("tsql_object_id", (string n) => s.ObjectId(n, null), false);
		c.CreateFunction("tsql_object_id", (string n, string type) => s.ObjectId(n, type), false);
		c.CreateFunction("tsql_object_name", (object id) => s.ObjectName(Conv.ToLong(id)), false);
		c.CreateFunction("tsql_objectproperty", (object id, string prop) => s.ObjectProperty(Conv.ToLong(id), prop), false);
		c.CreateFunction("tsql_col_length", (string t, string col) => s.ColLength(t, col), false);
		c.CreateFunction("tsql_hash", (string db, string name) => (long)Hash(db, name), true);
	}

	public static int Hash(string db, string name)
	{
		uint h = 2166136261;
		foreach (var ch in (db + "." + name).ToUpperInvariant()) { h ^= ch; h *= 16777619; }
		return (int)(h & 0x3FFFFFFF) + 1;
	}

	static string Text(object v) => v switch { string s => s, double d => Conv.NumText(d), byte[] b => Encoding.Latin1.GetString(b), _ => Convert.ToString(v, CultureInfo.InvariantCulture) };

	static object Add(object a, object b, string kind)
	{
		if (a == null || b == null) return null;
		if (kind == "d")
		{
			if (a is string && b is string) { var x = Conv.ParseDate(a).Value; var y = Conv.ParseDate(b).Value; return Conv.FormatDate(x + (y - new DateTime(1900, 1, 1))); }
			var (d, n) = a is string ? (a, b) : (b, a);
			return Conv.FormatDate(Conv.ParseDate(d).Value.AddDays(Conv.ToDouble(n).Value));
		}
		if (kind == "s" || (a is string && b is string)) return Text(a) + Text(b);
		if (a is string sa && !(b is string)) return b is long && long.TryParse(sa.Trim(), out var la) ? la + (long)b : Conv.ToDouble(sa) + Conv.ToDouble(b);
		if (b is string sb2 && !(a is string)) return a is long && long.TryParse(sb2.Trim(), out var lb) ? (long)a + lb : Conv.ToDouble(a) + Conv.ToDouble(sb2);
		if (a is long x1 && b is long y1) return x1 + y1;
		return Conv.ToDouble(a) + Conv.ToDouble(b);
	}

	static DateTimeOffset AddPart(string part, long n, DateTimeOffset d) => part.ToLowerInvariant() switch
	{
		"year" or "yy" or "yyyy" => d.AddYears((int)n),
		"quarter" or "qq" or "q" => d.AddMonths((int)n * 3),
		"month" or "mm" or "m" => d.AddMonths((int)n),
		"week" or "wk" or "ww" => d.AddDays(7 * n),
		"hour" or "hh" => d.AddHours(n),
		"minute" or "mi" or "n" => d.AddMinutes(n),
		"second" or "ss" or "s" => d.AddSeconds(n),
		"millisecond" or "ms" => d.AddMilliseconds(n),
		_ => d.AddDays(n)
	};

	static long Checksum(object[] args)
	{
		uint h = 0;
		foreach (var a in args)
		{
			uint v;
			if (a == null) v = 0x9E3779B9;
			else if (a is string s1) { v = 2166136261; foreach (var ch in s1.TrimEnd(' ').ToUpperInvariant()) { v ^= ch; v *= 16777619; } }
			else if (a is long l) v = (uint)(l ^ (l >> 32));
			else if (a is double d) { var bits = BitConverter.DoubleToInt64Bits(d); v = (uint)(bits ^ (bits >> 32)); }
			else v = (uint)a.GetHashCode();
			h = ((h << 4) | (h >> 28)) ^ v;
		}
		return (int)h;
	}

	static readonly Dictionary<string, Regex> likeCache = new();

	static object Like(object v, object p, string esc)
	{
		if (v == null || p == null) return null;
		string pat = Text(p).TrimEnd(' '), val = Text(v).TrimEnd(' ');
		Regex rx;
		lock (likeCache)
		{
			if (!likeCache.TryGetValue(pat + "\0" + esc, out rx))
			{
				rx = new Regex(LikeRegex(pat, esc, true), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
				if (likeCache.Count > 5000) likeCache.Clear();
				likeCache[pat + "\0" + esc] = rx;
			}
		}
		return rx.IsMatch(val) ? 1L : 0L;
	}

	static string LikeRegex(string pat, string esc, bool anchor)
	{
		var sb = new StringBuilder(anchor ? "^" : "(");
		for (int i = 0; i < pat.Length; i++)
		{
			char ch = pat[i];
			if (esc != null && esc.Length > 0 && ch == esc[0] && i + 1 < pat.Length) { sb.Append(Regex.Escape(pat[++i].ToString())); continue; }
			switch (ch)
			{
				case '%': sb.Append(".*"); break;
				case '_': sb.Append('.'); break;
				case '[':
					{
						int end = pat.IndexOf(']', i + 1);
						if (end < 0) { sb.Append("\\["); break; }
						var cls = pat.Substring(i + 1, end - i - 1);
						sb.Append('[').Append(cls.StartsWith("^") ? "^" + cls.Substring(1).Replace("\\", "\\\\") : cls.Replace("\\", "\\\\")).Append(']');
						i = end; break;
					}
				default: sb.Append(Regex.Escape(ch.ToString())); break;
			}
		}
		return sb.Append(anchor ? "$" : ")").ToString();
	}
}
