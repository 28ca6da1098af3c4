// Stand-in for Microsoft SQL Server, written for this project: translates parsed T-SQL queries, expressions and
// DML into SQLite SQL, and works out the T-SQL type of each result column.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	class Tr
	{
		readonly Session S; readonly Frame F;
		public readonly Dictionary<string, object> Params = new Dictionary<string, object>();
		readonly Dictionary<string, string> vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public readonly List<string> Assign = new List<string>();
		public List<(string name, SqlType type)> Result;
		public int IdentityColumn = -1; public SqlType IdentityType;
		public bool NoVariables; public string ViewAlias;
		readonly List<List<Src>> scopes = new List<List<Src>>();
		readonly Dictionary<QuerySpecification, List<(string name, SqlType type)>> specCols = new Dictionary<QuerySpecification, List<(string, SqlType)>>();

		class Src
		{
			public string Alias, Name; public Func<List<(string name, SqlType type)>> Get; List<(string, SqlType)> cols;
			public List<(string name, SqlType type)> Cols => cols ?? (cols = Get() ?? new List<(string, SqlType)>());
		}

		public Tr(Session s, Frame f) { S = s; F = f; }
		public static Tr With(string name, object value) { var t = new Tr(null, null); t.Params[name] = value; return t; }

		static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		public static string Q(string s) => "'" + s.Replace("'", "''") + "'";
		static TsqlError NotSupported(string what) => new TsqlError(40000, "The SQL Server stand-in does not support " + what + ".", 16, true);

		public string P(object v) { string n = "@p" + Params.Count; Params[n] = v; return n; }

		string Var(string name)
		{
			if (name.StartsWith("@@")) return Global(name);
			if (NoVariables) throw new TsqlError(137, "Must declare the scalar variable \"" + name + "\".", 15, true);
			if (vars.TryGetValue(name, out var p)) return p;
			if (!F.Vars.TryGetValue(name, out var v)) throw new TsqlError(137, "Must declare the scalar variable \"" + name + "\".", 15, true);
			return vars[name] = P(v.Value);
		}

		string Global(string name)
		{
			switch (name.ToUpperInvariant())
			{
				case "@@IDENTITY": return P(S.Identity);
				case "@@ROWCOUNT": return P(S.RowCount);
				case "@@ERROR": return P((long)S.Error);
				case "@@TRANCOUNT": return P((long)S.TranCount);
				case "@@SPID": return P((long)S.Spid);
				// @@VERSION gives this fixed text, whereas SQL Server returns a description of its
				// actual build and host.
				case "@@VERSION": return "'Microsoft SQL Server stand-in 15.0 (SQLite)'";
				// Any other @@ name is refused, although SQL Server defines more, such as
				// @@SERVERNAME and @@FETCH_STATUS.
				default: throw NotSupported(name);
			}
		}

		// ---- names ----

		public string TableName(SchemaObjectName so, out string alias, out string name)
		{
			name = so.BaseIdentifier.Value;
			if (name.StartsWith("#")) { alias = "temp"; return "temp.[" + name + "]"; }
			alias = so.DatabaseIdentifier != null ? S.Alias(so.DatabaseIdentifier.Value) : S.CurAlias(F);
			return alias == ViewAlias ? "[" + name + "]" : "[" + alias + "].[" + name + "]";
		}

		public string TableVar(string name)
		{
			if (!F.Vars.TryGetValue(name, out var v) || v.Table == null) throw new TsqlError(1087, "Must declare the table variable \"" + name + "\".", 15, true);
			return v.Table;
		}

		List<(string, SqlType)> TableCols(string alias, string name) => S.Table(alias, name)?.Cols.Select(c => (c.Name, c.Type)).ToList();

		void AddSrc(string alias, string name, Func<List<(string name, SqlType type)>> get)
		{
			if (scopes.Count > 0) scopes[scopes.Count - 1].Add(new Src { Alias = alias, Name = name, Get = get });
		}

		// The catalog views that install scripts ask: sysobjects, sys.objects/tables/procedures, sysdatabases, sys.databases.
		(string sql, List<(string, SqlType)> cols)? SysView(SchemaObjectName so)
		{
			// These catalog views expose only the columns built below, while SQL Server's versions
			// carry many more columns.
			string schema = so.SchemaIdentifier?.Value?.ToLowerInvariant(), n = so.BaseIdentifier.Value.ToLowerInvariant();
			string a = so.DatabaseIdentifier != null ? S.Alias(so.DatabaseIdentifier.Value) : S.CurAlias(F);
			string objs = "(SELECT name, t_objid('" + a + "', name) AS id, t_objid('" + a + "', name) AS object_id, xtype, xtype AS type, 1 AS uid, 1 AS schema_id, 0 AS parent_obj, 0 AS parent_object_id, " +
				"CASE xtype WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' ELSE 'SQL_STORED_PROCEDURE' END AS type_desc FROM (SELECT name, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype FROM [" + a +
				"].sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\'" + (a == "temp" ? "" : " UNION ALL SELECT name, type FROM [" + a + "].__objects") + "))";
			var oc = new List<(string, SqlType)> { ("name", SqlType.NVarChar), ("id", SqlType.Int), ("object_id", SqlType.Int), ("xtype", SqlType.NVarChar), ("type", SqlType.NVarChar) };
			if (n == "sysobjects" || schema == "sys" && n == "objects") return (objs, oc);
			if (schema == "sys" && (n == "tables" || n == "procedures"))
				return ("(SELECT * FROM " + objs + " WHERE xtype = '" + (n == "tables" ? "U" : "P") + "')", oc);
			if (n == "sysdatabases" || schema == "sys" && n == "databases")
				return ("(" + string.Join(" UNION ALL ", Catalog.Databases().Select(d => "SELECT " + Q(d) + " AS name, " + Functions.DbId(d) + " AS database_id, " + Functions.DbId(d) + " AS dbid")) + ")",
					new List<(string, SqlType)> { ("name", SqlType.NVarChar), ("database_id", SqlType.Int), ("dbid", SqlType.Int) });
			return null;
		}

		// ---- queries ----

		public string Select(SelectStatement s)
		{
			// SQL Server accepts common table expressions; here any WITH clause is refused.
			if (s.WithCtesAndXmlNamespaces != null) throw NotSupported("WITH (common table expressions)");
			string sql = Query(s.QueryExpression);
			Result = specCols.TryGetValue(FirstSpec(s.QueryExpression), out var c) ? c : null;
			return sql;
		}

		static QuerySpecification FirstSpec(QueryExpression q) =>
			q is QuerySpecification s ? s : q is BinaryQueryExpression b ? FirstSpec(b.FirstQueryExpression) : q is QueryParenthesisExpression p ? FirstSpec(p.QueryExpression) : null;

		public string Query(QueryExpression q)
		{
			switch (q)
			{
				case QuerySpecification s: return Spec(s);
				case QueryParenthesisExpression p:
					return p.OrderByClause == null ? Query(p.QueryExpression) : "SELECT * FROM (" + Query(p.QueryExpression) + ")" + OrderBy(p.OrderByClause, true);
				case BinaryQueryExpression b:
					{
						string l = Part(b.FirstQueryExpression), r = Part(b.SecondQueryExpression);
						string op = b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? (b.All ? "UNION ALL" : "UNION")
							: b.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? "EXCEPT" : "INTERSECT";
						return l + " " + op + " " + r + OrderBy(b.OrderByClause, true);
					}
			}
			throw NotSupported(q.GetType().Name);
		}

		string Part(QueryExpression q)
		{
			string s = Query(q);
			bool wrap = q is QueryParenthesisExpression || (q is QuerySpecification qs && (qs.OrderByClause != null || qs.TopRowFilter != null));
			return wrap ? "SELECT * FROM (" + s + ")" : s;
		}

		string Spec(QuerySpecification s)
		{
			scopes.Add(new List<Src>());
			try
			{
				string from = s.FromClause == null ? "" : " FROM " + string.Join(", ", s.FromClause.TableReferences.Select(TableRef));
				var cols = new List<string>(); var info = new List<(string, SqlType)>(); bool star = false;
				foreach (var el in s.SelectElements)
				{
					switch (el)
					{
						case SelectScalarExpression se:
							{
								string name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular ? cr.MultiPartIdentifier.Identifiers.Last().Value : "");
								if (se.Expression is IdentityFunctionCall idf)
								{
									IdentityColumn = info.Count; IdentityType = SqlType.From(idf.DataType);
									cols.Add("NULL AS [" + name + "]"); info.Add((name, IdentityType)); break;
								}
								cols.Add(Expr(se.Expression) + (name != "" ? " AS [" + name + "]" : ""));
								info.Add((name, TypeOf(se.Expression)));
								break;
							}
						case SelectStarExpression st:
							star = true;
							cols.Add(st.Qualifier != null ? "[" + st.Qualifier.Identifiers.Last().Value + "].*" : "*");
							break;
						case SelectSetVariable sv:
							// Only a plain = assignment is accepted, here and in UPDATE SET, while
							// SQL Server also accepts compound forms such as SELECT @x += 1.
							if (sv.AssignmentKind != AssignmentKind.Equals) throw NotSupported("compound assignment");
							Assign.Add(sv.Variable.Name);
							cols.Add(Expr(sv.Expression)); info.Add((sv.Variable.Name, TypeOf(sv.Expression)));
							break;
						default: throw NotSupported(el.GetType().Name);
					}
				}
				specCols[s] = star ? null : info;
				string where = s.WhereClause?.SearchCondition != null ? " WHERE " + Cond(s.WhereClause.SearchCondition) : "";
				string group = s.GroupByClause == null ? "" : " GROUP BY " + string.Join(", ", s.GroupByClause.GroupingSpecifications.Select(g =>
					g is ExpressionGroupingSpecification eg ? Expr(eg.Expression) : throw NotSupported("this GROUP BY")));
				string having = s.HavingClause != null ? " HAVING " + Cond(s.HavingClause.SearchCondition) : "";
				string top = "";
				if (s.TopRowFilter != null)
				{
					bool all = s.TopRowFilter.Percent && Expr(s.TopRowFilter.Expression).Trim('(', ')') == "100";
					// TOP 100 PERCENT simply drops the limit; any other percentage and WITH TIES
					// are refused, unlike SQL Server.
					if (s.TopRowFilter.Percent && !all || s.TopRowFilter.WithTies) throw NotSupported("TOP PERCENT / WITH TIES");
					if (!all) top = " LIMIT " + Expr(s.TopRowFilter.Expression);
				}
				return "SELECT " + (s.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", cols) + from + where + group + having + OrderBy(s.OrderByClause, false) + top;
			}
			finally { scopes.RemoveAt(scopes.Count - 1); }
		}

		string OrderBy(OrderByClause o, bool compound)
		{
			if (o == null) return "";
			return " ORDER BY " + string.Join(", ", o.OrderByElements.Select(e =>
				(compound && e.Expression is ColumnReferenceExpression c ? "[" + c.MultiPartIdentifier.Identifiers.Last().Value + "]" : Expr(e.Expression))
				+ (e.SortOrder == SortOrder.Descending ? " DESC" : "")));
		}

		string TableRef(TableReference tr)
		{
			switch (tr)
			{
				case NamedTableReference n:
					{
						string alias = n.Alias?.Value, bn = n.SchemaObject.BaseIdentifier.Value;
						var sys = SysView(n.SchemaObject);
						if (sys != null) { var sc = sys.Value.cols; AddSrc(alias ?? bn, bn, () => sc); return sys.Value.sql + " AS [" + (alias ?? bn) + "]"; }
						string q = TableName(n.SchemaObject, out var a, out var nm);
						AddSrc(alias ?? nm, nm, () => TableCols(a, nm));
						return q + (alias != null ? " AS [" + alias + "]" : "");
					}
				case VariableTableReference v:
					{
						string t = TableVar(v.Variable.Name), alias = v.Alias?.Value ?? v.Variable.Name;
						AddSrc(alias, v.Variable.Name, () => TableCols("temp", t));
						return "temp.[" + t + "] AS [" + alias + "]";
					}
				case QualifiedJoin j:
					{
						string a = TableRef(j.FirstTableReference), b = TableRef(j.SecondTableReference);
						return a + JoinWord(j.QualifiedJoinType) + b + " ON " + Cond(j.SearchCondition);
					}
				case UnqualifiedJoin u:
					// CROSS APPLY and OUTER APPLY are refused, though SQL Server supports both.
					if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw NotSupported("APPLY");
					return TableRef(u.FirstTableReference) + " CROSS JOIN " + TableRef(u.SecondTableReference);
				case JoinParenthesisTableReference p: return "(" + TableRef(p.Join) + ")";
				case QueryDerivedTable d:
					{
						string q = Query(d.QueryExpression), alias = d.Alias.Value;
						var cols = specCols.TryGetValue(FirstSpec(d.QueryExpression), out var c) ? c : null;
						AddSrc(alias, null, () => cols);
						return "(" + q + ") AS [" + alias + "]";
					}
			}
			throw NotSupported(tr.GetType().Name);
		}

		static string JoinWord(QualifiedJoinType t) =>
			t == QualifiedJoinType.Inner ? " INNER JOIN " : t == QualifiedJoinType.LeftOuter ? " LEFT JOIN " : t == QualifiedJoinType.RightOuter ? " RIGHT JOIN " : " FULL JOIN ";

		// ---- conditions ----

		public string Cond(BooleanExpression b)
		{
			switch (b)
			{
				case BooleanComparisonExpression c:
					{
						string op;
						switch (c.ComparisonType)
						{
							case BooleanComparisonType.Equals: op = "="; break;
							case BooleanComparisonType.GreaterThan: op = ">"; break;
							case BooleanComparisonType.LessThan: op = "<"; break;
							case BooleanComparisonType.GreaterThanOrEqualTo: case BooleanComparisonType.NotLessThan: op = ">="; break;
							case BooleanComparisonType.LessThanOrEqualTo: case BooleanComparisonType.NotGreaterThan: op = "<="; break;
							case BooleanComparisonType.NotEqualToBrackets: case BooleanComparisonType.NotEqualToExclamation: op = "<>"; break;
							default: throw NotSupported("old-style outer joins (*=)");
						}
						return Side(c.FirstExpression, c.SecondExpression) + " " + op + " " + Side(c.SecondExpression, c.FirstExpression);
					}
				case BooleanBinaryExpression bb:
					return "(" + Cond(bb.FirstExpression) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Cond(bb.SecondExpression) + ")";
				case BooleanNotExpression n: return "NOT (" + Cond(n.Expression) + ")";
				case BooleanParenthesisExpression p: return "(" + Cond(p.Expression) + ")";
				case BooleanIsNullExpression isn: return Expr(isn.Expression) + (isn.IsNot ? " IS NOT NULL" : " IS NULL");
				case LikePredicate l:
					return (l.NotDefined ? "NOT " : "") + "t_like(" + Expr(l.FirstExpression) + ", " + Expr(l.SecondExpression) + ", " + (l.EscapeExpression != null ? Expr(l.EscapeExpression) : "NULL") + ")";
				case InPredicate i:
					return Expr(i.Expression) + (i.NotDefined ? " NOT IN (" : " IN (") +
						(i.Subquery != null ? Query(i.Subquery.QueryExpression) : string.Join(", ", i.Values.Select(v => Side(v, i.Expression)))) + ")";
				case BooleanTernaryExpression t:
					return Expr(t.FirstExpression) + (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT BETWEEN " : " BETWEEN ") +
						Side(t.SecondExpression, t.FirstExpression) + " AND " + Side(t.ThirdExpression, t.FirstExpression);
				case ExistsPredicate e: return "EXISTS (" + Query(e.Subquery.QueryExpression) + ")";
			}
			throw NotSupported(b.GetType().Name);
		}

		// A string literal compared with a datetime or uniqueidentifier is read as one.
		string Side(ScalarExpression e, ScalarExpression other)
		{
			string s = Expr(e);
			var t = e is StringLiteral ? TypeOf(other) : null;
			return t?.IsDate == true ? "t_dt(" + s + ")" : t?.Kind == TK.Guid ? "t_guid(" + s + ")" : s;
		}

		// ---- expressions ----

		public string Expr(ScalarExpression e)
		{
			switch (e)
			{
				case NullLiteral _: return "NULL";
				case StringLiteral s: return Q(s.Value);
				case BinaryLiteral b: { string h = b.Value.Substring(2); return "X'" + (h.Length % 2 == 1 ? "0" + h : h) + "'"; }
				case MoneyLiteral m: return m.Value.TrimStart('$');
				case IdentifierLiteral il: return Q(il.Value);
				case Literal l: return l.Value;
				case VariableReference v: return Var(v.Name);
				case GlobalVariableExpression g: return Global(g.Name);
				case ColumnReferenceExpression c:
					{
						if (c.ColumnType == ColumnType.Wildcard) return "*";
						if (c.MultiPartIdentifier == null) throw NotSupported("this column reference");
						var ids = c.MultiPartIdentifier.Identifiers;
						return (ids.Count > 1 ? "[" + ids[ids.Count - 2].Value + "]." : "") + "[" + ids[ids.Count - 1].Value + "]";
					}
				case ParenthesisExpression p: return "(" + Expr(p.Expression) + ")";
				case UnaryExpression u:
					return (u.UnaryExpressionType == UnaryExpressionType.Negative ? "-" : u.UnaryExpressionType == UnaryExpressionType.BitwiseNot ? "~" : "") + Expr(u.Expression);
				case BinaryExpression b: return Binary(b);
				case FunctionCall f: return Func(f);
				case LeftFunctionCall l: return "t_left(" + Expr(l.Parameters[0]) + ", " + Expr(l.Parameters[1]) + ")";
				case RightFunctionCall r: return "t_right(" + Expr(r.Parameters[0]) + ", " + Expr(r.Parameters[1]) + ")";
				case CastCall c: return Convert(c.DataType, c.Parameter, null);
				case ConvertCall c: return Convert(c.DataType, c.Parameter, c.Style);
				case SearchedCaseExpression sc:
					return "CASE" + string.Concat(sc.WhenClauses.Select(w => " WHEN " + Cond(w.WhenExpression) + " THEN " + Expr(w.ThenExpression)))
						+ (sc.ElseExpression != null ? " ELSE " + Expr(sc.ElseExpression) : "") + " END";
				case SimpleCaseExpression sc:
					return "CASE " + Expr(sc.InputExpression) + string.Concat(sc.WhenClauses.Select(w => " WHEN " + Side(w.WhenExpression, sc.InputExpression) + " THEN " + Expr(w.ThenExpression)))
						+ (sc.ElseExpression != null ? " ELSE " + Expr(sc.ElseExpression) : "") + " END";
				// With a single argument, COALESCE just yields that argument, whereas SQL Server
				// rejects COALESCE with fewer than two arguments.
				case CoalesceExpression c: return c.Expressions.Count == 1 ? Expr(c.Expressions[0]) : "coalesce(" + string.Join(", ", c.Expressions.Select(Expr)) + ")";
				case NullIfExpression n: return "nullif(" + Expr(n.FirstExpression) + ", " + Expr(n.SecondExpression) + ")";
				case ScalarSubquery sq: return "(" + Query(sq.QueryExpression) + ")";
				case ParameterlessCall pc:
					// Every parameterless call other than CURRENT_TIMESTAMP, such as CURRENT_USER
					// or SYSTEM_USER, yields the fixed 'dbo', whereas SQL Server returns the real
					// user or login name.
					return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? Now : "'dbo'";
			}
			throw NotSupported(e.GetType().Name);
		}

		public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

		string Binary(BinaryExpression b)
		{
			string l = Expr(b.FirstExpression), r = Expr(b.SecondExpression);
			SqlType tl = TypeOf(b.FirstExpression), tr = TypeOf(b.SecondExpression);
			switch (b.BinaryExpressionType)
			{
				case BinaryExpressionType.Add:
					if (tl?.IsString == true && (tr == null || tr.IsString) || tr?.IsString == true && tl == null) return "(" + l + " || " + r + ")";
					if (tl?.IsDate == true && tr?.IsNumeric == true) return "t_dateadd('day', " + r + ", " + l + ")";
					if (tr?.IsDate == true && tl?.IsNumeric == true) return "t_dateadd('day', " + l + ", " + r + ")";
					if (tl?.IsNumeric == true && tr?.IsNumeric == true) return "(" + l + " + " + r + ")";
					return "t_add(" + l + ", " + r + ")";
				case BinaryExpressionType.Subtract:
					if (tl?.IsDate == true && tr?.IsNumeric == true) return "t_dateadd('day', -(" + r + "), " + l + ")";
					if (tl?.IsDate == true && tr?.IsDate == true) return "t_dateadd('millisecond', t_datediff('millisecond', " + r + ", " + l + "), '1900-01-01 00:00:00.000')";
					return "(" + l + " - " + r + ")";
				case BinaryExpressionType.Multiply: return "(" + l + " * " + r + ")";
				case BinaryExpressionType.Divide:
					// When either side is a non-integer numeric, the division is done in floating
					// point, whereas SQL Server keeps decimal operands in decimal with a derived
					// precision and scale.
					if (tl != null && tl.IsNumeric && !tl.IsInteger || tr != null && tr.IsNumeric && !tr.IsInteger) return "(CAST(" + l + " AS REAL) / " + r + ")";
					return "(" + l + " / " + r + ")";
				case BinaryExpressionType.Modulo: return "(" + l + " % " + r + ")";
				case BinaryExpressionType.BitwiseAnd: return "(" + l + " & " + r + ")";
				case BinaryExpressionType.BitwiseOr: return "(" + l + " | " + r + ")";
				case BinaryExpressionType.BitwiseXor: return "((" + l + " | " + r + ") - (" + l + " & " + r + "))";
			}
			throw NotSupported(b.BinaryExpressionType.ToString());
		}

		string Convert(DataTypeReference dt, ScalarExpression p, ScalarExpression style)
		{
			var t = ConvType(dt); var src = TypeOf(p);
			return "t_convert(" + Q(t.Decl) + ", " + Expr(p) + ", " + (style != null ? Expr(style) : "NULL") + ", " + Q(src == null ? "" : src.IsDate ? "d" : src.IsString ? "s" : "n") + ")";
		}

		static SqlType ConvType(DataTypeReference dt)
		{
			var t = SqlType.From(dt);
			if ((t.IsString || t.Kind == TK.VarBinary) && !t.Name.EndsWith("text") && t.Name != "image" && (dt as SqlDataTypeReference)?.Parameters.Count == 0) t.Length = 30;
			if (dt.Name.BaseIdentifier.Value.Equals("date", StringComparison.OrdinalIgnoreCase)) t.Name = "date";
			return t;
		}

		static readonly Dictionary<string, string> simple = new Dictionary<string, string>
		{
			["LEN"] = "t_len", ["CHARINDEX"] = "t_charindex", ["REPLACE"] = "t_replace", ["UPPER"] = "t_upper", ["LOWER"] = "t_lower", ["LTRIM"] = "ltrim",
			["RTRIM"] = "rtrim", ["SUBSTRING"] = "substr", ["STR"] = "t_str", ["FLOOR"] = "t_floor", ["CEILING"] = "t_ceiling", ["ROUND"] = "t_round", ["ABS"] = "abs",
			["NEWID"] = "t_newid", ["ISNULL"] = "ifnull", ["OBJECT_ID"] = "t_object_id", ["DB_ID"] = "t_db_id", ["DB_NAME"] = "t_db_name",
			["OBJECTPROPERTY"] = "t_objectproperty", ["IDENT_CURRENT"] = "t_ident_current", ["COUNT"] = "count", ["SUM"] = "sum", ["MIN"] = "min", ["MAX"] = "max",
			["AVG"] = "avg", ["ROW_NUMBER"] = "row_number", ["RANK"] = "rank", ["DATEADD"] = "t_dateadd", ["DATEDIFF"] = "t_datediff", ["DATEPART"] = "t_datepart",
		};

		string Func(FunctionCall f)
		{
			// Schema-qualified calls to user-defined functions are refused, unlike SQL Server.
			if (f.CallTarget != null) throw NotSupported("user-defined functions (" + f.FunctionName.Value + ")");
			string n = f.FunctionName.Value.ToUpperInvariant();
			var ps = f.Parameters;
			switch (n)
			{
				case "GETDATE": return Now;
				case "GETUTCDATE": return "strftime('%Y-%m-%d %H:%M:%f','now')";
				case "YEAR": case "MONTH": case "DAY": return "t_datepart('" + n.ToLowerInvariant() + "', " + Expr(ps[0]) + ")";
				case "SCOPE_IDENTITY": return Global("@@IDENTITY");
			}
			// Only the names in simple and the cases above are known. Other SQL Server built-ins,
			// such as ISNUMERIC or FORMAT, get error 195 here.
			if (!simple.TryGetValue(n, out var fn)) throw new TsqlError(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name.", 15, true);
			var args = new List<string>();
			for (int i = 0; i < ps.Count; i++)
				args.Add(i == 0 && fn.StartsWith("t_date") && ps[0] is ColumnReferenceExpression dp && dp.MultiPartIdentifier?.Count == 1 ? Q(dp.MultiPartIdentifier.Identifiers[0].Value)
					: i == 0 && fn.StartsWith("t_date") && ps[0] is IdentifierLiteral il ? Q(il.Value) : Expr(ps[i]));
			string call = fn + "(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", args) + ")";
			if (n == "AVG" && TypeOf(ps[0])?.IsInteger == true) call = "CAST(" + call + " AS INTEGER)";
			if (f.OverClause != null)
			{
				var o = f.OverClause; var parts = new List<string>();
				if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(Expr)));
				if (o.OrderByClause != null) parts.Add(OrderBy(o.OrderByClause, false).Trim());
				call += " OVER (" + string.Join(" ", parts) + ")";
			}
			return call;
		}

		// ---- types ----

		public SqlType TypeOf(ScalarExpression e)
		{
			switch (e)
			{
				// An integer literal above the int range is typed bigint here, while SQL Server
				// types such a literal as numeric.
				case IntegerLiteral i: return long.TryParse(i.Value, out var l) && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
				case NumericLiteral n:
					{
						string v = n.Value.TrimStart('-', '+'); int dot = v.IndexOf('.');
						int scale = dot < 0 ? 0 : v.Length - dot - 1;
						return new SqlType(TK.Decimal) { Name = "numeric", Precision = (byte)Math.Max(v.Length - (dot < 0 ? 0 : 1), 1), Scale = (byte)scale };
					}
				case RealLiteral _: return SqlType.Float;
				case MoneyLiteral _: return SqlType.Money;
				case StringLiteral s: return new SqlType(TK.NVarChar) { Name = s.IsNational ? "nvarchar" : "varchar", Length = Math.Max(1, s.Value.Length) };
				case BinaryLiteral _: return SqlType.VarBinary;
				case VariableReference v: return F != null && F.Vars.TryGetValue(v.Name, out var var) ? var.Type : null;
				case GlobalVariableExpression g:
					switch (g.Name.ToUpperInvariant())
					{
						case "@@IDENTITY": return SqlType.Identity;
						case "@@VERSION": return SqlType.NVarChar;
						default: return SqlType.Int;
					}
				case ColumnReferenceExpression c: return ColType(c);
				case ParenthesisExpression p: return TypeOf(p.Expression);
				case UnaryExpression u: return TypeOf(u.Expression);
				case BinaryExpression b:
					{
						SqlType tl = TypeOf(b.FirstExpression), tr = TypeOf(b.SecondExpression);
						if (b.BinaryExpressionType == BinaryExpressionType.Add && (tl?.IsString == true || tr?.IsString == true) && !(tl?.IsNumeric == true || tr?.IsNumeric == true))
							return SqlType.NVarChar;
						return SqlType.Wider(tl, tr);
					}
				case CastCall c: return ConvType(c.DataType);
				case ConvertCall c: return ConvType(c.DataType);
				case SearchedCaseExpression sc: return sc.WhenClauses.Select(w => TypeOf(w.ThenExpression)).Append(sc.ElseExpression == null ? null : TypeOf(sc.ElseExpression)).Aggregate((SqlType)null, SqlType.Wider);
				case SimpleCaseExpression sc: return sc.WhenClauses.Select(w => TypeOf(w.ThenExpression)).Append(sc.ElseExpression == null ? null : TypeOf(sc.ElseExpression)).Aggregate((SqlType)null, SqlType.Wider);
				case CoalesceExpression c: return c.Expressions.Select(TypeOf).Aggregate((SqlType)null, SqlType.Wider);
				case NullIfExpression n: return TypeOf(n.FirstExpression);
				case ScalarSubquery sq: return specCols.TryGetValue(FirstSpec(sq.QueryExpression), out var sc2) && sc2 != null && sc2.Count > 0 ? sc2[0].type : null;
				case ParameterlessCall pc: return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? SqlType.DateTime : SqlType.NVarChar;
				case LeftFunctionCall _: case RightFunctionCall _: return SqlType.NVarChar;
				case FunctionCall f: return FuncType(f);
			}
			return null;
		}

		SqlType FuncType(FunctionCall f)
		{
			SqlType A(int i) => i < f.Parameters.Count ? TypeOf(f.Parameters[i]) : null;
			switch (f.FunctionName.Value.ToUpperInvariant())
			{
				case "COUNT": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "LEN": case "CHARINDEX": case "OBJECT_ID": case "DB_ID": case "OBJECTPROPERTY":
					return SqlType.Int;
				case "ROW_NUMBER": case "RANK": return SqlType.BigInt;
				case "GETDATE": case "GETUTCDATE": case "DATEADD": return SqlType.DateTime;
				case "SUM":
					{
						var t = A(0);
						if (t == null) return null;
						if (t.Kind == TK.Decimal) return new SqlType(TK.Decimal) { Name = "decimal", Precision = 38, Scale = t.Scale };
						if (t.Kind == TK.SmallMoney) return SqlType.Money;
						return t.Kind == TK.BigInt || t.Kind == TK.Money || t.Kind == TK.Float ? t : t.IsInteger ? SqlType.Int : SqlType.Float;
					}
				case "AVG": { var t = A(0); return t == null ? null : t.Kind == TK.Bit || t.Kind == TK.TinyInt || t.Kind == TK.SmallInt ? SqlType.Int : t; }
				case "MIN": case "MAX": case "ABS": case "FLOOR": case "CEILING": case "ROUND": return A(0);
				case "ISNULL": return A(0) ?? A(1);
				case "NEWID": return SqlType.Guid;
				case "SCOPE_IDENTITY": case "IDENT_CURRENT": return SqlType.Identity;
				default: return SqlType.NVarChar;
			}
		}

		SqlType ColType(ColumnReferenceExpression c)
		{
			var ids = c.MultiPartIdentifier?.Identifiers;
			if (ids == null || c.ColumnType != ColumnType.Regular) return null;
			string col = ids[ids.Count - 1].Value, q = ids.Count > 1 ? ids[ids.Count - 2].Value : null;
			for (int i = scopes.Count - 1; i >= 0; i--)
				foreach (var s in scopes[i])
				{
					if (q != null && !Eq(s.Alias, q) && !Eq(s.Name, q)) continue;
					foreach (var x in s.Cols) if (Eq(x.name, col)) return x.type;
				}
			return null;
		}

		// ---- data modification ----

		static string Wrap(SqlType t, string sql)
		{
			if (t == null || sql == "NULL") return sql;
			return t.IsDate ? "t_dt(" + sql + ")" : t.Kind == TK.Bit ? "t_bit(" + sql + ")" : t.Kind == TK.Guid ? "t_guid(" + sql + ")" : sql;
		}

		public string Target(TableReference t, out TableInfo ti, out string alias)
		{
			alias = null;
			if (t is VariableTableReference v) { string tn = TableVar(v.Variable.Name); ti = S.Table("temp", tn); return "temp.[" + tn + "]"; }
			if (!(t is NamedTableReference n)) throw NotSupported("this target table");
			alias = n.Alias?.Value;
			string q = TableName(n.SchemaObject, out var a, out var nm);
			ti = a == null ? null : S.Table(a, nm);
			if (ti == null) throw new TsqlError(208, "Invalid object name '" + nm + "'.", 16, true);
			return q;
		}

		public string Insert(InsertSpecification spec, out TableInfo ti, out List<string> cols)
		{
			string target = Target(spec.Target, out ti, out _);
			var info = ti;
			var cl0 = spec.Columns.Count > 0 ? spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList() : ti.Cols.Where(c => !c.Identity).Select(c => c.Name).ToList();
			cols = cl0;
			var types = cl0.Select(c => info.Cols.FirstOrDefault(x => Eq(x.Name, c))?.Type).ToList();
			switch (spec.InsertSource)
			{
				case ValuesInsertSource v:
					{
						if (v.IsDefaultValues) return "INSERT INTO " + target + " DEFAULT VALUES";
						var use = Enumerable.Range(0, cl0.Count).ToList();
						if (v.RowValues.Count == 1) use = use.Where(i => i >= v.RowValues[0].ColumnValues.Count || !(v.RowValues[0].ColumnValues[i] is DefaultLiteral)).ToList();
						var rows = new List<string>();
						foreach (var rv in v.RowValues)
						{
							if (rv.ColumnValues.Count != cl0.Count) throw new TsqlError(213, "Column name or number of supplied values does not match table definition.", 16, true);
							rows.Add("(" + string.Join(", ", use.Select(i => Wrap(types[i], Expr(rv.ColumnValues[i])))) + ")");
						}
						if (use.Count == 0) return "INSERT INTO " + target + " DEFAULT VALUES";
						return "INSERT INTO " + target + " (" + string.Join(", ", use.Select(i => "[" + cl0[i] + "]")) + ") VALUES " + string.Join(", ", rows);
					}
				case SelectInsertSource si:
					{
						string q = Query(si.Select), cl = string.Join(", ", cl0.Select(c => "[" + c + "]"));
						if (!types.Any(t => t != null && (t.IsDate || t.Kind == TK.Bit || t.Kind == TK.Guid))) return "INSERT INTO " + target + " (" + cl + ") " + q;
						return "WITH [__src](" + string.Join(", ", cl0.Select((c, i) => "[c" + i + "]")) + ") AS (" + q + ") INSERT INTO " + target + " (" + cl + ") SELECT " +
							string.Join(", ", cl0.Select((c, i) => Wrap(types[i], "[c" + i + "]"))) + " FROM [__src]";
					}
			}
			throw NotSupported(spec.InsertSource.GetType().Name);
		}

		static IEnumerable<TableReference> Factors(TableReference tr) =>
			tr is JoinTableReference j ? Factors(j.FirstTableReference).Concat(Factors(j.SecondTableReference)) :
			tr is JoinParenthesisTableReference p ? Factors(p.Join) : new[] { tr };

		// The FROM entry that names the target of an UPDATE or DELETE (by alias or by name).
		static TableReference FindTarget(FromClause from, TableReference target)
		{
			string tn = target is NamedTableReference n ? n.SchemaObject.BaseIdentifier.Value : ((VariableTableReference)target).Variable.Name;
			var all = from.TableReferences.SelectMany(Factors).ToList();
			return all.FirstOrDefault(f => f is TableReferenceWithAlias a && Eq(a.Alias?.Value, tn))
				?? all.FirstOrDefault(f => f is NamedTableReference x && Eq(x.SchemaObject.BaseIdentifier.Value, tn) || f is VariableTableReference vx && Eq(vx.Variable.Name, tn));
		}

		string FromSkipping(TableReference tr, TableReference skip, List<string> moved)
		{
			if (tr == skip) return null;
			if (tr is JoinParenthesisTableReference p) { var x = FromSkipping(p.Join, skip, moved); return x == null ? null : "(" + x + ")"; }
			if (tr is JoinTableReference j)
			{
				string a = FromSkipping(j.FirstTableReference, skip, moved), b = FromSkipping(j.SecondTableReference, skip, moved);
				var qj = j as QualifiedJoin;
				if (a == null || b == null) { if (qj != null) moved.Add(Cond(qj.SearchCondition)); return a ?? b; }
				return qj != null ? a + JoinWord(qj.QualifiedJoinType) + b + " ON " + Cond(qj.SearchCondition) : a + " CROSS JOIN " + b;
			}
			return TableRef(tr);
		}

		public string Update(UpdateSpecification u, out TableInfo ti)
		{
			scopes.Add(new List<Src>());
			var target = u.Target; var moved = new List<string>(); string from = null;
			if (u.FromClause != null)
			{
				var f = FindTarget(u.FromClause, u.Target);
				if (f != null) target = f;
				var parts = u.FromClause.TableReferences.Select(x => FromSkipping(x, f, moved)).Where(x => x != null).ToList();
				if (parts.Count > 0) from = string.Join(", ", parts);
			}
			string t = Target(target, out ti, out var alias);
			var info = ti;
			AddSrc(alias ?? info.Name, info.Name, () => info.Cols.Select(c => (c.Name, c.Type)).ToList());
			var sets = new List<string>();
			foreach (var sc in u.SetClauses)
			{
				// UPDATE ... SET @v = expr is refused, though SQL Server allows variable
				// assignment in UPDATE.
				if (!(sc is AssignmentSetClause a) || a.Column == null) throw NotSupported("variable assignment in UPDATE");
				string col = a.Column.MultiPartIdentifier.Identifiers.Last().Value, v = Expr(a.NewValue);
				var ct = info.Cols.FirstOrDefault(c => Eq(c.Name, col))?.Type;
				if (a.AssignmentKind != AssignmentKind.Equals) throw NotSupported("compound assignment");
				sets.Add("[" + col + "] = " + Wrap(ct, v));
			}
			if (u.WhereClause?.SearchCondition != null) moved.Add(Cond(u.WhereClause.SearchCondition));
			scopes.RemoveAt(scopes.Count - 1);
			return "UPDATE " + t + (alias != null ? " AS [" + alias + "]" : "") + " SET " + string.Join(", ", sets) + (from != null ? " FROM " + from : "") +
				(moved.Count > 0 ? " WHERE " + string.Join(" AND ", moved.Select(m => "(" + m + ")")) : "");
		}

		public string Delete(DeleteSpecification d)
		{
			scopes.Add(new List<Src>());
			try
			{
				if (d.FromClause == null)
				{
					string t = Target(d.Target, out var ti, out var alias);
					AddSrc(alias ?? ti.Name, ti.Name, () => ti.Cols.Select(c => (c.Name, c.Type)).ToList());
					return "DELETE FROM " + t + (alias != null ? " AS [" + alias + "]" : "") + (d.WhereClause?.SearchCondition != null ? " WHERE " + Cond(d.WhereClause.SearchCondition) : "");
				}
				var f = FindTarget(d.FromClause, d.Target);
				string from = string.Join(", ", d.FromClause.TableReferences.Select(TableRef));
				string tt = Target(f ?? d.Target, out var ti2, out var al2);
				if (f == null) from = tt + ", " + from;
				string key = f is VariableTableReference vt ? vt.Alias?.Value ?? vt.Variable.Name : al2 ?? ti2.Name;
				return "DELETE FROM " + tt + " WHERE rowid IN (SELECT [" + key + "].rowid FROM " + from +
					(d.WhereClause?.SearchCondition != null ? " WHERE " + Cond(d.WhereClause.SearchCondition) : "") + ")";
			}
			finally { scopes.RemoveAt(scopes.Count - 1); }
		}
	}
}
