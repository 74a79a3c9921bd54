// TDS 7.4 server side: one TdsConnection per client socket (prelogin, login7, SQL batch, RPC, transaction manager, attention).
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

public class SqlError : Exception
{
	public int Number; public byte Class; public byte State;
	public SqlError(int number, string message, byte cls = 16, byte state = 1) : base(message) { Number = number; Class = cls; State = state; }
}

public class TdsColumn
{
	public string Name;
	public SqlType Type;
	public TdsColumn(string name, SqlType type) { Name = name; Type = type; }
}

public class TdsConnection
{
	const byte PktBatch = 1, PktRpc = 3, PktReply = 4, PktAttention = 6, PktTm = 14, PktLogin = 16, PktPrelogin = 18;
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
	readonly Socket socket;
	readonly NetworkStream stream;
	readonly Server server;
	int packetSize = 4096;
	readonly MemoryStream outBuf = new MemoryStream();
	Session session;
	public bool ResetPending;

	public TdsConnection(Socket s, Server srv) { socket = s; stream = new NetworkStream(s, true); server = srv; }

	public void Run()
	{
		// A reader thread takes the client's messages as they come, so an attention can stop a running request.
		var queue = new System.Collections.Concurrent.BlockingCollection<(byte type, byte status, byte[] data)>();
		var reader = new Thread(() =>
		{
			try
			{
				while (true)
				{
					var m = ReadMessage();
					if (m.Item3 == null) break;
					if (m.Item1 == PktAttention) session?.Cancel();
					queue.Add(m);
				}
			}
			catch { }
			session?.Cancel(); // the client went away: stop what it asked for
			queue.CompleteAdding();
		}) { IsBackground = true };
		reader.Start();
		try
		{
			foreach (var (type, status, data) in queue.GetConsumingEnumerable())
			{
				if ((status & 0x08) != 0 || (status & 0x10) != 0) session?.Reset();
				if (type != PktAttention) session?.ClearCancel();
				try
				{
					// Bulk load and SSPI packets match no case and get no reply here, while SQL
					// Server handles both.
					switch (type)
					{
						case PktPrelogin: HandlePrelogin(); break;
						case PktLogin: if (!HandleLogin(data)) return; break;
						case PktBatch: HandleBatch(data); break;
						case PktRpc: HandleRpc(data); break;
						case PktTm: HandleTm(data); break;
						case PktAttention: outBuf.SetLength(0); session?.ClearCancel(); WriteDone(0xFD, 0x0020, 0, 0); Flush(); break;
					}
				}
				catch (OperationCanceledException) { outBuf.SetLength(0); }
			}
		}
		catch (IOException) { }
		catch (SocketException) { }
		catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
		finally { session?.Dispose(); try { stream.Dispose(); } catch { } }
	}

	(byte, byte, byte[]) ReadMessage()
	{
		var ms = new MemoryStream();
		byte type = 0, status = 0, first = 0;
		var hdr = new byte[8];
		while (true)
		{
			if (!ReadExact(hdr, 8)) return (0, 0, null);
			type = hdr[0];
			if (ms.Length == 0) first = hdr[1];
			status = hdr[1];
			int len = (hdr[2] << 8) | hdr[3];
			var body = new byte[len - 8];
			if (!ReadExact(body, body.Length)) return (0, 0, null);
			ms.Write(body);
			if ((status & 1) != 0) break;
		}
		return (type, first, ms.ToArray());
	}

	bool ReadExact(byte[] buf, int n)
	{
		int off = 0;
		while (off < n)
		{
			int r = stream.Read(buf, off, n - off);
			if (r <= 0) return false;
			off += r;
		}
		return true;
	}

	void Flush()
	{
		var data = outBuf.ToArray();
		outBuf.SetLength(0);
		int max = packetSize - 8, off = 0;
		byte pid = 1;
		do
		{
			int n = Math.Min(max, data.Length - off);
			var pkt = new byte[n + 8];
			pkt[0] = PktReply;
			pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
			pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
			// The SPID field in bytes 4 and 5 stays zero here, while SQL Server puts the session's
			// process id there.
			pkt[6] = pid++;
			Buffer.BlockCopy(data, off, pkt, 8, n);
			stream.Write(pkt, 0, pkt.Length);
			off += n;
		} while (off < data.Length);
		stream.Flush();
	}

