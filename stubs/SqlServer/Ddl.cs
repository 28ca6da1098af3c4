// Stand-in for Microsoft SQL Server, written for this project: databases, tables, indexes, views and stored
// procedures (CREATE/ALTER/DROP), kept as SQLite files, tables and T-SQL text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	partial class Session
	{
		bool Ddl(TSqlStatement st, Frame f)
		{
			switch (st)
			{
				case CreateDatabaseStatement cd: CreateDatabase(cd.DatabaseName.Value); break;
				case DropDatabaseStatement dd:
					foreach (var d in dd.Databases) DropDatabase(d.Value, dd.IsIfExists);
					break;
				case CreateTableStatement ct: CreateTable(ct, f); break;
				case AlterTableAddTableElementStatement at: AlterAdd(at, f); break;
				// ALTER TABLE CHECK/NOCHECK CONSTRAINT and ALTER TABLE ... SET are accepted and
				// ignored here, whereas SQL Server applies them to the table.
				case AlterTableConstraintModificationStatement _: case AlterTableSetStatement _: break;
				case CreateIndexStatement ci:
					{
						new Tr(this, f).TableName(ci.OnName, out var a, out var n);
						Exec("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX [" + a + "].[" + n + "." + ci.Name.Value + "] ON [" + n + "] (" +
							string.Join(", ", ci.Columns.Select(c => "[" + c.Column.MultiPartIdentifier.Identifiers.Last().Value + "]" + (c.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")");
						SchemaChanged();
						break;
					}
				case DropIndexStatement di:
					foreach (var c in di.DropIndexClauses)
					{
						// Both DROP INDEX forms always run with IF EXISTS, so naming a missing
						// index succeeds silently; SQL Server raises error 3701 unless the
						// statement itself says IF EXISTS.
						if (c is DropIndexClause dc) { new Tr(this, f).TableName(dc.Object, out var a, out var n); Exec("DROP INDEX IF EXISTS [" + a + "].[" + n + "." + dc.Index.Value + "]"); }
						else if (c is BackwardsCompatibleDropIndexClause bc)
						{
							var so = bc.Index; string alias = so.DatabaseIdentifier != null ? Alias(so.DatabaseIdentifier.Value) : CurAlias(f);
							Exec("DROP INDEX IF EXISTS [" + alias + "].[" + so.SchemaIdentifier?.Value + "." + so.BaseIdentifier.Value + "]");
						}
					}
					SchemaChanged();
					break;
				case DropTableStatement dt:
					foreach (var o in dt.Objects)
					{
						string q = new Tr(this, f).TableName(o, out var a, out var n);
						if (!dt.IsIfExists && Table(a, n) == null) throw new TsqlError(3701, "Cannot drop the table '" + n + "', because it does not exist or you do not have permission.", 11, true);
						Exec("DROP TABLE IF EXISTS " + q);
					}
					SchemaChanged();
					break;
				case DropViewStatement dv:
					foreach (var o in dv.Objects)
					{
						string q = new Tr(this, f).TableName(o, out _, out _);
						Exec("DROP VIEW " + (dv.IsIfExists ? "IF EXISTS " : "") + q);
					}
					SchemaChanged();
					break;
				case DropProcedureStatement dp:
					foreach (var o in dp.Objects)
					{
						new Tr(this, f).TableName(o, out var a, out var n);
						if (Exec("DELETE FROM [" + a + "].__objects WHERE name = $n AND type = 'P'", Tr.With("$n", n)) == 0 && !dp.IsIfExists)
							throw new TsqlError(3701, "Cannot drop the procedure '" + n + "', because it does not exist or you do not have permission.", 11, true);
					}
					break;
				case ProcedureStatementBody pb:
					{
						new Tr(this, f).TableName(pb.ProcedureReference.Name, out var a, out var n);
						string text = batchText.Substring(pb.StartOffset, pb.FragmentLength);
						var t = Tr.With("$n", n); t.Params["$s"] = text;
						// ALTER PROCEDURE on a procedure that does not exist stores it here
						// through INSERT OR REPLACE, where SQL Server fails with error 208.
						if (pb is CreateProcedureStatement && Scalar("SELECT count(*) FROM [" + a + "].__objects WHERE name = $n", t) is long c && c > 0)
							throw new TsqlError(2714, "There is already an object named '" + n + "' in the database.", 16, true);
						Exec("INSERT OR REPLACE INTO [" + a + "].__objects (name, type, sql) VALUES ($n, 'P', $s)", t);
						break;
					}
				case ViewStatementBody vb:
					{
						var t = new Tr(this, f) { NoVariables = true };
						string q = t.TableName(vb.SchemaObjectName, out var va, out _);
						t.ViewAlias = va;
						string sql = t.Select(vb.SelectStatement);
						// ALTER VIEW on a missing view likewise creates the view instead of
						// failing as SQL Server does.
						if (!(vb is CreateViewStatement)) Exec("DROP VIEW IF EXISTS " + q);
						Exec("CREATE VIEW " + q + (vb.Columns.Count > 0 ? "(" + string.Join(", ", vb.Columns.Select(c => "[" + c.Value + "]")) + ")" : "") + " AS " + sql, t);
						SchemaChanged();
						break;
					}
				default: return false;
			}
			return true;
		}

		void CreateDatabase(string name)
		{
			lock (Catalog.DbLock)
			{
				if (Catalog.DbFile(name) != null) throw new TsqlError(1801, "Database '" + name + "' already exists. Choose a different database name.", 16, true);
				string path = Path.Combine(Catalog.DataDir, name + ".db");
				foreach (var x in new[] { "-wal", "-shm", "-journal" }) File.Delete(path + x);
				Catalog.InitFile(path);
				Catalog.DbGeneration.AddOrUpdate(name.ToLowerInvariant(), 1, (k, g) => g + 1);
			}
		}

		void DropDatabase(string name, bool ifExists)
		{
			lock (Catalog.DbLock)
			{
				string file = Catalog.DbFile(name);
				if (file == null) { if (ifExists) return; throw new TsqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.", 11, true); }
				if (name.Equals("master", StringComparison.OrdinalIgnoreCase) || name.Equals(Database, StringComparison.OrdinalIgnoreCase))
					throw new TsqlError(3702, "Cannot drop database \"" + name + "\" because it is currently in use.", 16, true);
				Detach(name);
				Catalog.DbGeneration.AddOrUpdate(name.ToLowerInvariant(), 1, (k, g) => g + 1);
				foreach (var x in new[] { "", "-wal", "-shm", "-journal" }) File.Delete(file + x);
				SchemaChanged();
			}
		}

		void CreateTable(CreateTableStatement ct, Frame f)
		{
			string q = new Tr(this, f).TableName(ct.SchemaObjectName, out var alias, out var name);
			Exec("CREATE TABLE " + q + " (\n " + TableItems(ct.Definition, f, alias, name, out var seed) + ")");
			if (seed.HasValue && seed != 1) Exec("INSERT INTO [" + alias + "].sqlite_sequence (name, seq) VALUES ($n, " + (seed - 1) + ")", Tr.With("$n", name));
			if (alias == "temp" && f.InProc) f.Temp.Add(name);
			SchemaChanged();
		}

		// The column and constraint list of a CREATE TABLE, one item a line (",\n ") so that a rebuild can edit it.
		string TableItems(TableDefinition def, Frame f, string alias, string table, out long? seed)
		{
			var t = new Tr(this, f) { NoVariables = true };
			var identity = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
			seed = identity == null ? null : identity.IdentityOptions.IdentitySeed != null ? SqlType.ToLong(Eval(identity.IdentityOptions.IdentitySeed, f)) : 1;
			var items = def.ColumnDefinitions.Select(c => ColumnItem(c, t, identity)).ToList();
			foreach (var c in def.TableConstraints)
			{
				string item = ConstraintItem(c, t, identity);
				if (item != null) items.Add(item);
			}
			return string.Join(",\n ", items);
		}

		string ColumnItem(ColumnDefinition c, Tr t, ColumnDefinition identity)
		{
			string name = "[" + c.ColumnIdentifier.Value + "] ";
			if (c.ComputedColumnExpression != null) return name + "AS (" + t.Expr(c.ComputedColumnExpression) + ")";
			var type = SqlType.From(c.DataType);
			// The IDENTITY column becomes SQLite's rowid key, so it is also unique and the table's
			// primary key, which SQL Server does not imply. Only the seed is read, so an increment
			// other than 1 is not applied.
			string s = name + (c == identity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : type.Decl);
			foreach (var k in c.Constraints)
			{
				switch (k)
				{
					case NullableConstraintDefinition n: if (!n.Nullable) s += " NOT NULL"; break;
					case UniqueConstraintDefinition u:
						if (c == identity && u.IsPrimaryKey) break;
						// When an identity column exists, any other PRIMARY KEY is written only as
						// UNIQUE. SQL Server makes primary key columns implicitly NOT NULL, but
						// nothing here adds NOT NULL, so SQLite's rules decide whether NULLs get
						// in.
						s += u.IsPrimaryKey && identity == null ? " PRIMARY KEY" : " UNIQUE";
						break;
					case ForeignKeyConstraintDefinition fk: s += References(fk); break;
					case CheckConstraintDefinition ck: s += " CHECK (" + t.Cond(ck.CheckCondition) + ")"; break;
					case DefaultConstraintDefinition d: s += " DEFAULT (" + t.Expr(d.Expression) + ")"; break;
				}
			}
			if (c.DefaultConstraint != null) s += " DEFAULT (" + t.Expr(c.DefaultConstraint.Expression) + ")";
			// Every string column gets the CI collation, and any COLLATE clause written on the
			// column is not read, whereas SQL Server applies the declared collation.
			if (type.IsString && c != identity) s += " COLLATE CI";
			return s;
		}

		static string Cols(IEnumerable<ColumnReferenceExpression> cols) => string.Join(", ", cols.Select(c => "[" + c.MultiPartIdentifier.Identifiers.Last().Value + "]"));

		static string References(ForeignKeyConstraintDefinition fk) =>
			" REFERENCES [" + fk.ReferenceTableName.BaseIdentifier.Value + "]" + (fk.ReferencedTableColumns.Count > 0 ? " (" + string.Join(", ", fk.ReferencedTableColumns.Select(c => "[" + c.Value + "]")) + ")" : "")
			+ Action("DELETE", fk.DeleteAction) + Action("UPDATE", fk.UpdateAction);

		static string Action(string on, DeleteUpdateAction a) =>
			a == DeleteUpdateAction.Cascade ? " ON " + on + " CASCADE" : a == DeleteUpdateAction.SetNull ? " ON " + on + " SET NULL" : a == DeleteUpdateAction.SetDefault ? " ON " + on + " SET DEFAULT" : "";

		string ConstraintItem(ConstraintDefinition c, Tr t, ColumnDefinition identity)
		{
			string name = c.ConstraintIdentifier != null ? "CONSTRAINT [" + c.ConstraintIdentifier.Value + "] " : "";
			switch (c)
			{
				case UniqueConstraintDefinition u:
					{
						var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
						if (u.IsPrimaryKey && identity != null && cols.Count == 1 && cols[0].Equals(identity.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)) return null;
						return name + (u.IsPrimaryKey && identity == null ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", cols.Select(x => "[" + x + "]")) + ")";
					}
				case ForeignKeyConstraintDefinition fk:
					return name + "FOREIGN KEY (" + string.Join(", ", fk.Columns.Select(x => "[" + x.Value + "]")) + ")" + References(fk);
				case CheckConstraintDefinition ck: return name + "CHECK (" + t.Cond(ck.CheckCondition) + ")";
			}
			return null;
		}

		void AlterAdd(AlterTableAddTableElementStatement at, Frame f)
		{
			var t = new Tr(this, f) { NoVariables = true };
			string q = t.TableName(at.SchemaObjectName, out var alias, out var name);
			var ti = Table(alias, name) ?? throw new TsqlError(208, "Invalid object name '" + name + "'.", 16, true);
			var identity = ti.Identity;
			foreach (var c in at.Definition.ColumnDefinitions)
			{
				string item = ColumnItem(c, t, null);
				if (TranCount > 0) Exec("ALTER TABLE " + q + " ADD COLUMN " + item);
				else Rebuild(alias, name, items => { int k = items.FindIndex(i => !i.StartsWith("[")); items.Insert(k < 0 ? items.Count : k, item); return items; });
				SchemaChanged();
			}
			foreach (var c in at.Definition.TableConstraints)
			{
				if (c is UniqueConstraintDefinition u)
				{
					var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
					if (u.IsPrimaryKey && identity != null && cols.Count == 1 && cols[0].Equals(identity.Name, StringComparison.OrdinalIgnoreCase)) continue;
					string ix = c.ConstraintIdentifier?.Value ?? (u.IsPrimaryKey ? "PK" : "UQ") + "_" + string.Join("_", cols);
					Exec("CREATE UNIQUE INDEX [" + alias + "].[" + name + "." + ix + "] ON [" + name + "] (" + string.Join(", ", cols.Select(x => "[" + x + "]")) + ")");
				}
				else if (c is DefaultConstraintDefinition d)
				{
					string col = "[" + d.Column.Value + "] ";
					Rebuild(alias, name, items => items.Select(i => i.StartsWith(col, StringComparison.OrdinalIgnoreCase) ? InsertDefault(i, " DEFAULT (" + t.Expr(d.Expression) + ")") : i).ToList());
				}
				else
				{
					string item = ConstraintItem(c, t, null);
					if (item != null) Rebuild(alias, name, items => { items.Add(item); return items; });
				}
				SchemaChanged();
			}
		}

		static string InsertDefault(string item, string def)
		{
			int k = item.IndexOf(" COLLATE CI", StringComparison.Ordinal);
			return k < 0 ? item + def : item.Insert(k, def);
		}

		// Recreates a table from its edited column/constraint list, keeping rows, indexes and the identity counter.
		void Rebuild(string alias, string name, Func<List<string>, List<string>> edit)
		{
			// SQL Server allows these ALTER TABLE changes inside a transaction, but here any
			// change that needs a rebuild fails with error 40000 while a transaction is open.
			if (TranCount > 0) throw new TsqlError(40000, "The SQL Server stand-in cannot alter a table inside a transaction.", 16, true);
			var t = Tr.With("$n", name);
			string sql = Scalar("SELECT sql FROM [" + alias + "].sqlite_master WHERE type = 'table' AND name = $n COLLATE NOCASE", t) as string
				?? throw new TsqlError(208, "Invalid object name '" + name + "'.", 16, true);
			int open = sql.IndexOf("(\n ", StringComparison.Ordinal);
			var items = edit(sql.Substring(open + 3, sql.Length - open - 4).Split(",\n ").ToList());
			var indexes = Rows("SELECT name, sql FROM [" + alias + "].sqlite_master WHERE type = 'index' AND tbl_name = $n COLLATE NOCASE AND sql IS NOT NULL", t);
			var old = Table(alias, name).Cols.Select(c => c.Name).ToList();
			var seq = Scalar("SELECT count(*) FROM [" + alias + "].sqlite_master WHERE name = 'sqlite_sequence'", null) is long hs && hs > 0
				? Scalar("SELECT seq FROM [" + alias + "].sqlite_sequence WHERE name = $n COLLATE NOCASE", t) : null;
			Exec("PRAGMA foreign_keys=OFF; PRAGMA legacy_alter_table=ON;");
			try
			{
				Exec("BEGIN");
				try
				{
					Exec("CREATE TABLE [" + alias + "].[" + name + "__new] (\n " + string.Join(",\n ", items) + ")");
					SchemaChanged();
					var keep = Table(alias, name + "__new").Cols.Select(c => c.Name).Where(c => old.Contains(c, StringComparer.OrdinalIgnoreCase)).Select(c => "[" + c + "]");
					string cl = string.Join(", ", keep);
					Exec("INSERT INTO [" + alias + "].[" + name + "__new] (" + cl + ") SELECT " + cl + " FROM [" + alias + "].[" + name + "]");
					Exec("DROP TABLE [" + alias + "].[" + name + "]");
					Exec("ALTER TABLE [" + alias + "].[" + name + "__new] RENAME TO [" + name + "]");
					foreach (var ix in indexes) Exec(((string)ix[1]).Replace("INDEX [" + ix[0] + "]", "INDEX [" + alias + "].[" + ix[0] + "]"));
					if (seq != null) Exec("UPDATE [" + alias + "].sqlite_sequence SET seq = max(seq, " + Convert.ToInt64(seq) + ") WHERE name = $n", t);
					Exec("COMMIT");
				}
				catch { Exec("ROLLBACK"); throw; }
			}
			finally { Exec("PRAGMA foreign_keys=ON; PRAGMA legacy_alter_table=OFF;"); SchemaChanged(); }
		}

		// ---- object lookups for OBJECT_ID, OBJECTPROPERTY, IDENT_CURRENT ----

		public object ObjectId(string name, string type)
		{
			var parts = SplitName(name);
			string n = parts[parts.Count - 1], db = parts.Count >= 3 ? parts[parts.Count - 3] : null;
			string alias = n.StartsWith("#") ? "temp" : Alias(string.IsNullOrEmpty(db) ? Database : db);
			var o = Objects(alias).FirstOrDefault(x => x.name.Equals(n, StringComparison.OrdinalIgnoreCase));
			if (o.name == null || (!string.IsNullOrEmpty(type) && !type.Trim().Equals(o.type, StringComparison.OrdinalIgnoreCase))) return null;
			return (long)Functions.ObjId(alias, o.name);
		}

		public (string name, string type)? ObjectById(long id)
		{
			string alias = Alias(Database);
			foreach (var o in Objects(alias).Concat(Objects("temp")))
				if (Functions.ObjId(alias, o.name) == id || Functions.ObjId("temp", o.name) == id) return o;
			return null;
		}

		List<(string name, string type)> Objects(string alias) =>
			Rows("SELECT name, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'I' END FROM [" + alias + "].sqlite_master WHERE name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\'" +
				(alias == "temp" ? "" : " UNION ALL SELECT name, type FROM [" + alias + "].__objects"), null).Select(r => ((string)r[0], (string)r[1])).ToList();

		public object IdentCurrent(string name)
		{
			var parts = SplitName(name); string n = parts[parts.Count - 1];
			string alias = n.StartsWith("#") ? "temp" : Alias(parts.Count >= 3 && parts[parts.Count - 3] != "" ? parts[parts.Count - 3] : Database);
			if (!(Scalar("SELECT count(*) FROM [" + alias + "].sqlite_master WHERE name = 'sqlite_sequence'", null) is long c && c > 0)) return null;
			return Scalar("SELECT seq FROM [" + alias + "].sqlite_sequence WHERE name = $n COLLATE NOCASE", Tr.With("$n", n));
		}
	}
}
