// Stand-in for Microsoft SQL Server, written for this project: runs T-SQL batches and stored procedures
// statement by statement (control flow, variables, results, procedure calls, errors).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	enum Flow { Next, Break, Continue, Return }

	class Var { public SqlType Type; public object Value; public string Table; }

	class Frame
	{
		public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
		public bool InProc; public string ProcName, Db; public int? ReturnValue;
		public readonly List<string> Temp = new List<string>();
		static int next;
		public readonly int Id = System.Threading.Interlocked.Increment(ref next);
	}

	partial class Session
	{
		string batchText;
		static readonly ConcurrentDictionary<string, TSqlScript> parsed = new ConcurrentDictionary<string, TSqlScript>();

		public static TSqlScript Parse(string text)
		{
			if (parsed.TryGetValue(text, out var cached)) return cached;
			var frag = new TSql160Parser(true).Parse(new StringReader(text), out IList<ParseError> errs);
			if (errs.Count > 0)
			{
				var old = new TSql80Parser(true).Parse(new StringReader(text), out IList<ParseError> errs80);
				if (errs80.Count > 0) throw new TsqlError(102, errs[0].Message, 15, true) { Line = errs[0].Line };
				frag = old;
			}
			var script = (TSqlScript)frag;
			if (text.Length < 100000) parsed[text] = script;
			return script;
		}

		public void RunBatch(string text, Frame f)
		{
			var script = Parse(text);
			string saved = batchText; batchText = text;
			try
			{
				foreach (var b in script.Batches)
					if (RunList(b.Statements, f) == Flow.Return) break;
			}
			finally { batchText = saved; }
		}

		int DoneToken(Frame f) => f.InProc ? 0xFF : 0xFD;

		Flow RunList(IList<TSqlStatement> list, Frame f)
		{
			foreach (var st in list)
			{
				Flow fl = Flow.Next;
				try { fl = Exec(st, f); }
				catch (Exception ex) when (!(ex is TsqlError r && r.Reported))
				{
					var e = AsError(ex);
					if (e.Line == 0) e.Line = st.StartLine;
					Error = e.Number;
					Report(e, f);
					if (e.Abort) throw e;
				}
				if (fl != Flow.Next) return fl;
			}
			return Flow.Next;
		}

		static TsqlError AsError(Exception ex) =>
			ex as TsqlError ?? (ex is SqliteException se ? Map(se) : new TsqlError(8180, ex.GetType().Name + ": " + ex.Message, 16, true));

		Flow RunOne(TSqlStatement st, Frame f) => RunList(new[] { st }, f);

		Flow Exec(TSqlStatement st, Frame f)
		{
			switch (st)
			{
				case BeginEndBlockStatement b: return RunList(b.StatementList.Statements, f);
				case IfStatement i:
					{
						bool c = Truth(i.Predicate, f); Error = 0;
						return c ? RunOne(i.ThenStatement, f) : i.ElseStatement != null ? RunOne(i.ElseStatement, f) : Flow.Next;
					}
				case WhileStatement w:
					while (Truth(w.Predicate, f))
					{
						var fl = RunOne(w.Statement, f);
						if (fl == Flow.Break) break;
						if (fl == Flow.Return) return fl;
					}
					return Flow.Next;
				case BreakStatement _: return Flow.Break;
				case ContinueStatement _: return Flow.Continue;
				case ReturnStatement r:
					f.ReturnValue = r.Expression == null ? 0 : (int)SqlType.ToLong(Eval(r.Expression, f) ?? 0L);
					return Flow.Return;
				case DeclareVariableStatement d:
					foreach (var el in d.Declarations)
					{
						var t = SqlType.From(el.DataType);
						// Declaring a name that already exists reuses the existing variable
						// without error and keeps its value unless an initializer is given; SQL
						// Server rejects a second declaration of the same name with error 134.
						if (!f.Vars.TryGetValue(el.VariableName.Value, out var v)) f.Vars[el.VariableName.Value] = v = new Var { Type = t };
						if (el.Value != null) v.Value = t.Coerce(Eval(el.Value, f));
					}
					break;
				case DeclareTableVariableStatement dt:
					{
						string name = dt.Body.VariableName.Value;
						// A table variable declared twice keeps its first table, again without SQL
						// Server's duplicate-name error.
						if (f.Vars.ContainsKey(name)) break;
						string table = name + "~" + f.Id;
						Exec("CREATE TABLE temp.[" + table + "] (" + TableItems(dt.Body.Definition, f, "temp", table, out _) + ")");
						f.Vars[name] = new Var { Table = table }; f.Temp.Add(table);
						SchemaChanged();
						break;
					}
				case SetVariableStatement sv:
					{
						if (sv.Expression == null) throw new TsqlError(40000, "The SQL Server stand-in does not support cursors.", 16, true);
						if (sv.AssignmentKind != AssignmentKind.Equals) throw new TsqlError(40000, "The SQL Server stand-in does not support compound assignment.", 16, true);
						SetVar(f, sv.Variable.Name, Eval(sv.Expression, f));
						break;
					}
				case PredicateSetStatement ps:
					// Only NOCOUNT among these ON/OFF options has an effect here; options such as
					// ANSI_NULLS, QUOTED_IDENTIFIER or XACT_ABORT are accepted and ignored, unlike
					// SQL Server.
					if ((ps.Options & SetOptions.NoCount) != 0) NoCount = ps.IsOn;
					break;
				case SetRowCountStatement rc: RowCountLimit = (int)SqlType.ToLong(Eval(rc.NumberRows, f) ?? 0L); break;
				case SelectStatement s: DoSelect(s, f); break;
				case InsertStatement ins: DoInsert(ins.InsertSpecification, f, ins.WithCtesAndXmlNamespaces); break;
				case UpdateStatement up:
					{
						var t = new Tr(this, f);
						string sql = t.Update(up.UpdateSpecification, out _);
						Dml(Exec(sql, t), 0xC5, f);
						break;
					}
				case DeleteStatement del:
					{
						var t = new Tr(this, f);
						Dml(Exec(t.Delete(del.DeleteSpecification), t), 0xC4, f);
						break;
					}
				case ExecuteStatement ex: DoExecute(ex.ExecuteSpecification, f); break;
				case BeginTransactionStatement _: BeginTran(); break;
				case CommitTransactionStatement _: CommitTran(); break;
				case RollbackTransactionStatement _: RollbackTran(); break;
				case RaiseErrorStatement re: RaiseError(re, f); break;
				case PrintStatement pr:
					Out.Error(new TsqlError(0, SqlType.ToText(Eval(pr.Expression, f) ?? ""), 0) { Proc = f.ProcName }, true);
					break;
				case UseStatement u: Use(u.DatabaseName.Value); break;
				default:
					if (Ddl(st, f)) break;
					string tn = st.GetType().Name;
					// Other SET statements, permission statements, DBCC, CHECKPOINT, ALTER
					// DATABASE and user, login, role and authorization statements succeed without
					// doing anything, unlike SQL Server.
					if (tn.StartsWith("Set") || tn.StartsWith("Grant") || tn.StartsWith("Deny") || tn.StartsWith("Revoke") || tn.StartsWith("Dbcc") || tn.StartsWith("Checkpoint")
						|| tn.StartsWith("AlterDatabase") || tn.StartsWith("CreateUser") || tn.StartsWith("CreateLogin") || tn.StartsWith("AlterAuthorization")
						|| tn.StartsWith("CreateRole") || tn.StartsWith("AlterRole") || tn.StartsWith("DropUser") || tn.StartsWith("DropLogin") || tn.StartsWith("DropRole"))
						break;
					throw new TsqlError(40000, "The SQL Server stand-in does not support " + tn + ".", 16, true);
			}
			Error = 0;
			return Flow.Next;
		}

		Var GetVar(Frame f, string name)
		{
			if (!f.Vars.TryGetValue(name, out var v) || v.Table != null) throw new TsqlError(137, "Must declare the scalar variable \"" + name + "\".", 15, true);
			return v;
		}

		public void SetVar(Frame f, string name, object value) { var v = GetVar(f, name); v.Value = v.Type.Coerce(value); }

		public object Eval(ScalarExpression e, Frame f)
		{
			var t = new Tr(this, f);
			return Scalar("SELECT " + t.Expr(e), t);
		}

		bool Truth(BooleanExpression b, Frame f)
		{
			var t = new Tr(this, f);
			return Scalar("SELECT CASE WHEN " + t.Cond(b) + " THEN 1 ELSE 0 END", t) is long l && l == 1;
		}

		void Dml(int n, int curCmd, Frame f)
		{
			RowCount = n;
			Out.Done(DoneToken(f), NoCount ? 0 : 0x10, curCmd, n);
		}

		void Use(string db)
		{
			Alias(db);
			string old = Database; Database = ProperName(db);
			Out.EnvChange(1, Database, old);
		}

		// ---- SELECT ----

		void DoSelect(SelectStatement s, Frame f)
		{
			var t = new Tr(this, f);
			string sql = t.Select(s);
			if (t.Assign.Count > 0)
			{
				if (s.Into != null) throw new TsqlError(40000, "SELECT INTO with variable assignment is not supported.", 16, true);
				var rows = Rows(sql, t);
				foreach (var row in rows)
					for (int i = 0; i < t.Assign.Count; i++)
						SetVar(f, t.Assign[i], row[i]);
				RowCount = rows.Count;
				return;
			}
			var (cols, data) = Query(sql, t);
			if (s.Into != null) { SelectInto(s.Into, cols, data, t, f); return; }
			Send(cols, data, f);
		}

		public (List<(string name, SqlType type)> cols, List<object[]> rows) Query(string sql, Tr t)
		{
			var cols = new List<(string name, SqlType type)>(); var rows = new List<object[]>();
			try
			{
				using (var c = Cmd(sql, t))
				using (var r = c.ExecuteReader())
				{
					int n = r.FieldCount;
					var schema = r.GetSchemaTable();
					for (int i = 0; i < n; i++)
					{
						var spec = t.Result != null && i < t.Result.Count ? t.Result[i] : default;
						SqlType type = null;
						var sr = schema.Rows[i];
						if (sr["BaseColumnName"] is string bc && bc != "" && sr["BaseTableName"] is string bt && bt != "")
							type = Table(sr["BaseCatalogName"] as string ?? "main", bt)?.Cols.FirstOrDefault(x => x.Name.Equals(bc, StringComparison.OrdinalIgnoreCase))?.Type;
						cols.Add((t.Result != null ? spec.name : r.GetName(i), type ?? spec.type));
					}
					while (r.Read())
					{
						if (RowCountLimit > 0 && rows.Count >= RowCountLimit) break;
						var v = new object[n]; r.GetValues(v);
						for (int i = 0; i < n; i++) if (v[i] is DBNull) v[i] = null;
						rows.Add(v);
					}
				}
			}
			catch (SqliteException e) { throw Map(e); }
			if (t.IdentityColumn >= 0) for (int i = 0; i < rows.Count; i++) rows[i][t.IdentityColumn] = (long)i + 1;
			for (int i = 0; i < cols.Count; i++)
			{
				if (cols[i].type != null) continue;
				var vals = rows.Select(x => x[i]).Where(x => x != null).ToList();
				var type = vals.Count == 0 ? SqlType.NVarChar : vals.All(x => x is long) ? (vals.All(x => (long)x >= int.MinValue && (long)x <= int.MaxValue) ? SqlType.Int : SqlType.BigInt)
					: vals.All(x => x is long || x is double) ? SqlType.Float : vals.All(x => x is byte[]) ? SqlType.VarBinary
					: vals.All(x => x is string s && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$")) ? SqlType.DateTime : SqlType.NVarChar;
				cols[i] = (cols[i].name, type);
			}
			RowCount = rows.Count;
			return (cols, rows);
		}

		void Send(List<(string name, SqlType type)> cols, List<object[]> rows, Frame f)
		{
			if (Capture != null) { Capture.AddRange(rows); return; }
			Out.ColMetadata(cols);
			foreach (var r in rows) Out.Row(cols, r);
			Out.Done(DoneToken(f), NoCount ? 0 : 0x10, 0xC1, rows.Count);
		}

		void SelectInto(SchemaObjectName into, List<(string name, SqlType type)> cols, List<object[]> rows, Tr t, Frame f)
		{
			string q = t.TableName(into, out var alias, out var name);
			if (cols.Any(c => string.IsNullOrEmpty(c.name))) throw new TsqlError(1038, "An object or column name is missing or empty.", 16, true);
			Exec("CREATE TABLE " + q + " (" + string.Join(", ", cols.Select((c, i) => "[" + c.name + "] " +
				(i == t.IdentityColumn ? "INTEGER PRIMARY KEY AUTOINCREMENT" : c.type.Decl + (c.type.IsString ? " COLLATE CI" : "")))) + ")");
			if (alias == "temp" && f.InProc) f.Temp.Add(name);
			SchemaChanged();
			InsertRows(q, cols.Select(c => c.name).ToList(), rows);
			if (t.IdentityColumn >= 0 && rows.Count > 0) Identity = rows.Count;
			Dml(rows.Count, 0xC1, f);
		}

		void InsertRows(string table, List<string> cols, List<object[]> rows)
		{
			string sql = "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => "[" + c + "]")) + ") VALUES (" + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")";
			foreach (var row in rows)
			{
				if (row.Length != cols.Count) throw new TsqlError(213, "Column name or number of supplied values does not match table definition.", 16, true);
				var t = new Tr(null, null);
				for (int i = 0; i < cols.Count; i++) t.Params["@p" + i] = i < row.Length ? row[i] : null;
				Exec(sql, t);
			}
		}

		// ---- INSERT ----

		void DoInsert(InsertSpecification spec, Frame f, WithCtesAndXmlNamespaces with)
		{
			if (with != null) throw new TsqlError(40000, "The SQL Server stand-in does not support WITH before INSERT.", 16, true);
			var t = new Tr(this, f);
			if (spec.InsertSource is ExecuteInsertSource es)
			{
				var saved = Capture; Capture = new List<object[]>();
				List<object[]> rows;
				try { DoExecute(es.Execute, f); rows = Capture; }
				finally { Capture = saved; }
				string target = t.Target(spec.Target, out var ti0, out _);
				var cols = spec.Columns.Count > 0 ? spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList() : ti0.Cols.Where(c => !c.Identity).Select(c => c.Name).ToList();
				InsertRows(target, cols, rows.Select(r => r.Select((v, i) => i < cols.Count ? ti0.Cols.FirstOrDefault(x => x.Name.Equals(cols[i], StringComparison.OrdinalIgnoreCase))?.Type.Coerce(v) ?? v : v).ToArray()).ToList());
				if (ti0.Identity != null && rows.Count > 0) Identity = SQLitePCL.raw.sqlite3_last_insert_rowid(Db.Handle);
				Dml(rows.Count, 0xC3, f);
				return;
			}
			string sql = t.Insert(spec, out var ti, out _);
			int n = Exec(sql, t);
			if (ti.Identity != null && n > 0) Identity = SQLitePCL.raw.sqlite3_last_insert_rowid(Db.Handle);
			Dml(n, 0xC3, f);
		}

		// ---- EXEC ----

		void DoExecute(ExecuteSpecification spec, Frame f)
		{
			if (spec.ExecutableEntity is ExecutableStringList sl)
			{
				string sql = string.Concat(sl.Strings.Select(s => SqlType.ToText(Eval(s, f) ?? "")));
				var df = new Frame { InProc = f.InProc, ProcName = f.ProcName, Db = f.Db };
				bool nc = NoCount; int rl = RowCountLimit;
				try { RunBatch(sql, df); } finally { DropFrameTables(df); NoCount = nc; RowCountLimit = rl; }
				return;
			}
			var pr = spec.ExecutableEntity as ExecutableProcedureReference;
			var pref = pr?.ProcedureReference;
			string name;
			if (pref?.ProcedureReference != null)
			{
				var so = pref.ProcedureReference.Name;
				name = string.Join(".", new[] { so.DatabaseIdentifier?.Value, so.SchemaIdentifier?.Value, so.BaseIdentifier.Value }.Where(x => x != null).Select(x => "[" + x + "]"));
				if (so.DatabaseIdentifier != null && so.SchemaIdentifier == null) name = "[" + so.DatabaseIdentifier.Value + "]..[" + so.BaseIdentifier.Value + "]";
			}
			else if (pref?.ProcedureVariable != null) name = SqlType.ToText(GetVar(f, pref.ProcedureVariable.Name).Value);
			else throw new TsqlError(40000, "The SQL Server stand-in does not support this EXECUTE.", 16, true);
			var args = new List<Arg>();
			foreach (var p in spec.ExecutableEntity.Parameters)
			{
				var a = new Arg { Name = p.Variable?.Name, Output = p.IsOutput, Ordinal = args.Count };
				if (p.ParameterValue is DefaultLiteral) a.Default = true;
				else if (p.ParameterValue is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Count == 1) a.Value = cr.MultiPartIdentifier.Identifiers[0].Value; // bare word
				else { a.Value = Eval(p.ParameterValue, f); a.Type = new Tr(this, f).TypeOf(p.ParameterValue); }
				if (p.IsOutput && p.ParameterValue is VariableReference vr) a.CallerVar = vr.Name;
				args.Add(a);
			}
			int rc = CallProc(name, args, f, false);
			foreach (var a in args.Where(x => x.CallerVar != null)) SetVar(f, a.CallerVar, a.Value);
			if (spec.Variable != null) SetVar(f, spec.Variable.Name, (long)rc);
		}

		static List<string> SplitName(string name)
		{
			var parts = new List<string>(); var cur = new System.Text.StringBuilder(); bool br = false;
			foreach (char c in name.Trim())
			{
				if (c == '[' && !br) br = true;
				else if (c == ']' && br) br = false;
				else if (c == '.' && !br) { parts.Add(cur.ToString()); cur.Clear(); }
				else if (c != '"') cur.Append(c);
			}
			parts.Add(cur.ToString());
			return parts;
		}

		/// <summary>
		/// These system procedures return 0 without acting, so logins, users, roles, passwords and
		/// server or database options are never changed by them.
		/// </summary>
		static readonly HashSet<string> noOps = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
			"sp_grantdbaccess", "sp_revokedbaccess", "sp_addrolemember", "sp_droprolemember", "sp_adduser", "sp_dropuser", "sp_addlogin", "sp_droplogin", "sp_grantlogin",
			"sp_defaultdb", "sp_dbcmptlevel", "sp_dboption", "sp_changedbowner", "sp_addrole", "sp_droprole", "sp_password", "sp_configure", "sp_reset_connection" };

		public int CallProc(string fullName, List<Arg> args, Frame caller, bool rpc)
		{
			var parts = SplitName(fullName);
			string name = parts[parts.Count - 1], db = parts.Count >= 3 && parts[parts.Count - 3] != "" ? parts[parts.Count - 3] : caller.Db ?? Database;
			switch (name.ToLowerInvariant())
			{
				case "sp_executesql": return ExecuteSql(args, caller);
				case "sp_addapprole": case "sp_setapprole": case "sp_dropapprole": case "sp_unsetapprole": return AppRole(name.ToLowerInvariant(), args, db);
			}
			if (noOps.Contains(name)) return 0;
			string alias = Alias(db);
			var text = Scalar("SELECT sql FROM [" + alias + "].__objects WHERE name = $n AND type = 'P'", Tr.With("$n", name)) as string;
			if (text == null) throw new TsqlError(2812, "Could not find stored procedure '" + name + "'.", 16, true);
			var body = Parse(text).Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().FirstOrDefault()
				?? throw new TsqlError(2812, "Stored procedure '" + name + "' could not be read.", 16, true);
			var pf = new Frame { InProc = true, ProcName = name, Db = ProperName(db) };
			var named = args.Where(a => !string.IsNullOrEmpty(a.Name)).ToList();
			for (int i = 0; i < body.Parameters.Count; i++)
			{
				var p = body.Parameters[i]; string pn = p.VariableName.Value; var type = SqlType.From(p.DataType);
				var a = named.FirstOrDefault(x => string.Equals(x.Name.TrimStart('@'), pn.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
					?? (i < args.Count && string.IsNullOrEmpty(args[i].Name) ? args[i] : null);
				object v;
				if (a != null && !a.Default) v = type.Coerce(a.Value);
				else if (p.Value != null) v = type.Coerce(Eval(p.Value, pf));
				else if (a != null && a.Output) v = null;
				else throw new TsqlError(201, "Procedure or function '" + name + "' expects parameter '" + pn + "', which was not supplied.", 16);
				pf.Vars[pn] = new Var { Type = type, Value = v };
				if (a != null) a.Param = pn;
			}
			var extra = named.FirstOrDefault(a => a.Param == null);
			if (extra != null) throw new TsqlError(8145, extra.Name + " is not a parameter for procedure " + name + ".", 16);
			bool nc = NoCount; int rl = RowCountLimit;
			try { if (body.StatementList != null) RunList(body.StatementList.Statements, pf); }
			finally { DropFrameTables(pf); NoCount = nc; RowCountLimit = rl; }
			foreach (var a in args.Where(x => x.Output && x.Param != null)) a.Value = pf.Vars[a.Param].Value;
			return pf.ReturnValue ?? 0;
		}

		int ExecuteSql(List<Arg> args, Frame caller)
		{
			var stmt = args.FirstOrDefault(a => string.Equals(a.Name, "@stmt", StringComparison.OrdinalIgnoreCase)) ?? args.FirstOrDefault();
			if (stmt?.Value == null) return 0;
			var decl = args.FirstOrDefault(a => string.Equals(a.Name, "@params", StringComparison.OrdinalIgnoreCase)) ?? (args.Count > 1 && string.IsNullOrEmpty(args[1].Name) ? args[1] : null);
			var ef = new Frame { InProc = true, ProcName = caller.ProcName, Db = caller.Db };
			string d = decl?.Value as string;
			if (!string.IsNullOrWhiteSpace(d))
				foreach (var ds in Parse("DECLARE " + Regex.Replace(d, @"\b(OUTPUT|OUT|READONLY)\b", "", RegexOptions.IgnoreCase)).Batches[0].Statements.OfType<DeclareVariableStatement>())
					foreach (var el in ds.Declarations) ef.Vars[el.VariableName.Value] = new Var { Type = SqlType.From(el.DataType) };
			foreach (var a in args.Where(a => a != stmt && a != decl))
			{
				if (string.IsNullOrEmpty(a.Name) || !ef.Vars.TryGetValue(a.Name, out var v)) throw new TsqlError(8145, (a.Name ?? "") + " is not a parameter for procedure sp_executesql.", 16);
				if (!a.Default) v.Value = v.Type.Coerce(a.Value);
				a.Param = a.Name;
			}
			bool nc = NoCount; int rl = RowCountLimit;
			try { RunBatch(SqlType.ToText(stmt.Value), ef); }
			finally { DropFrameTables(ef); NoCount = nc; RowCountLimit = rl; }
			foreach (var a in args.Where(x => x.Output && x.Param != null)) a.Value = ef.Vars[a.Param].Value;
			return 0;
		}

		int AppRole(string proc, List<Arg> args, string db)
		{
			string Get(string n, int i) => SqlType.ToText(args.FirstOrDefault(a => string.Equals(a.Name, n, StringComparison.OrdinalIgnoreCase))?.Value
				?? (i < args.Count && string.IsNullOrEmpty(args[i].Name) ? args[i].Value : null) ?? "");
			string role = Get("@rolename", 0), pw = Get(proc == "sp_setapprole" ? "@password" : "@password", 1), alias = Alias(db);
			var t = Tr.With("$n", role); t.Params["$p"] = pw;
			switch (proc)
			{
				case "sp_addapprole":
					if (Scalar("SELECT count(*) FROM [" + alias + "].__approles WHERE name = $n", t) is long c && c > 0)
						throw new TsqlError(15023, "User, group, or role '" + role + "' already exists in the current database.");
					Exec("INSERT INTO [" + alias + "].__approles (name, password) VALUES ($n, $p)", t);
					break;
				case "sp_dropapprole": Exec("DELETE FROM [" + alias + "].__approles WHERE name = $n", t); break;
				// sp_unsetapprole here just clears the active role, while SQL Server also requires
				// the cookie returned by sp_setapprole.
				case "sp_unsetapprole": ActiveAppRole = null; break;
				default:
					if (!(Scalar("SELECT count(*) FROM [" + alias + "].__approles WHERE name = $n AND password = $p COLLATE BINARY", t) is long k && k > 0))
						throw new TsqlError(15151, "Cannot find the application role '" + role + "', because it does not exist or the password is wrong.");
					ActiveAppRole = role;
					break;
			}
			return 0;
		}

		void RaiseError(RaiseErrorStatement re, Frame f)
		{
			object first = Eval(re.FirstParameter, f);
			// A numeric first argument is not looked up in sys.messages as SQL Server does; the
			// message text becomes "Error" followed by the number. A string message gets number
			// 50000, as in SQL Server.
			int number = first is long l ? (int)l : 50000;
			string msg = first is long ? "Error " + number : SqlType.ToText(first ?? "");
			int sev = (int)SqlType.ToLong(Eval(re.SecondParameter, f) ?? 16L), state = (int)SqlType.ToLong(Eval(re.ThirdParameter, f) ?? 1L);
			var args = re.OptionalParameters.Select(p => Eval(p, f)).ToList(); int ai = 0;
			// Flags, width and precision are matched but not applied, so %5d or %.3s print the
			// whole unpadded value, unlike SQL Server.
			msg = Regex.Replace(msg, @"%[-+ #0]*(\d+|\*)?(\.\d+)?[lh]?([sdiuoxX])", m =>
			{
				if (ai >= args.Count) return "(null)";
				var v = args[ai++];
				return v == null ? "(null)" : m.Groups[3].Value == "s" ? SqlType.ToText(v) : SqlType.ToLong(v).ToString();
			}).Replace("%%", "%");
			var e = new TsqlError(number, msg, (byte)Math.Min(25, Math.Max(0, sev))) { State = (byte)state, Proc = f.ProcName };
			// The WITH LOG, NOWAIT and SETERROR options are not read; with SETERROR, SQL Server
			// would set @@ERROR even for severity 10 or lower.
			if (sev >= 11) throw e;
			Out.Error(e, true);
		}

		void DropFrameTables(Frame f)
		{
			foreach (var t in f.Temp)
				try { Exec("DROP TABLE IF EXISTS temp.[" + t + "]"); } catch (TsqlError) { }
			if (f.Temp.Count > 0) SchemaChanged();
			f.Temp.Clear();
		}
	}
}
