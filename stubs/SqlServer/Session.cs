// Stand-in for Microsoft SQL Server, written for this project: one client connection: login, requests
// (SQL batch, RPC, transaction manager, attention), its SQLite connection and databases.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	/// <summary>
	/// Serves one TDS client connection on top of SQLite, with each database a file under DataDir
	/// attached to the session's one connection. Each message is read, dispatched by type to
	/// prelogin, login, batch, RPC, transaction or attention handling, and answered from Out, while
	/// Catalog's shared counters make sessions re-attach changed files and drop cached table
	/// layouts.
	/// </summary>
	static class Catalog
	{
		public static string DataDir, Login, Password;
		public static int SchemaVersion;
		public static readonly ConcurrentDictionary<string, int> DbGeneration = new ConcurrentDictionary<string, int>();
		public static readonly object DbLock = new object();

		// The file of a database, found without regard to case; null if there is none.
		public static string DbFile(string name)
		{
			foreach (var f in Directory.GetFiles(DataDir, "*.db"))
				if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) return f;
			return null;
		}
		public static IEnumerable<string> Databases() => Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n == "master" ? "" : n);

		public static void InitFile(string path)
		{
			using (var c = new SqliteConnection("Data Source=" + path + ";Pooling=False"))
			{
				c.Open();
				var cmd = c.CreateCommand();
				cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __objects (name TEXT PRIMARY KEY COLLATE NOCASE, type TEXT, sql TEXT);" +
					"CREATE TABLE IF NOT EXISTS __approles (name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT);";
				cmd.ExecuteNonQuery();
			}
		}
	}

	class ColInfo { public string Name; public SqlType Type; public bool Identity, NotNull; }
	class TableInfo { public string Alias, Name; public List<ColInfo> Cols = new List<ColInfo>(); public ColInfo Identity => Cols.FirstOrDefault(c => c.Identity); }

	partial class Session
	{
		readonly TcpClient client;
		Stream net;
		int packetSize = 4096;
		public SqliteConnection Db;
		public string Database, LoginDatabase;
		public TdsOut Out = new TdsOut();
		public int TranCount; long txId; public bool NoCount; public int RowCountLimit;
		public long? Identity; public long RowCount; public int Error;
		public string ActiveAppRole; public List<object[]> Capture;
		readonly Dictionary<string, int> attached = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, TableInfo> tables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
		int tablesVersion = -1;
		static int nextSpid = 51;
		public readonly int Spid = System.Threading.Interlocked.Increment(ref nextSpid);

		public Session(TcpClient c) { client = c; }

		public void Run()
		{
			try
			{
				net = client.GetStream();
				while (true)
				{
					var m = TdsMessage.Read(net);
					if (m == null) break;
					Handle(m);
				}
			}
			catch (IOException) { }
			catch (Exception e) { Console.Error.WriteLine("session " + Spid + ": " + e); }
			finally
			{
				try { Db?.Dispose(); } catch { }
				client.Close();
			}
		}

		void Handle(TdsMessage m)
		{
			switch (m.Type)
			{
				case 0x12: PreLogin(); return;
				case 0x10: Login7(m.Data); return;
				case 0x06: Out.Done(0xFD, 0x20, 0, 0); break;
				case 0x01: case 0x03: case 0x0E:
					try
					{
						if ((m.Status & 0x18) != 0) ResetConnection((m.Status & 0x08) != 0);
						CheckAttached();
						if (m.Type == 0x01) { var r = new TdsIn(m.Data); r.SkipAllHeaders(); SqlBatch(Encoding.Unicode.GetString(r.B, r.P, r.B.Length - r.P)); }
						else if (m.Type == 0x03) Rpc(m.Data);
						else TransactionRequest(m.Data);
					}
					catch (Exception e) when (!(e is IOException))
					{
						var t = AsError(e);
						if (!t.Reported) { Out.Error(t); Out.Done(0xFD, 0x02, 0, 0); }
						if (!(e is TsqlError || e is SqliteException)) Console.Error.WriteLine("session " + Spid + ": " + e);
					}
					break;
				default: Console.Error.WriteLine("unknown TDS message type " + m.Type); return;
			}
			// A cancel (ATTENTION) that came in meanwhile replaces the response with its acknowledgement.
			var peek = new byte[1];
			// A cancel is noticed only after the request has run to its end, so unlike SQL Server
			// it never interrupts a running batch; it only swaps the finished response for the
			// acknowledgement.
			if (m.Type != 0x06 && client.Available > 0 && client.Client.Receive(peek, 0, 1, SocketFlags.Peek) == 1 && peek[0] == 0x06)
			{
				TdsMessage.Read(net);
				Out.M.SetLength(0); Out.Done(0xFD, 0x20, 0, 0);
			}
			Out.Finish();
			Out.Send(net, packetSize);
		}

		void PreLogin()
		{
			// VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
			var opts = new (byte id, byte[] data)[] {
				(0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
			var o = new TdsOut(); int off = opts.Length * 5 + 1;
			foreach (var (id, data) in opts) { o.U8(id); o.U8(off >> 8); o.U8(off); o.U8(data.Length >> 8); o.U8(data.Length); off += data.Length; }
			o.U8(0xFF);
			foreach (var (_, data) in opts) o.Raw(data);
			o.Send(net, packetSize);
		}

		void Login7(byte[] d)
		{
			string Str(int i) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 36 + i * 4), BitConverter.ToUInt16(d, 38 + i * 4) * 2);
			packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(d, 8)));
			string user = Str(1), db = Str(8);
			var pw = new byte[BitConverter.ToUInt16(d, 46) * 2];
			Buffer.BlockCopy(d, BitConverter.ToUInt16(d, 44), pw, 0, pw.Length);
			for (int i = 0; i < pw.Length; i++) { int b = pw[i] ^ 0xA5; pw[i] = (byte)((b >> 4) | (b << 4)); }
			string pass = Encoding.Unicode.GetString(pw);
			// Only the one login and password held in Catalog are accepted, and a login that asks
			// for integrated security is always refused, where SQL Server checks its own logins
			// and Windows accounts.
			if ((d[25] & 0x80) != 0 || user != Catalog.Login || pass != Catalog.Password)
			{
				Out.Error(new TsqlError(18456, "Login failed for user '" + user + "'.", 14));
				Out.Done(0xFD, 0x02, 0, 0); Out.Finish(); Out.Send(net, packetSize); return;
			}
			if (db == "") db = "master";
			try
			{
				OpenDb();
				Alias(db);
				Database = LoginDatabase = ProperName(db);
			}
			catch (TsqlError)
			{
				Out.Error(new TsqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.", 11));
				Out.Done(0xFD, 0x02, 0, 0); Out.Finish(); Out.Send(net, packetSize); return;
			}
			Out.EnvChange(1, Database, "master");
			Out.EnvChangeBytes(7, Tds.Collation, new byte[0]);
			Out.EnvChange(2, "us_english", "");
			Out.EnvChange(4, packetSize.ToString(), "4096");
			Out.LoginAck();
			Out.Done(0xFD, 0, 0, 0);
			Out.Finish(); Out.Send(net, packetSize);
		}

		void OpenDb()
		{
			Db = new SqliteConnection("Data Source=" + Path.Combine(Catalog.DataDir, "master.db") + ";Pooling=False;Default Timeout=60");
			Db.Open();
			Functions.Register(this);
			Exec("PRAGMA foreign_keys=ON; PRAGMA busy_timeout=60000; PRAGMA recursive_triggers=OFF;");
		}

		static string ProperName(string db) => Path.GetFileNameWithoutExtension(Catalog.DbFile(db));

		// The SQLite schema name of a database, attaching its file when needed.
		public string Alias(string db)
		{
			if (string.Equals(db, "master", StringComparison.OrdinalIgnoreCase)) return "main";
			if (string.Equals(db, "tempdb", StringComparison.OrdinalIgnoreCase)) return "temp";
			string a = db.ToLowerInvariant();
			int gen = Catalog.DbGeneration.GetOrAdd(a, 0);
			if (attached.TryGetValue(a, out int g) && g == gen) return a;
			if (attached.ContainsKey(a)) { Exec("DETACH DATABASE [" + a + "]"); attached.Remove(a); }
			string file = Catalog.DbFile(db);
			if (file == null) throw new TsqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.", 16, true);
			// SQL Server can switch databases inside a transaction; here a database not yet
			// attached cannot be opened then, because SQLite refuses ATTACH inside a transaction.
			if (TranCount > 0) throw new TsqlError(3902, "The stand-in cannot open database '" + db + "' inside a transaction.", 16, true);
			var c = Db.CreateCommand(); c.CommandText = "ATTACH DATABASE $f AS [" + a + "]"; c.Parameters.AddWithValue("$f", file); c.ExecuteNonQuery();
			attached[a] = gen;
			return a;
		}

		public string CurAlias(Frame f) => Alias(f?.Db ?? Database);

		void CheckAttached()
		{
			foreach (var a in attached.Keys.ToList())
				if (Catalog.DbGeneration.GetOrAdd(a, 0) != attached[a] && TranCount == 0) { Exec("DETACH DATABASE [" + a + "]"); attached.Remove(a); }
			if (Database != null && Catalog.DbFile(Database) == null) Database = "master";
		}

		public void Detach(string db)
		{
			string a = db.ToLowerInvariant();
			if (attached.Remove(a)) Exec("DETACH DATABASE [" + a + "]");
		}

		void ResetConnection(bool tran)
		{
			if (tran && TranCount > 0) { TranCount = 0; Exec("ROLLBACK"); }
			foreach (var t in Rows("SELECT name FROM temp.sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%'", null).Select(r => (string)r[0]).ToList())
				Exec("DROP TABLE temp.[" + t + "]");
			Database = Catalog.DbFile(LoginDatabase) != null ? LoginDatabase : "master";
			NoCount = false; RowCountLimit = 0; ActiveAppRole = null; Identity = null; Error = 0;
		}

		// ---- transactions ----

		public void BeginTran()
		{
			if (TranCount++ > 0) return;
			// BEGIN IMMEDIATE takes SQLite's write lock at once, so while one session has a
			// transaction open, other sessions' writes wait up to the busy timeout rather than
			// meeting SQL Server's row or page locks.
			Exec("BEGIN IMMEDIATE");
			txId++;
			Out.EnvChangeBytes(8, BitConverter.GetBytes(txId), new byte[0]);
		}
		public void CommitTran(bool all = false)
		{
			if (TranCount == 0) throw new TsqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			if (all) TranCount = 1;
			if (--TranCount > 0) return;
			Exec("COMMIT");
			Out.EnvChangeBytes(9, new byte[0], BitConverter.GetBytes(txId));
		}
		public void RollbackTran()
		{
			if (TranCount == 0) throw new TsqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			TranCount = 0;
			Exec("ROLLBACK");
			Out.EnvChangeBytes(10, new byte[0], BitConverter.GetBytes(txId));
		}

		void TransactionRequest(byte[] d)
		{
			var r = new TdsIn(d); r.SkipAllHeaders();
			int req = r.U16();
			switch (req)
			{
				case 5: r.U8(); BeginTran(); break;
				case 7: { r.BVarChar(); int fl = r.End ? 0 : r.U8(); CommitTran(true); if ((fl & 1) != 0) BeginTran(); break; }
				case 8: { r.BVarChar(); int fl = r.End ? 0 : r.U8(); RollbackTran(); if ((fl & 1) != 0) BeginTran(); break; }
				// Only begin, commit and rollback requests are handled; distributed transaction
				// requests that SQL Server accepts end in error 8522 here.
				default: throw new TsqlError(8522, "Distributed transactions are not supported by the SQL Server stand-in.");
			}
			Out.Done(0xFD, 0, 0, 0);
		}

		// ---- requests ----

		void SqlBatch(string text)
		{
			var f = new Frame();
			try { RunBatch(text, f); }
			finally { DropFrameTables(f); }
		}

		void Rpc(byte[] d)
		{
			var r = new TdsIn(d); r.SkipAllHeaders();
			while (!r.End)
			{
				string name; int nl = r.U16();
				if (nl == 0xFFFF) { int id = r.U16(); name = id == 10 ? "sp_executesql" : "#" + id; }
				else name = r.Uni(nl);
				r.U16(); // option flags
				var args = new List<Arg>();
				while (!r.End && r.B[r.P] != 0x80 && r.B[r.P] != 0xFF && r.B[r.P] != 0xFE)
				{
					var a = new Arg { Name = r.BVarChar(), Ordinal = args.Count };
					int st = r.U8(); a.Output = (st & 1) != 0; a.Default = (st & 2) != 0;
					int at = r.P;
					(SqlType type, object value, byte tds, int maxLen) tv;
					try { tv = r.TypedValue(); }
					catch (ArgumentException) { Console.Error.WriteLine("bad RPC parameter " + a.Name + ": " + BitConverter.ToString(r.B, at, Math.Min(40, r.B.Length - at))); throw; } a.Type = tv.type; a.Value = a.Default ? null : tv.value;
					args.Add(a);
				}
				bool error = false; int rc = 0;
				var f = new Frame { InProc = true, ProcName = name };
				try { rc = CallProc(name, args, f, true); }
				catch (TsqlError e) { error = true; if (!e.Reported) Report(e, f); }
				if (!error) Out.ReturnStatus(rc);
				foreach (var a in args.Where(x => x.Output))
					Out.ReturnValue(a.Ordinal, a.Name == "" ? "@" + a.Ordinal : a.Name, a.Type, a.Value);
				Out.Done(0xFE, error ? 0x02 : 0, 0xE0, 0);
				if (!r.End) r.U8();
			}
		}

		public void Report(TsqlError e, Frame f)
		{
			e.Proc = e.Proc ?? f?.ProcName; e.Reported = true;
			Out.Error(e);
			Out.Done(f != null && f.InProc ? 0xFF : 0xFD, 0x02, 0, 0);
		}

		// ---- SQLite helpers ----

		public static TsqlError Map(SqliteException e)
		{
			var pending = Functions.LastError; Functions.LastError = null;
			if (pending != null && e.Message.Contains(pending.Message)) return pending;
			string m = e.Message.Replace("SQLite Error " + e.SqliteErrorCode + ": ", "").Trim().TrimEnd('.').Trim('\'');
			if (m.Contains("UNIQUE constraint failed")) return new TsqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key (" + m + ").", 14);
			if (m.Contains("FOREIGN KEY constraint failed")) return new TsqlError(547, "The statement conflicted with a FOREIGN KEY constraint (" + m + ").");
			if (m.Contains("CHECK constraint failed")) return new TsqlError(547, "The statement conflicted with a CHECK constraint (" + m + ").");
			if (m.Contains("NOT NULL constraint failed")) return new TsqlError(515, "Cannot insert the value NULL into a column that does not allow nulls (" + m + ").");
			var nt = System.Text.RegularExpressions.Regex.Match(m, @"no such table: (?:\w+\.)?(.*)$");
			if (nt.Success) return new TsqlError(208, "Invalid object name '" + nt.Groups[1].Value + "'.", 16, true);
			if (m.Contains("no such column")) return new TsqlError(207, "Invalid column name (" + m + ").", 16, true);
			if (m.Contains("already exists")) return new TsqlError(2714, "There is already an object with that name in the database (" + m + ").", 16, true);
			if (m.Contains("syntax error")) return new TsqlError(102, "Incorrect syntax (" + m + ").", 15, true);
			if (m.Contains("database is locked") || m.Contains("busy")) return new TsqlError(1222, "Lock request time out period exceeded.", 16, true);
			return new TsqlError(8180, m, 16, true);
		}

		public SqliteCommand Cmd(string sql, Tr t)
		{
			var c = Db.CreateCommand(); c.CommandText = sql; c.CommandTimeout = 60;
			if (t != null) foreach (var p in t.Params) c.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
			return c;
		}

		public int Exec(string sql, Tr t = null)
		{
			try { using (var c = Cmd(sql, t)) return c.ExecuteNonQuery(); }
			catch (SqliteException e) { throw Map(e); }
		}

		public List<object[]> Rows(string sql, Tr t)
		{
			var res = new List<object[]>();
			try
			{
				using (var c = Cmd(sql, t))
				using (var r = c.ExecuteReader())
					while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); res.Add(row); }
			}
			catch (SqliteException e) { throw Map(e); }
			for (int i = 0; i < res.Count; i++) for (int j = 0; j < res[i].Length; j++) if (res[i][j] is DBNull) res[i][j] = null;
			return res;
		}

		public object Scalar(string sql, Tr t) { var r = Rows(sql, t); return r.Count > 0 ? r[0][0] : null; }

		public void SchemaChanged() => System.Threading.Interlocked.Increment(ref Catalog.SchemaVersion);

		// Columns of a table, view or temp table (null if there is none).
		public TableInfo Table(string alias, string name)
		{
			if (tablesVersion != Catalog.SchemaVersion) { tables.Clear(); tablesVersion = Catalog.SchemaVersion; }
			string key = alias + "." + name;
			if (tables.TryGetValue(key, out var ti)) return ti;
			ti = new TableInfo { Alias = alias, Name = name };
			var sql = Scalar("SELECT sql FROM [" + alias + "].sqlite_master WHERE name = $n COLLATE NOCASE AND type IN ('table','view')", Tr.With("$n", name)) as string;
			if (sql == null) return null;
			foreach (var r in Rows("PRAGMA [" + alias + "].table_info([" + name + "])", null))
			{
				string decl = r[2] as string;
				ti.Cols.Add(new ColInfo
				{
					Name = (string)r[1], NotNull = Convert.ToInt64(r[3]) != 0,
					Identity = decl == "INTEGER" && Convert.ToInt64(r[5]) == 1 && sql.Contains("AUTOINCREMENT"),
					Type = decl == "INTEGER" ? SqlType.Int : SqlType.Parse(decl)
				});
			}
			return tables[key] = ti;
		}
	}

	class Arg { public string Name, Param; public object Value; public SqlType Type; public bool Output, Default; public string CallerVar; public int Ordinal; }
}
