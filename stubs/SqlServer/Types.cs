// SQL Server types and the conversions between T-SQL values and their SQLite storage.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

public enum TK { Int, SmallInt, TinyInt, BigInt, Bit, Decimal, Money, Float, Real, DateTime, Date, DateTimeOffset, VarChar, NVarChar, Char, NChar, Binary, Guid }

public class SqlType
{
	public TK Kind;
	public int Length = -1, Precision = 19, Scale = 5;
	public SqlType(TK k) { Kind = k; }

	public bool IsString => Kind is TK.VarChar or TK.NVarChar or TK.Char or TK.NChar;
	public bool IsDate => Kind is TK.DateTime or TK.Date or TK.DateTimeOffset;
	public bool IsInteger => Kind is TK.Int or TK.SmallInt or TK.TinyInt or TK.BigInt or TK.Bit;
	public bool IsNumeric => IsInteger || Kind is TK.Decimal or TK.Money or TK.Float or TK.Real;

	public static readonly SqlType Int = new(TK.Int), NVarChar = new(TK.NVarChar), VarChar = new(TK.VarChar), DateTime = new(TK.DateTime),
		Bit = new(TK.Bit), Float = new(TK.Float), BigInt = new(TK.BigInt), Dto = new(TK.DateTimeOffset);
	public static SqlType Dec(int p, int s) => new(TK.Decimal) { Precision = p, Scale = s };

	public static SqlType Parse(string name)
	{
		if (string.IsNullOrWhiteSpace(name)) return null;
		name = name.Trim().ToLowerInvariant().Replace("[", "").Replace("]", "");
		string args = null;
		int p = name.IndexOf('(');
		if (p >= 0) { args = name.Substring(p + 1).TrimEnd(')', ' '); name = name.Substring(0, p).Trim(); }
		int len = -1;
		if (args != null && args != "max" && int.TryParse(args.Split(',')[0], out var l)) len = l;
		switch (name)
		{
			case "int": case "integer": return new SqlType(TK.Int);
			case "smallint": return new SqlType(TK.SmallInt);
			case "tinyint": return new SqlType(TK.TinyInt);
			case "bigint": return new SqlType(TK.BigInt);
			case "bit": return new SqlType(TK.Bit);
			case "decimal": case "numeric":
				{
					var t = new SqlType(TK.Decimal) { Precision = 18, Scale = 0 };
					if (args != null) { var a = args.Split(','); t.Precision = int.Parse(a[0]); t.Scale = a.Length > 1 ? int.Parse(a[1]) : 0; }
					return t;
				}
			case "money": case "smallmoney": return new SqlType(TK.Money);
			case "float": case "double": return new SqlType(TK.Float);
			case "real": return new SqlType(TK.Real);
			// datetime2 and smalldatetime are treated as datetime here and keep milliseconds. SQL
			// Server stores datetime2 to 100 nanoseconds and rounds smalldatetime to the minute.
			case "datetime": case "smalldatetime": case "datetime2": return new SqlType(TK.DateTime);
			case "date": return new SqlType(TK.Date);
			// time becomes a plain varchar in this stub. In SQL Server it is its own type that
			// holds only a time of day.
			case "time": return new SqlType(TK.VarChar);
			case "datetimeoffset": return new SqlType(TK.DateTimeOffset);
			case "char": return new SqlType(TK.Char) { Length = len < 0 ? 1 : len };
			case "nchar": return new SqlType(TK.NChar) { Length = len < 0 ? 1 : len };
			case "varchar": case "text": return new SqlType(TK.VarChar) { Length = args == null && name == "varchar" ? 1 : len };
			case "nvarchar": case "ntext": case "sysname": case "xml": return new SqlType(TK.NVarChar) { Length = args == null && name == "nvarchar" ? 1 : len };
			case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return new SqlType(TK.Binary);
			case "uniqueidentifier": return new SqlType(TK.Guid);
			default: return null;
		}
	}