	// ---------- writing helpers
	void B(byte b) => outBuf.WriteByte(b);
	void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
	void I32(int v) { U16(v & 0xFFFF); U16((v >> 16) & 0xFFFF); }
	void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
	void Bytes(byte[] b) => outBuf.Write(b, 0, b.Length);
	static byte[] Ucs(string s) => Encoding.Unicode.GetBytes(s ?? "");
	void BVarChar(string s) { s ??= ""; B((byte)s.Length); Bytes(Ucs(s)); }
	void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Ucs(s)); }

	void HandlePrelogin()
	{
		// VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
		var opts = new (byte tok, byte[] val)[] {
			(0, new byte[] { 16, 0, 0x0F, 0xA0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[4]), (4, new byte[] { 0 }) };
		// The client's prelogin payload is never read, so every client gets this same fixed answer
		// whatever it offered.
		int off = opts.Length * 5 + 1;
		foreach (var o in opts) { B(o.tok); B((byte)(off >> 8)); B((byte)off); B((byte)(o.val.Length >> 8)); B((byte)o.val.Length); off += o.val.Length; }
		B(0xFF);
		foreach (var o in opts) Bytes(o.val);
		Flush();
	}

	static string LoginString(byte[] d, int pos)
	{
		int off = BitConverter.ToUInt16(d, pos), len = BitConverter.ToUInt16(d, pos + 2);
		return len == 0 ? "" : Encoding.Unicode.GetString(d, off, len * 2);
	}

	bool HandleLogin(byte[] d)
	{
		int reqPacket = BitConverter.ToInt32(d, 8);
		string user = LoginString(d, 40);
		int poff = BitConverter.ToUInt16(d, 44), plen = BitConverter.ToUInt16(d, 46);
		var pw = new byte[plen * 2];
		for (int i = 0; i < pw.Length; i++) { byte b = (byte)(d[poff + i] ^ 0xA5); pw[i] = (byte)((b << 4) | (b >> 4)); }
		string password = Encoding.Unicode.GetString(pw);
		string database = LoginString(d, 68);
		if (!server.CheckLogin(user, password))
		{
			WriteError(new SqlError(18456, $"Login failed for user '{user}'.", 14, 1));
			WriteDone(0xFD, 0x0002, 0, 0);
			Flush();
			return false;
		}
		if (string.IsNullOrEmpty(database)) database = server.DefaultDatabase;
		if (!server.DatabaseExists(database))
		{
			WriteError(new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11, 1));
			WriteError(new SqlError(18456, $"Login failed for user '{user}'.", 14, 1));
			WriteDone(0xFD, 0x0002, 0, 0);
			Flush();
			return false;
		}
		if (reqPacket >= 512 && reqPacket <= 32767) packetSize = reqPacket;
		session = new Session(server, server.CanonicalDatabase(database), user);
		WriteEnvChange(1, session.Database, "master");
		// The language is always reported as us_english here, whatever language the login asked
		// for.
		WriteEnvChange(2, "us_english", "");
		// collation
		B(0xE3); U16(1 + 1 + 5 + 1); B(7); B(5); Bytes(Collation); B(0);
		WriteEnvChange(4, packetSize.ToString(), "4096");
		// LOGINACK
		string prog = "Microsoft SQL Server";
		// The acknowledgement always claims TDS 7.4 here, without looking at the version the
		// client requested in its login packet, unlike SQL Server, which answers with a version
		// both sides support.
		B(0xAD); U16(1 + 4 + 1 + prog.Length * 2 + 4); B(1); B(0x74); B(0); B(0); B(4); BVarChar(prog); B(16); B(0); B(0x0F); B(0xA0);
		WriteDone(0xFD, 0, 0, 0);
		Flush();
		return true;
	}

	public void WriteEnvChange(byte type, string newv, string oldv)
	{
		B(0xE3); U16(1 + 1 + newv.Length * 2 + 1 + oldv.Length * 2); B(type); BVarChar(newv); BVarChar(oldv);
	}

	public void WriteError(SqlError e, bool info = false)
	{
		string msg = e.Message;
		// Every error carries this fixed server name, an empty procedure name and line number 1,
		// while SQL Server reports its own name and the line where the error arose.
		var srv = "STANDIN";
		B(info ? (byte)0xAB : (byte)0xAA);
		U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + srv.Length * 2 + 1 + 4);
		I32(e.Number); B(e.State); B(e.Class); UsVarChar(msg); BVarChar(srv); BVarChar(""); I32(1);
	}

	public void WriteDone(byte token, int status, int curcmd, long rows)
	{
		B(token); U16(status); U16(curcmd); I64(rows);
	}

	static int SkipAllHeaders(byte[] d)
	{
		if (d.Length >= 4)
		{
			int total = BitConverter.ToInt32(d, 0);
			if (total >= 4 && total <= d.Length) return total;
		}
		return 0;
	}

	void HandleBatch(byte[] d)
	{
		int off = SkipAllHeaders(d);
		string sql = Encoding.Unicode.GetString(d, off, d.Length - off);
		var sink = new Sink(this, 0xFD);
		session.ExecuteBatch(sql, null, sink);
		sink.Finish();
		Flush();
	}

	void HandleRpc(byte[] d)
	{
		var r = new TdsReader(d, SkipAllHeaders(d));
		var sink = new Sink(this, 0xFF);
		while (r.Pos < d.Length)
		{
			int nameLen = r.U16();
			string proc;
			// Only the ids for sp_executesql and sp_prepexec get names here; the other well-known
			// procedure ids SQL Server accepts, such as the cursor and prepare procedures, pass on
			// as "proc#" plus the id.
			if (nameLen == 0xFFFF) { int id = r.U16(); proc = id == 10 ? "sp_executesql" : id == 12 ? "sp_prepexec" : "proc#" + id; }
			else proc = r.Ucs(nameLen);
			r.U16(); // option flags
			var pars = new List<RpcParam>();
			while (r.Pos < d.Length && d[r.Pos] != 0x80 && d[r.Pos] != 0xFF)
			{
				var p = new RpcParam();
				p.Name = r.Ucs(r.U8());
				p.Output = (r.U8() & 1) != 0;
				(p.Type, p.Value) = r.TypedValue();
				pars.Add(p);
			}
			session.ExecuteRpc(proc, pars, sink);
			if (r.Pos < d.Length) r.U8();
		}
		sink.Finish(0xFE);
		Flush();
	}

	void HandleTm(byte[] d)
	{
		int off = SkipAllHeaders(d);
		int req = BitConverter.ToUInt16(d, off);
		var sink = new Sink(this, 0xFD);
		try
		{
			// Only begin, commit and rollback are handled; a save-transaction or
			// distributed-transaction request matches no case and gets a plain DONE with no error,
			// unlike SQL Server.
			switch (req)
			{
				case 5: sink.TranEnv(8, session.BeginTran()); break;
				case 7: case 8:
					{
						long id = req == 7 ? session.CommitTran() : session.RollbackTran();
						sink.TranEnv(req == 7 ? (byte)9 : (byte)10, id);
						if (d.Length > off + 3 && (d[off + 2 + 1 + d[off + 2] * 2] & 1) != 0) sink.TranEnv(8, session.BeginTran());
						break;
					}
			}
		}
		catch (SqlError e) { sink.Error(e); }
		sink.Finish();
		Flush();
	}

	public void WriteTranEnv(byte type, long id)
	{
		B(0xE3);
		if (type == 8) { U16(1 + 1 + 8 + 1); B(8); B(8); I64(id); B(0); }
		else { U16(1 + 1 + 1 + 8); B(type); B(0); B(8); I64(id); }
	}

	// ---------- result writing
	public void WriteColMetadata(IList<TdsColumn> cols)
	{
		B(0x81); U16(cols.Count);
		foreach (var c in cols)
		{
			// Every column is reported as nullable with unknown updatability, whatever the
			// column's definition, while SQL Server reports the real nullability.
			I32(0); U16(0x0001 | 0x0008);
			WriteTypeInfo(c.Type);
			BVarChar(c.Name ?? "");
		}
	}

	void WriteTypeInfo(SqlType t)
	{
		switch (t.Kind)
		{
			case TK.Int: B(0x26); B(4); break;
			case TK.SmallInt: B(0x26); B(2); break;
			case TK.TinyInt: B(0x26); B(1); break;
			case TK.BigInt: B(0x26); B(8); break;
			case TK.Bit: B(0x68); B(1); break;
			case TK.Float: B(0x6D); B(8); break;
			case TK.Real: B(0x6D); B(4); break;
			case TK.Money: B(0x6E); B(8); break;
			case TK.Decimal: B(0x6A); B(17); B((byte)t.Precision); B((byte)t.Scale); break;
			case TK.DateTime: B(0x6F); B(8); break;
			case TK.Date: B(0x28); break;
			case TK.DateTimeOffset: B(0x2B); B(7); break;
			case TK.Guid: B(0x24); B(16); break;
			// Binary values go out as varbinary(max) and all other unlisted kinds as
			// nvarchar(max), rather than with the declared type and length that SQL Server would
			// report.
			case TK.Binary: B(0xA5); U16(0xFFFF); break;
			default: B(0xE7); U16(0xFFFF); Bytes(Collation); break;
		}
	}

	public void WriteRow(IList<TdsColumn> cols, object[] row)
	{
		B(0xD1);
		for (int i = 0; i < cols.Count; i++) WriteValue(cols[i].Type, row[i]);
	}

	void WriteValue(SqlType t, object v)
	{
		bool isNull = v == null || v is DBNull;
		switch (t.Kind)
		{
			case TK.Int: if (isNull) B(0); else { B(4); I32(Convert.ToInt32(v)); } break;
			case TK.SmallInt: if (isNull) B(0); else { B(2); U16(Convert.ToInt16(v)); } break;
			case TK.TinyInt: if (isNull) B(0); else { B(1); B(Convert.ToByte(v)); } break;
			case TK.BigInt: if (isNull) B(0); else { B(8); I64(Convert.ToInt64(v)); } break;
			case TK.Bit: if (isNull) B(0); else { B(1); B((byte)(Convert.ToBoolean(v) ? 1 : 0)); } break;
			case TK.Float: if (isNull) B(0); else { B(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); } break;
			case TK.Real: if (isNull) B(0); else { B(4); I32(BitConverter.SingleToInt32Bits(Convert.ToSingle(v))); } break;
			case TK.Money:
				if (isNull) B(0);
				else { long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m); B(8); I32((int)(m >> 32)); I32((int)m); }
				break;
			case TK.Decimal:
				if (isNull) { B(0); break; }
				{
					decimal dv = Math.Round(Convert.ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
					var raw = decimal.Truncate(Math.Abs(dv) * Pow10(t.Scale));
					var bi = new System.Numerics.BigInteger(raw);
					var bytes = bi.ToByteArray();
					B(17); B((byte)(dv < 0 ? 0 : 1));
					for (int i = 0; i < 16; i++) B(i < bytes.Length ? bytes[i] : (byte)0);
				}
				break;
			case TK.DateTime:
				if (isNull) { B(0); break; }
				{
					var dt = (DateTime)v;
					var days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
					var ticks = (uint)Math.Round((dt - dt.Date).TotalMilliseconds * 0.3);
					if (ticks >= 25920000) { days++; ticks = 0; }
					B(8); I32(days); I32((int)ticks);
				}
				break;
			case TK.Date:
				if (isNull) { B(0); break; }
				{
					int days = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays;
					B(3); B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16));
				}
				break;
			case TK.DateTimeOffset:
				if (isNull) { B(0); break; }
				{
					var dto = (DateTimeOffset)v;
					var utc = dto.UtcDateTime;
					long t100 = (utc - utc.Date).Ticks;
					int days = (int)(utc.Date - DateTime.MinValue).TotalDays;
					int offm = (int)dto.Offset.TotalMinutes;
					B(10);
					for (int i = 0; i < 5; i++) B((byte)(t100 >> (8 * i)));
					B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16));
					U16(offm);
				}
				break;
			case TK.Guid:
				if (isNull) B(0); else { B(16); Bytes(((Guid)v).ToByteArray()); }
				break;
			case TK.Binary:
				if (isNull) { I64(-1); break; }
				{ var b = (byte[])v; I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } I32(0); }
				break;
			default:
				if (isNull) { I64(-1); break; }
				{ var b = Ucs(v.ToString()); I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } I32(0); }
				break;
		}
	}

	static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

	public void WriteReturnStatus(int v) { B(0x79); I32(v); }

	public void WriteReturnValue(int ordinal, string name, SqlType t, object v)
	{
		B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(0x0001);
		WriteTypeInfo(t); WriteValue(t, v);
	}
}

