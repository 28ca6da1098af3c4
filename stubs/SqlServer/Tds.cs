// Stand-in for Microsoft SQL Server, written for this project: the TDS 7.4 wire format as far as the client
// needs it: packets, the tokens of a response, and the typed values of RPC parameters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>
	/// Reads client TDS messages and typed RPC parameter values, and builds each response token by
	/// token in TdsOut's memory stream until Send cuts it into packets; Finish has to run before
	/// Send so the last DONE token loses its more-results bit.
	/// </summary>
	class TsqlError : Exception
	{
		public int Number; public byte Class, State = 1; public bool Abort; public bool Reported; public string Proc; public int Line;
		public TsqlError(int number, string msg, byte cls = 16, bool abort = false) : base(msg) { Number = number; Class = cls; Abort = abort; }
	}

	// A client message: packets of one type joined up to the end-of-message flag.
	class TdsMessage
	{
		public byte Type, Status; public byte[] Data;
		public static TdsMessage Read(Stream s)
		{
			var ms = new MemoryStream(); byte[] h = new byte[8]; TdsMessage m = null;
			while (true)
			{
				if (!Fill(s, h, 8)) return null;
				int len = (h[2] << 8) | h[3];
				byte[] body = new byte[len - 8];
				if (!Fill(s, body, body.Length)) return null;
				if (m == null) m = new TdsMessage { Type = h[0], Status = h[1] };
				ms.Write(body, 0, body.Length);
				if ((h[1] & 1) != 0) break;
			}
			m.Data = ms.ToArray();
			return m;
		}
		static bool Fill(Stream s, byte[] b, int n)
		{
			for (int o = 0; o < n;) { int r = s.Read(b, o, n - o); if (r <= 0) return false; o += r; }
			return true;
		}
	}

	class TdsIn
	{
		public byte[] B; public int P;
		public TdsIn(byte[] b, int p = 0) { B = b; P = p; }
		public bool End => P >= B.Length;
		public byte U8() => B[P++];
		public ushort U16() { var v = BitConverter.ToUInt16(B, P); P += 2; return v; }
		public int I32() { var v = BitConverter.ToInt32(B, P); P += 4; return v; }
		public long I64() { var v = BitConverter.ToInt64(B, P); P += 8; return v; }
		public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(B, P, r, 0, n); P += n; return r; }
		public string Uni(int chars) { var s = Encoding.Unicode.GetString(B, P, chars * 2); P += chars * 2; return s; }
		public string BVarChar() => Uni(U8());
		public string USVarChar() => Uni(U16());
		public void SkipAllHeaders() { int n = BitConverter.ToInt32(B, P); if (n >= 4 && n < B.Length) P += n; }

		// TYPE_INFO of an RPC parameter, then its value; returns the value in SQLite form.
		public (SqlType type, object value, byte tds, int maxLen) TypedValue()
		{
			byte t = U8(); SqlType st; int maxLen = 0; Encoding enc = null; bool plp = false;
			switch (t)
			{
				case 0x26: maxLen = U8(); st = new SqlType(maxLen == 8 ? TK.BigInt : maxLen == 2 ? TK.SmallInt : maxLen == 1 ? TK.TinyInt : TK.Int); break;
				case 0x68: maxLen = U8(); st = new SqlType(TK.Bit); break;
				case 0x6D: maxLen = U8(); st = new SqlType(maxLen == 4 ? TK.Real : TK.Float); break;
				case 0x6E: maxLen = U8(); st = new SqlType(maxLen == 4 ? TK.SmallMoney : TK.Money) { Scale = 4 }; break;
				case 0x6F: maxLen = U8(); st = new SqlType(maxLen == 4 ? TK.SmallDateTime : TK.DateTime); break;
				case 0x6A: case 0x6C: maxLen = U8(); st = new SqlType(TK.Decimal) { Name = "decimal", Precision = U8(), Scale = U8() }; break;
				case 0x24: maxLen = U8(); st = new SqlType(TK.Guid); break;
				case 0x28: st = new SqlType(TK.DateTime); break;
				case 0x29: case 0x2A: case 0x2B: maxLen = U8(); st = new SqlType(TK.DateTime); break;
				case 0xA7: case 0xAF: case 0xE7: case 0xEF:
					maxLen = U16(); var coll = Bytes(5); plp = maxLen == 0xFFFF;
					enc = t >= 0xE7 ? Encoding.Unicode : Tds.AnsiEncoding(coll);
					st = new SqlType(TK.NVarChar) { Name = t >= 0xE7 ? "nvarchar" : "varchar", Length = plp ? -1 : t >= 0xE7 ? maxLen / 2 : maxLen }; break;
				case 0xA5: case 0xAD: maxLen = U16(); plp = maxLen == 0xFFFF; st = new SqlType(TK.VarBinary) { Length = plp ? -1 : maxLen }; break;
				case 0x22: case 0x23: case 0x63:
					{
						maxLen = I32();
						if (t != 0x22) { var tc = Bytes(5); enc = t == 0x63 ? Encoding.Unicode : Tds.AnsiEncoding(tc); }
						st = t == 0x22 ? new SqlType(TK.VarBinary) : new SqlType(TK.NVarChar);
						int len = I32(); if (len == -1) return (st, null, t, maxLen);
						var d = Bytes(len); return (st, enc == null ? d : (object)enc.GetString(d), t, maxLen);
					}
				default: throw new TsqlError(8016, "Unsupported parameter type 0x" + t.ToString("X2"), 16, true);
			}
			object v;
			if (enc != null || st.Kind == TK.VarBinary)
			{
				byte[] d;
				if (plp) d = Plp();
				else { int n = U16(); d = n == 0xFFFF ? null : Bytes(n); }
				v = d == null ? null : enc == null ? d : (object)enc.GetString(d);
				return (st, v, t, maxLen);
			}
			int l = U8();
			if (l == 0) return (st, null, t, maxLen);
			var b = Bytes(l);
			switch (t)
			{
				case 0x26: v = l == 1 ? b[0] : l == 2 ? BitConverter.ToInt16(b, 0) : l == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0); v = Convert.ToInt64(v); break;
				case 0x68: v = b[0] != 0 ? 1L : 0L; break;
				case 0x6D: v = l == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0); break;
				case 0x6E: v = (double)(l == 4 ? BitConverter.ToInt32(b, 0) / 10000m : ((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m); break;
				case 0x6F: v = SqlType.FormatDate(Tds.ReadDateTime(b)); break;
				case 0x6A: case 0x6C:
					{
						var mag = new byte[l]; Buffer.BlockCopy(b, 1, mag, 0, l - 1);
						var bi = new BigInteger(mag); if (b[0] == 0) bi = -bi;
						v = st.Scale == 0 && bi >= long.MinValue && bi <= long.MaxValue ? (object)(long)bi : (double)bi / Math.Pow(10, st.Scale); break;
					}
				case 0x24: v = new Guid(b).ToString().ToUpperInvariant(); break;
				default: v = Tds.ReadDateTime2(t, maxLen, b); break;
			}
			return (st, v, t, maxLen);
		}

		byte[] Plp()
		{
			long total = I64(); if (total == -1) return null;
			var ms = new MemoryStream();
			for (int n; (n = I32()) != 0;) ms.Write(Bytes(n), 0, n);
			return ms.ToArray();
		}
	}

	// The server's response, built in memory and sent as packets.
	class TdsOut
	{
		public MemoryStream M = new MemoryStream();
		int lastDone = -1;
		public void U8(int v) => M.WriteByte((byte)v);
		public void U16(int v) { U8(v); U8(v >> 8); }
		public void I32(int v) { U16(v); U16(v >> 16); }
		public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
		public void Raw(byte[] b) => M.Write(b, 0, b.Length);
		public void BVarChar(string s) { U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
		public void USVarChar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

		public void Done(int token, int status, int curCmd, long count)
		{
			U8(token); lastDone = (int)M.Length; U16(status | 1); U16(curCmd); I64(count);
			doneEnd = (int)M.Length;
		}
		int doneEnd = -1;
		public bool AnyDone => lastDone >= 0;
		// The last DONE of a response must not carry DONE_MORE.
		public void Finish()
		{
			if (lastDone < 0 || doneEnd != M.Length) Done(0xFD, 0, 0, 0);
			var b = M.GetBuffer(); b[lastDone] &= 0xFE;
		}

		public void Error(TsqlError e, bool info = false)
		{
			var t = new TdsOut();
			t.I32(e.Number); t.U8(e.State); t.U8(info ? Math.Min(e.Class, (byte)10) : e.Class); t.USVarChar(e.Message ?? "");
			// The server name in every error is fixed text rather than the name of a configured
			// instance.
			t.BVarChar("SQLSTANDIN"); t.BVarChar(e.Proc ?? ""); t.I32(e.Line);
			U8(info ? 0xAB : 0xAA); U16((int)t.M.Length); t.M.WriteTo(M);
		}

		public void EnvChange(int type, string nv, string ov)
		{
			var t = new TdsOut(); t.U8(type); t.BVarChar(nv); t.BVarChar(ov);
			U8(0xE3); U16((int)t.M.Length); t.M.WriteTo(M);
		}
		public void EnvChangeBytes(int type, byte[] nv, byte[] ov)
		{
			U8(0xE3); U16(3 + nv.Length + ov.Length); U8(type); U8(nv.Length); Raw(nv); U8(ov.Length); Raw(ov);
		}

		public void LoginAck()
		{
			// The login acknowledgement always claims one fixed TDS version and one fixed server
			// version, whatever the client asked for.
			var t = new TdsOut(); t.U8(1); t.Raw(new byte[] { 0x74, 0, 0, 4 }); t.BVarChar("Microsoft SQL Server"); t.Raw(new byte[] { 15, 0, 7, 0xD0 });
			U8(0xAD); U16((int)t.M.Length); t.M.WriteTo(M);
		}

		public void ColMetadata(IList<(string name, SqlType type)> cols)
		{
			U8(0x81); U16(cols.Count);
			// Every column goes out with user type 0 and flags 0x09, so each is reported as
			// nullable whatever its NOT NULL setting, which SQL Server reports per column.
			foreach (var c in cols) { I32(0); U16(0x09); TypeInfo(c.type); BVarChar(c.name ?? ""); }
		}

		public void Row(IList<(string name, SqlType type)> cols, object[] row)
		{
			U8(0xD1);
			for (int i = 0; i < cols.Count; i++) Value(cols[i].type, row[i]);
		}

		public void ReturnStatus(int v) { U8(0x79); I32(v); }

		public void ReturnValue(int ordinal, string name, SqlType type, object v)
		{
			U8(0xAC); U16(ordinal); BVarChar(name); U8(1); I32(0); U16(0x09); TypeInfo(type); Value(type, v);
		}

		static bool Plp(SqlType t) => t.Kind == TK.NVarChar ? t.Length < 0 || t.Length > 4000 : t.Length < 0 || t.Length > 8000;

		public void TypeInfo(SqlType t)
		{
			switch (t.Kind)
			{
				case TK.Int: U8(0x26); U8(4); break;
				case TK.SmallInt: U8(0x26); U8(2); break;
				case TK.TinyInt: U8(0x26); U8(1); break;
				case TK.BigInt: U8(0x26); U8(8); break;
				case TK.Bit: U8(0x68); U8(1); break;
				case TK.DateTime: U8(0x6F); U8(8); break;
				case TK.SmallDateTime: U8(0x6F); U8(4); break;
				case TK.Decimal: U8(0x6A); U8(Tds.DecLen(t.Precision)); U8(t.Precision); U8(t.Scale); break;
				case TK.Money: U8(0x6E); U8(8); break;
				case TK.SmallMoney: U8(0x6E); U8(4); break;
				case TK.Float: U8(0x6D); U8(8); break;
				case TK.Real: U8(0x6D); U8(4); break;
				case TK.Guid: U8(0x24); U8(16); break;
				case TK.VarBinary: U8(0xA5); U16(Plp(t) ? 0xFFFF : Math.Max(t.Length, 1)); break;
				// Every string column and return value carries the one fixed collation from Tds,
				// where SQL Server sends each column's own collation.
				default: U8(0xE7); U16(Plp(t) ? 0xFFFF : Math.Max(t.Length, 1) * 2); Raw(Tds.Collation); break;
			}
		}

		public void Value(SqlType t, object v)
		{
			if (v is DBNull) v = null;
			switch (t.Kind)
			{
				case TK.NVarChar: case TK.VarBinary:
					{
						byte[] b = v == null ? null : t.Kind == TK.VarBinary ? (byte[])t.Coerce(v) : Encoding.Unicode.GetBytes(SqlType.ToText(v));
						if (Plp(t))
						{
							if (b == null) { I64(-1); return; }
							I64(b.Length); if (b.Length > 0) { I32(b.Length); Raw(b); }
							I32(0);
						}
						else if (b == null) U16(0xFFFF);
						else { U16(b.Length); Raw(b); }
						return;
					}
			}
			if (v == null) { U8(0); return; }
			switch (t.Kind)
			{
				case TK.Int: U8(4); I32((int)SqlType.ToLong(v)); break;
				case TK.SmallInt: U8(2); U16((int)SqlType.ToLong(v)); break;
				case TK.TinyInt: U8(1); U8((int)SqlType.ToLong(v)); break;
				case TK.BigInt: U8(8); I64(SqlType.ToLong(v)); break;
				case TK.Bit: U8(1); U8((long)t.Coerce(v) != 0 ? 1 : 0); break;
				case TK.Float: U8(8); Raw(BitConverter.GetBytes(SqlType.ToDouble(v))); break;
				case TK.Real: U8(4); Raw(BitConverter.GetBytes((float)SqlType.ToDouble(v))); break;
				case TK.Guid: U8(16); Raw(Guid.Parse((string)t.Coerce(v)).ToByteArray()); break;
				case TK.DateTime:
					{
						var d = SqlType.ToDate(v); U8(8);
						int days = (d.Date - new DateTime(1900, 1, 1)).Days, ticks = (int)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
						if (ticks >= 300 * 86400) { days++; ticks = 0; }
						I32(days); I32(ticks); break;
					}
				case TK.SmallDateTime:
					{
						var d = SqlType.ToDate(v); U8(4);
						U16((d.Date - new DateTime(1900, 1, 1)).Days); U16((int)d.TimeOfDay.TotalMinutes); break;
					}
				case TK.Money: case TK.SmallMoney:
					{
						long m = (long)Math.Round((decimal)SqlType.ToDouble(v) * 10000m);
						if (t.Kind == TK.SmallMoney) { U8(4); I32((int)m); } else { U8(8); I32((int)(m >> 32)); I32((int)m); }
						break;
					}
				case TK.Decimal:
					{
						decimal d = v is long lv ? lv : (decimal)SqlType.ToDouble(v);
						d = Math.Round(d, t.Scale, MidpointRounding.AwayFromZero);
						var bi = BigInteger.Parse(Math.Abs(d).ToString("F" + t.Scale, System.Globalization.CultureInfo.InvariantCulture).Replace(".", ""));
						int len = Tds.DecLen(t.Precision); U8(len); U8(d < 0 ? 0 : 1);
						var mag = bi.ToByteArray(); var outb = new byte[len - 1]; Buffer.BlockCopy(mag, 0, outb, 0, Math.Min(mag.Length, len - 1)); Raw(outb);
						break;
					}
			}
		}

		// Sends the response as packets of the negotiated size.
		public void Send(Stream s, int packetSize, byte type = 4)
		{
			byte[] b = M.GetBuffer(); int len = (int)M.Length, off = 0, id = 1, chunk = packetSize - 8;
			var p = new byte[packetSize];
			do
			{
				int n = Math.Min(chunk, len - off);
				p[0] = type; p[1] = (byte)(off + n >= len ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
				// The SPID field of every packet holds a fixed value rather than this session's
				// Spid, which SQL Server would send.
				p[4] = 0; p[5] = 0x33; p[6] = (byte)id++; p[7] = 0;
				Buffer.BlockCopy(b, off, p, 8, n); s.Write(p, 0, n + 8); off += n;
			} while (off < len);
			s.Flush();
			M.SetLength(0); lastDone = doneEnd = -1;
		}
	}

	static class Tds
	{
		// Croatian_CI_AS: LCID 0x041A, ignore case/kana/width, code page 1250 for varchar parameters.
		public static readonly byte[] Collation = { 0x1A, 0x04, 0xD0, 0x00, 0x00 };
		static Tds() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); }

		// The code page of a varchar parameter: from the collation's sort id (SQL collations, 1252) or its LCID.
		public static Encoding AnsiEncoding(byte[] coll)
		{
			int lcid = coll[0] | (coll[1] << 8) | ((coll[2] & 0x0F) << 16), cp = 1252;
			if (coll[4] == 0) try { cp = System.Globalization.CultureInfo.GetCultureInfo(lcid).TextInfo.ANSICodePage; } catch (Exception) { cp = lcid == 0x041A ? 1250 : 1252; }
			try { return Encoding.GetEncoding(cp); } catch (Exception) { return Encoding.Latin1; }
		}

		public static int DecLen(int prec) => prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;

		public static DateTime ReadDateTime(byte[] b)
		{
			if (b.Length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
			int days = BitConverter.ToInt32(b, 0); uint ticks = BitConverter.ToUInt32(b, 4);
			return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
		}

		// date (0x28), time (0x29), datetime2 (0x2A), datetimeoffset (0x2B) values.
		public static string ReadDateTime2(byte t, int scale, byte[] b)
		{
			// The trailing offset bytes of a datetimeoffset are never read, so its offset is lost,
			// and a time value is placed on the 1900 base day.
			int p = 0; long time = 0;
			if (t != 0x28)
			{
				int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
				for (int i = tl - 1; i >= 0; i--) time = (time << 8) | b[i];
				for (int i = scale; i < 7; i++) time *= 10;
				p = tl;
			}
			if (t == 0x29) return SqlType.FormatDate(new DateTime(1900, 1, 1).AddTicks(time));
			int days = b[p] | (b[p + 1] << 8) | (b[p + 2] << 16);
			return SqlType.FormatDate(new DateTime(1, 1, 1).AddDays(days).AddTicks(time));
		}
	}
}