	public override string ToString() => Kind switch
	{
		TK.Decimal => $"numeric({Precision},{Scale})",
		TK.VarChar => Length < 0 ? "varchar(max)" : $"varchar({Length})",
		TK.NVarChar => Length < 0 ? "nvarchar(max)" : $"nvarchar({Length})",
		TK.Char => $"char({Length})",
		TK.NChar => $"nchar({Length})",
		TK.Binary => "varbinary(max)",
		TK.Guid => "uniqueidentifier",
		_ => Kind.ToString().ToLowerInvariant()
	};

	// SQLite column declaration: the T-SQL type name with the collation that gives SQL Server's comparisons.
	public string Decl() => (Length < 0 && Kind is TK.VarChar or TK.NVarChar ? Kind.ToString().ToLowerInvariant() + "(2147483647)" : ToString()) + (IsString ? " COLLATE TSQL" : IsDate ? " COLLATE TSQLDATE" : "");
}

public static class Conv
{
	static readonly DateTime Base = new DateTime(1900, 1, 1);
	public static string FormatDate(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
	public static string FormatDto(DateTimeOffset d) => d.ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", CultureInfo.InvariantCulture);

	static readonly string[] DateFormats = {
		"yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff",
		"yyyy-MM-ddTHH:mm:ss.fffffff", "yyyy-MM-dd HH:mm:ss.fffffff", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "M/d/yyyy", "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm tt",
		"M-d-yyyy", "yyyy/M/d", "yyyy/M/d H:m:s", "M/d/yy", "MMM d yyyy h:mmtt", "MMM d yyyy", "MMM  d yyyy h:mmtt", "d MMM yyyy", "MMMM d, yyyy" };

	public static DateTimeOffset? ParseDto(object v)
	{
		if (v is string s)
		{
			s = s.Trim();
			if (DateTimeOffset.TryParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss.fffffff zzz", "yyyy-MM-dd HH:mm:ss zzz", "yyyy-MM-dd HH:mm:ss.fff zzz" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var r)) return r;
		}
		var d = ParseDate(v);
		if (d == null) return null;
		return new DateTimeOffset(d.Value, TimeSpan.Zero);
	}

	public static DateTime? ParseDate(object v)
	{
		switch (v)
		{
			case null: return null;
			case long l: return Base.AddDays(l);
			case double dd: return Base.AddDays(dd);
			case DateTime dt: return dt;
			case string s:
				s = s.Trim();
				if (s.Length == 0) return Base;
				if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var r)) return r;
				if (DateTimeOffset.TryParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss.fffffff zzz", "yyyy-MM-dd HH:mm:ss zzz" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var o)) return o.DateTime;
				if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out r)) return r;
				throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
		}
		return null;
	}

	public static string DateStorage(object v)
	{
		if (v is string s && s.Length == 23 && s[4] == '-' && s[10] == ' ') return s;
		var d = ParseDate(v);
		return d == null ? null : FormatDate(d.Value);
	}

	public static double? ToDouble(object v)
	{
		switch (v)
		{
			case null: return null;
			case long l: return l;
			case double d: return d;
			case string s:
				s = s.Trim();
				if (s.Length == 0) return 0;
				if (double.TryParse(s.TrimStart('$'), NumberStyles.Float, CultureInfo.InvariantCulture, out var r)) return r;
				// A date-like string gives its day count from 1900-01-01 here. SQL Server does not
				// convert a date string straight to a number and raises a conversion error
				// instead.
				if (s.Length >= 10 && s[4] == '-') return (ParseDate(s).Value - Base).TotalDays;
				throw new SqlError(8114, $"Error converting data type varchar to numeric.");
			case byte[] b: return b.Length;
		}
		return Convert.ToDouble(v, CultureInfo.InvariantCulture);
	}

	public static long? ToLong(object v, bool round = false)
	{
		switch (v)
		{
			case null: return null;
			case long l: return l;
			case double d: return (long)(round ? Math.Round(d) : Math.Truncate(d));
			case string s:
				s = s.Trim();
				if (s.Length == 0) return 0;
				if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var r)) return r;
				// A date-like string gives a rounded day count here, where SQL Server raises error
				// 245 instead.
				if (s.Length >= 8 && (s[4] == '-' || s.Contains('/'))) { var dt = ParseDate(s).Value; return (long)Math.Round((dt - Base).TotalDays); }
				throw new SqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type int.");
		}
		return Convert.ToInt64(v, CultureInfo.InvariantCulture);
	}

	public static long? ToBit(object v)
	{
		if (v == null) return null;
		if (v is string s)
		{
			s = s.Trim();
			if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
			if (s.Equals("false", StringComparison.OrdinalIgnoreCase) || s.Length == 0) return 0;
			if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d != 0 ? 1 : 0;
			throw new SqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type bit.");
		}
		return ToDouble(v) != 0 ? 1 : 0;
	}

	public static string NumText(object v) => v switch
	{
		double d => d == Math.Floor(d) && Math.Abs(d) < 1e15 ? ((decimal)d).ToString(CultureInfo.InvariantCulture) : ((decimal)d).ToString(CultureInfo.InvariantCulture),
		long l => l.ToString(CultureInfo.InvariantCulture),
		_ => Convert.ToString(v, CultureInfo.InvariantCulture)
	};

	// Value (SQLite storage) converted to a T-SQL type, still in SQLite storage form.
	public static object To(object v, SqlType t, int style = 0, SqlType from = null)
	{
		if (v == null || t == null) return v;
		switch (t.Kind)
		{
			case TK.Int: case TK.SmallInt: case TK.TinyInt: case TK.BigInt:
				if (from != null && from.IsDate) return (long)Math.Floor((ParseDate(v).Value - Base).TotalDays + 0.5);
				return ToLong(v);
			case TK.Bit: return ToBit(v);
			// The value is rounded to Scale but held as a double and never checked against
			// Precision. SQL Server keeps decimals exact and raises an arithmetic overflow error
			// when a value needs more digits than the precision allows.
			case TK.Decimal: return Math.Round(ToDouble(v).Value, t.Scale, MidpointRounding.AwayFromZero);
			case TK.Money: return Math.Round(ToDouble(v).Value, 4, MidpointRounding.AwayFromZero);
			// real is converted exactly like float, at double precision. SQL Server stores real in
			// four bytes, with about seven significant digits.
			case TK.Float: case TK.Real: return ToDouble(v);
			case TK.DateTime: return DateStorage(v);
			case TK.Date: { var d = ParseDate(v); return d == null ? null : FormatDate(d.Value.Date); }
			case TK.DateTimeOffset: { var d = ParseDto(v); return d == null ? null : FormatDto(d.Value); }
			// Every string becomes UTF-16 bytes here. SQL Server gives UTF-16 only for nvarchar
			// and converts a varchar to the bytes of its code page.
			case TK.Binary: return v is byte[] ? v : Encoding.Unicode.GetBytes(v.ToString());
			// Any text passes as a uniqueidentifier here. SQL Server raises a conversion error for
			// a string that is not a valid GUID.
			case TK.Guid: return v.ToString();
			default:
				{
					string s;
					if (v is byte[] b) s = Encoding.Latin1.GetString(b);
					else if (from != null && from.IsDate) s = DateText(v, style, from);
					else if (v is string str) s = str;
					else if (from != null && from.Kind == TK.Decimal && v is double dd) s = Math.Round((decimal)dd, from.Scale).ToString("F" + from.Scale, CultureInfo.InvariantCulture);
					else if (from != null && from.Kind == TK.Money && v is double dm) s = Math.Round((decimal)dm, 2).ToString("F2", CultureInfo.InvariantCulture);
					else if (v is double fd) s = FloatText(fd);
					else s = NumText(v);
					if (t.Length > 0 && s.Length > t.Length) s = s.Substring(0, t.Length);
					return s;
				}
		}
	}

	/// <summary>
	/// Writes every digit of the value, or a whole number with no decimal point. SQL Server's
	/// default float-to-text conversion keeps at most six significant digits and switches to
	/// scientific notation when needed.
	/// </summary>
	static string FloatText(double d)
	{
		if (d == Math.Floor(d) && Math.Abs(d) < 1e15) return ((long)d).ToString(CultureInfo.InvariantCulture);
		return ((decimal)d).ToString(CultureInfo.InvariantCulture);
	}

	static string DateText(object v, int style, SqlType from)
	{
		var d = ParseDate(v).Value;
		var ic = CultureInfo.InvariantCulture;
		switch (style)
		{
			case 1: return d.ToString("MM/dd/yy", ic);
			case 101: return d.ToString("MM/dd/yyyy", ic);
			case 102: return d.ToString("yyyy.MM.dd", ic);
			case 103: return d.ToString("dd/MM/yyyy", ic);
			case 110: return d.ToString("MM-dd-yyyy", ic);
			case 111: return d.ToString("yyyy/MM/dd", ic);
			case 112: return d.ToString("yyyyMMdd", ic);
			case 108: return d.ToString("HH:mm:ss", ic);
			case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", ic);
			case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", ic);
			// Always prints milliseconds. SQL Server's style 126 leaves them out when they are
			// zero.
			case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", ic);
			// Styles not listed above, such as 104, fall through to the default text here. SQL
			// Server formats each of them in its own pattern.
			default:
				if (from.Kind == TK.Date) return d.ToString("yyyy-MM-dd", ic);
				var s = d.ToString("MMM dd yyyy h:mmtt", ic);
				if (s[4] == '0') s = s.Substring(0, 4) + " " + s.Substring(5);
				return s;
		}
	}

	// SQLite storage value → CLR value of the T-SQL type for the wire.
	public static object ToClr(object v, SqlType t)
	{
		if (v == null || v is DBNull) return null;
		switch (t.Kind)
		{
			case TK.Int: return (int)ToLong(v).Value;
			case TK.SmallInt: return (short)ToLong(v).Value;
			case TK.TinyInt: return (byte)ToLong(v).Value;
			case TK.BigInt: return ToLong(v).Value;
			case TK.Bit: return ToBit(v).Value == 1;
			case TK.Decimal: case TK.Money: return (decimal)ToDouble(v).Value;
			case TK.Float: case TK.Real: return ToDouble(v).Value;
			case TK.DateTime: case TK.Date: return ParseDate(v).Value;
			case TK.DateTimeOffset: return ParseDto(v).Value;
			case TK.Binary: return v is byte[] b ? b : Encoding.Unicode.GetBytes(v.ToString());
			case TK.Guid: return Guid.TryParse(v.ToString(), out var g) ? g : Guid.Empty;
			default: return To(v, SqlType.NVarChar);
		}
	}

	public static SqlType TypeOfValue(object v) => v switch
	{
		long l => l > int.MaxValue || l < int.MinValue ? SqlType.BigInt : SqlType.Int,
		double => SqlType.Float,
		byte[] => new SqlType(TK.Binary),
		string => SqlType.NVarChar,
		_ => null
	};

	public static int CompareText(string a, string b)
	{
		a = a.TrimEnd(' '); b = b.TrimEnd(' ');
		return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
	}

	public static int CompareDates(string a, string b)
	{
		if (a.Length == b.Length && a.Length == 23 && a[4] == '-' && b[4] == '-') return string.CompareOrdinal(a, b);
		DateTimeOffset? x = null, y = null;
		try { x = ParseDto(a); y = ParseDto(b); } catch { }
		if (x == null || y == null) return CompareText(a, b);
		return x.Value.CompareTo(y.Value);
	}
}