public class RpcParam
{
	public string Name; public bool Output; public SqlType Type; public object Value;
}

// Collects what a request produces and writes it as TDS tokens (or only notes errors when there is no client).
public class Sink
{
	readonly TdsConnection c;
	readonly byte doneToken;
	public bool Errored, NoCount;
	public string LastError;
	public Sink(TdsConnection conn, byte done) { c = conn; doneToken = done; }
	public void Result(IList<TdsColumn> cols, IEnumerable<object[]> rows)
	{
		if (c == null) return;
		c.WriteColMetadata(cols);
		long n = 0;
		foreach (var r in rows) { c.WriteRow(cols, r); n++; }
		c.WriteDone(doneToken, NoCount ? 0x0001 : 0x0011, 0xC1, n);
	}
	public void Count(long n, int cmd) { if (!NoCount) c?.WriteDone(doneToken, 0x0011, cmd, n); }
	public void Error(SqlError e) { Errored = true; LastError = e.Number + ": " + e.Message; if (c == null) Console.Error.WriteLine("error " + LastError); else c.WriteError(e); }
	public void Info(string msg) => c?.WriteError(new SqlError(0, msg, 0), true);
	public void ReturnStatus(int v) => c?.WriteReturnStatus(v);
	public void ReturnValue(int ord, string name, SqlType t, object v) => c?.WriteReturnValue(ord, name, t, v);
	public void Env(byte type, string n, string o) => c?.WriteEnvChange(type, n, o);
	public void TranEnv(byte type, long id) => c?.WriteTranEnv(type, id);
	public void Finish(byte token = 0xFD) => c?.WriteDone(token, Errored ? 0x0002 : 0, 0, 0);
}

public class TdsReader
{
	readonly byte[] d; public int Pos;
	public TdsReader(byte[] data, int pos) { d = data; Pos = pos; }
	public byte U8() => d[Pos++];
	public int U16() { int v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
	public int I32() { int v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
	public long I64() { long v = BitConverter.ToInt64(d, Pos); Pos += 8; return v; }
	public string Ucs(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
	byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(d, Pos, b, 0, n); Pos += n; return b; }

	byte[] Plp()
	{
		long total = I64();
		if (total == -1) return null;
		var ms = new MemoryStream();
		while (true) { int n = I32(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
		return ms.ToArray();
	}

	public (SqlType, object) TypedValue()
	{
		byte t = U8();
		switch (t)
		{
			case 0x26: { U8(); int n = U8(); if (n == 0) return (new SqlType(TK.Int), null); var b = Take(n);
					return n switch { 1 => (new SqlType(TK.TinyInt), (long)b[0]), 2 => (new SqlType(TK.SmallInt), (long)BitConverter.ToInt16(b)), 4 => (new SqlType(TK.Int), (long)BitConverter.ToInt32(b)), _ => (new SqlType(TK.BigInt), BitConverter.ToInt64(b)) }; }
			case 0x38: return (new SqlType(TK.Int), (long)I32());
			case 0x34: return (new SqlType(TK.SmallInt), (long)(short)U16());
			case 0x30: return (new SqlType(TK.TinyInt), (long)U8());
			case 0x7F: return (new SqlType(TK.BigInt), I64());
			case 0x32: return (new SqlType(TK.Bit), (long)U8());
			case 0x68: { U8(); int n = U8(); return (new SqlType(TK.Bit), n == 0 ? null : (object)(long)U8()); }
			case 0x6D: { U8(); int n = U8(); if (n == 0) return (new SqlType(TK.Float), null); return (new SqlType(TK.Float), n == 4 ? (double)BitConverter.ToSingle(Take(4)) : BitConverter.ToDouble(Take(8))); }
			case 0x6E: { U8(); int n = U8(); if (n == 0) return (new SqlType(TK.Money), null);
					// Money parameters are kept as double here, while SQL Server keeps them as
					// exact money values.
					decimal m = n == 4 ? I32() / 10000m : (((long)I32() << 32) | (uint)I32()) / 10000m; return (new SqlType(TK.Money), (double)m); }
			case 0x6A: case 0x6C:
				{
					U8(); int prec = U8(), scale = U8(); int n = U8();
					var st = new SqlType(TK.Decimal) { Precision = prec, Scale = scale };
					if (n == 0) return (st, null);
					bool pos = U8() == 1; var mag = Take(n - 1);
					var bi = new System.Numerics.BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
					decimal v = (decimal)bi; for (int i = 0; i < scale; i++) v /= 10;
					// Decimal and numeric parameters become double here, so digits past double
					// precision are not kept as they are in SQL Server.
					return (st, (double)(pos ? v : -v));
				}
			case 0x6F:
				{
					U8(); int n = U8(); if (n == 0) return (new SqlType(TK.DateTime), null);
					if (n == 4) { int dd = U16(), mm = U16(); return (new SqlType(TK.DateTime), Conv.FormatDate(new DateTime(1900, 1, 1).AddDays(dd).AddMinutes(mm))); }
					int days = I32(); uint ticks = (uint)I32();
					return (new SqlType(TK.DateTime), Conv.FormatDate(new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3))));
				}
			case 0x28:
				{
					int n = U8(); if (n == 0) return (new SqlType(TK.Date), null);
					int days = d[Pos] | (d[Pos + 1] << 8) | (d[Pos + 2] << 16); Pos += 3;
					return (new SqlType(TK.Date), Conv.FormatDate(DateTime.MinValue.AddDays(days)));
				}
			case 0x2A: case 0x2B: case 0x29:
				{
					int scale = U8(); int n = U8();
					var st = new SqlType(t == 0x2B ? TK.DateTimeOffset : TK.DateTime);
					if (n == 0) return (st, null);
					int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
					long tv = 0; for (int i = 0; i < tlen; i++) tv |= (long)d[Pos + i] << (8 * i); Pos += tlen;
					for (int i = scale; i < 7; i++) tv *= 10;
					// A time parameter becomes a varchar string here, not a time value as in SQL
					// Server.
					if (t == 0x29) return (new SqlType(TK.VarChar), new TimeSpan(tv).ToString());
					int days = d[Pos] | (d[Pos + 1] << 8) | (d[Pos + 2] << 16); Pos += 3;
					var dt = DateTime.MinValue.AddDays(days).AddTicks(tv);
					if (t == 0x2B) { short off = (short)U16(); return (st, Conv.FormatDto(new DateTimeOffset(dt, TimeSpan.Zero).ToOffset(TimeSpan.FromMinutes(off)))); }
					return (st, Conv.FormatDate(dt));
				}
			case 0x24: { U8(); int n = U8(); if (n == 0) return (new SqlType(TK.Guid), null); return (new SqlType(TK.Guid), new Guid(Take(16)).ToString().ToUpperInvariant()); }
			case 0xE7: case 0xEF: case 0xA7: case 0xAF:
				{
					int max = U16(); Take(5);
					bool uni = t == 0xE7 || t == 0xEF;
					var st = new SqlType(uni ? TK.NVarChar : TK.VarChar) { Length = max == 0xFFFF ? -1 : (uni ? max / 2 : max) };
					byte[] b;
					if (max == 0xFFFF) b = Plp();
					else { int n = U16(); b = n == 0xFFFF ? null : Take(n); }
					if (b == null) return (st, null);
					return (st, uni ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b));
				}
			case 0xA5: case 0xAD:
				{
					int max = U16(); byte[] b;
					if (max == 0xFFFF) b = Plp(); else { int n = U16(); b = n == 0xFFFF ? null : Take(n); }
					return (new SqlType(TK.Binary), b);
				}
			case 0x23: case 0x63: case 0x22:
				{
					// text/ntext/image: max length, collation (not for image), then a 4-byte length (-1 is NULL) and the data
					I32(); if (t != 0x22) Take(5); int n = I32();
					if (n == -1) return (new SqlType(t == 0x22 ? TK.Binary : TK.NVarChar), null);
					var b = Take(n);
					return (new SqlType(t == 0x22 ? TK.Binary : TK.NVarChar), t == 0x63 ? Encoding.Unicode.GetString(b) : t == 0x23 ? Encoding.Latin1.GetString(b) : b);
				}
			// Types not listed above, such as xml, sql_variant, UDTs or table-valued parameters,
			// are rejected here, though SQL Server accepts them.
			default: throw new SqlError(8009, $"The incoming TDS RPC protocol stream is incorrect. Unsupported type 0x{t:X2}.");
		}
	}
}
