// Stand-in for Microsoft SQL Server, written for this project: the T-SQL built-in functions, registered as
// SQLite functions on each connection, and the case-insensitive collation CI.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	/// <summary>
	/// Registers SQLite scalar functions named t_* and the CI collation on the session's
	/// connection, so that T-SQL built-ins run inside SQLite; the wrapper F turns DBNull arguments
	/// into null, turns a null result back into DBNull, and stores any TsqlError in the thread's
	/// LastError before rethrowing it.
	/// </summary>
	static class Functions
	{
		[ThreadStatic] public static TsqlError LastError;
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		static void F(Session s, string name, Func<object[], object> fn)
		{
			s.Db.CreateFunction<object>(name, args =>
			{
				for (int i = 0; i < args.Length; i++) if (args[i] is DBNull) args[i] = null;
				try { return fn(args) ?? DBNull.Value; }
				catch (TsqlError e) { LastError = e; throw; }
			}, false);
		}

		static object A(object[] a, int i) => i < a.Length ? a[i] : null;
		static bool AnyNull(object[] a) => a.Any(x => x == null);
		static string S(object v) => v == null ? null : SqlType.ToText(v);

		public static int Compare(string a, string b) => CultureInfo.InvariantCulture.CompareInfo.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth);

		public static void Register(Session s)
		{
			s.Db.CreateCollation("CI", Compare);
			F(s, "t_add", a =>
			{
				if (AnyNull(a)) return null;
				object x = a[0], y = a[1];
				if (x is string sx && y is string sy) return sx + sy;
				if (x is string || y is string)
				{
					string str = x as string ?? (string)y; object other = x is string ? y : x;
					if (double.TryParse(str, NumberStyles.Float, Inv, out var d)) return Num(d + SqlType.ToDouble(other));
					if (SqlType.TryParseDate(str, out var dt)) return SqlType.FormatDate(dt.AddDays(SqlType.ToDouble(other)));
					return x is string ? str + SqlType.ToText(other) : SqlType.ToText(other) + str;
				}
				if (x is long lx && y is long ly) return lx + ly;
				if (x is byte[] bx && y is byte[] by) return bx.Concat(by).ToArray();
				return SqlType.ToDouble(x) + SqlType.ToDouble(y);
			});
			F(s, "t_dt", a => SqlType.DateTime.Coerce(a[0]));
			F(s, "t_bit", a => SqlType.Bit.Coerce(a[0]));
			F(s, "t_guid", a => SqlType.Guid.Coerce(a[0]));
			F(s, "t_convert", a => Convert((string)a[0], a[1], a[2] == null ? -1 : (int)SqlType.ToLong(a[2]), (string)a[3]));
			F(s, "t_dateadd", a => a[1] == null || a[2] == null ? null : SqlType.FormatDate(DateAdd(Part(a[0]), SqlType.ToDouble(a[1]), SqlType.ToDate(a[2]))));
			F(s, "t_datediff", a => a[1] == null || a[2] == null ? null : (object)DateDiff(Part(a[0]), SqlType.ToDate(a[1]), SqlType.ToDate(a[2])));
			F(s, "t_datepart", a => a[1] == null ? null : (object)(long)DatePart(Part(a[0]), SqlType.ToDate(a[1])));
			F(s, "t_len", a => a[0] == null ? null : (object)(long)S(a[0]).TrimEnd(' ').Length);
			F(s, "t_left", a => AnyNull(a) ? null : Left(S(a[0]), (int)SqlType.ToLong(a[1])));
			F(s, "t_right", a => { if (AnyNull(a)) return null; string x = S(a[0]); int n = Math.Max(0, (int)SqlType.ToLong(a[1])); return n >= x.Length ? x : x.Substring(x.Length - n); });
			F(s, "t_charindex", a =>
			{
				if (a[0] == null || a[1] == null) return null;
				int start = Math.Max(1, (int)(a.Length > 2 && a[2] != null ? SqlType.ToLong(a[2]) : 1));
				string h = S(a[1]); if (start > h.Length) return 0L;
				return (long)(h.IndexOf(S(a[0]), start - 1, StringComparison.OrdinalIgnoreCase) + 1);
			});
			F(s, "t_replace", a => AnyNull(a) ? null : S(a[1]) == "" ? S(a[0]) : S(a[0]).Replace(S(a[1]), S(a[2]), StringComparison.OrdinalIgnoreCase));
			F(s, "t_upper", a => S(a[0])?.ToUpperInvariant());
			F(s, "t_lower", a => S(a[0])?.ToLowerInvariant());
			F(s, "t_str", a =>
			{
				if (a[0] == null) return null;
				int len = a.Length > 1 && a[1] != null ? (int)SqlType.ToLong(a[1]) : 10, dec = a.Length > 2 && a[2] != null ? (int)SqlType.ToLong(a[2]) : 0;
				string r = Math.Round(SqlType.ToDouble(a[0]), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
				return r.Length > len ? new string('*', len) : r.PadLeft(len);
			});
			F(s, "t_floor", a => a[0] == null ? null : a[0] is long ? a[0] : Num(Math.Floor(SqlType.ToDouble(a[0]))));
			F(s, "t_ceiling", a => a[0] == null ? null : a[0] is long ? a[0] : Num(Math.Ceiling(SqlType.ToDouble(a[0]))));
			F(s, "t_round", a =>
			{
				if (a[0] == null || A(a, 1) == null) return null;
				int n = (int)SqlType.ToLong(a[1]); double v = SqlType.ToDouble(a[0]), f = Math.Pow(10, n);
				bool trunc = a.Length > 2 && a[2] != null && SqlType.ToLong(a[2]) != 0;
				double r = trunc ? Math.Truncate(v * f) / f : n >= 0 ? Math.Round(v, Math.Min(n, 15), MidpointRounding.AwayFromZero) : Math.Round(v * f, MidpointRounding.AwayFromZero) / f;
				return a[0] is long ? (object)(long)r : r;
			});
			// This stub returns NEWID as an uppercase string, whereas SQL Server's NEWID returns a
			// uniqueidentifier value.
			F(s, "t_newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
			F(s, "t_like", a => a[0] == null || a[1] == null ? null : (object)(LikeRegex(S(a[1]), S(a[2])).IsMatch(S(a[0])) ? 1L : 0L));

			// functions that ask the session
			F(s, "t_objid", a => (long)ObjId((string)a[0], (string)a[1]));
			F(s, "t_object_id", a => a[0] == null ? null : s.ObjectId(S(a[0]), S(A(a, 1))));
			F(s, "t_objectproperty", a =>
			{
				var o = a[0] == null ? null : s.ObjectById(SqlType.ToLong(a[0]));
				if (o == null || a[1] == null) return null;
				switch (S(a[1]).ToLowerInvariant())
				{
					case "isusertable": case "istable": return o.Value.type == "U" ? 1L : 0L;
					case "isprocedure": return o.Value.type == "P" ? 1L : 0L;
					case "isview": return o.Value.type == "V" ? 1L : 0L;
					// Here any property name not listed gives 0, whereas SQL Server's
					// OBJECTPROPERTY returns NULL for a property name it does not recognize.
					default: return 0L;
				}
			});
			F(s, "t_db_id", a => { string n = a.Length == 0 || a[0] == null ? s.Database : S(a[0]); return Catalog.DbFile(n) == null && n != "tempdb" ? null : (object)(long)DbId(n); });
			F(s, "t_db_name", a => a.Length == 0 || a[0] == null ? s.Database : Catalog.Databases().FirstOrDefault(d => DbId(d) == SqlType.ToLong(a[0])));
			F(s, "t_ident_current", a => a[0] == null ? null : s.IdentCurrent(S(a[0])));
		}

		static object Num(double d) => d == Math.Floor(d) && Math.Abs(d) < 9e15 ? (object)(long)d : d;

		static string Left(string s, int n) => n >= s.Length ? s : s.Substring(0, Math.Max(0, n));

		public static int ObjId(string alias, string name)
		{
			uint h = 2166136261;
			foreach (char c in (alias + "." + name).ToLowerInvariant()) { h ^= c; h *= 16777619; }
			return (int)(h & 0x3FFFFFFF) | 0x100;
		}
		public static int DbId(string name) =>
			name.Equals("master", StringComparison.OrdinalIgnoreCase) ? 1 : name.Equals("tempdb", StringComparison.OrdinalIgnoreCase) ? 2 : ObjId("db", name) % 30000 + 5;

		// ---- LIKE with T-SQL patterns (% _ [abc] [^abc]), case-insensitive ----

		static readonly ConcurrentDictionary<string, Regex> likes = new ConcurrentDictionary<string, Regex>();
		static Regex LikeRegex(string p, string esc) => likes.GetOrAdd(esc + "\u0001" + p, _ =>
		{
			var sb = new StringBuilder("^");
			for (int i = 0; i < p.Length; i++)
			{
				char c = p[i];
				if (esc != null && esc.Length > 0 && c == esc[0] && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
				else if (c == '%') sb.Append(".*");
				else if (c == '_') sb.Append('.');
				else if (c == '[' && p.IndexOf(']', i + 1) > i)
				{
					int j = p.IndexOf(']', i + 1); string cls = p.Substring(i + 1, j - i - 1);
					sb.Append(cls.StartsWith("^") ? "[^" + cls.Substring(1).Replace("\\", "\\\\") + "]" : "[" + cls.Replace("\\", "\\\\") + "]");
					i = j;
				}
				else sb.Append(Regex.Escape(c.ToString()));
			}
			sb.Append(" *$");
			return new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
		});

		// ---- dates ----

		static string Part(object p)
		{
			switch (S(p)?.ToLowerInvariant())
			{
				case "year": case "yy": case "yyyy": return "year";
				case "quarter": case "qq": case "q": return "quarter";
				case "month": case "mm": case "m": return "month";
				case "dayofyear": case "dy": case "y": return "dayofyear";
				case "day": case "dd": case "d": return "day";
				case "week": case "wk": case "ww": return "week";
				case "weekday": case "dw": case "w": return "weekday";
				case "hour": case "hh": return "hour";
				case "minute": case "mi": case "n": return "minute";
				case "second": case "ss": case "s": return "second";
				case "millisecond": case "ms": return "millisecond";
				default: throw new TsqlError(155, "'" + p + "' is not a recognized datepart option.", 15, true);
			}
		}

		static DateTime DateAdd(string p, double n, DateTime d)
		{
			int i = (int)n;
			switch (p)
			{
				case "year": return d.AddYears(i);
				case "quarter": return d.AddMonths(3 * i);
				case "month": return d.AddMonths(i);
				case "week": return d.AddDays(7 * i);
				case "hour": return d.AddHours(i);
				case "minute": return d.AddMinutes(i);
				case "second": return d.AddSeconds(i);
				case "millisecond": return d.AddMilliseconds(i);
				default: return d.AddDays(i);
			}
		}

		static long DateDiff(string p, DateTime a, DateTime b)
		{
			switch (p)
			{
				case "year": return b.Year - a.Year;
				case "quarter": return (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3);
				case "month": return (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month);
				case "week": return ((b.Date.AddDays(-(int)b.DayOfWeek)) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7;
				case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
				case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
				case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
				case "millisecond": return (long)Math.Round((b - a).TotalMilliseconds);
				default: return (b.Date - a.Date).Days;
			}
		}
		static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

		static int DatePart(string p, DateTime d)
		{
			switch (p)
			{
				case "year": return d.Year;
				case "quarter": return (d.Month - 1) / 3 + 1;
				case "month": return d.Month;
				case "dayofyear": return d.DayOfYear;
				// Both week and weekday here always take Sunday as the first day of the week,
				// whereas SQL Server's DATEPART follows the SET DATEFIRST setting for these two
				// parts.
				case "week": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
				case "weekday": return (int)d.DayOfWeek + 1;
				case "hour": return d.Hour;
				case "minute": return d.Minute;
				case "second": return d.Second;
				case "millisecond": return d.Millisecond;
				default: return d.Day;
			}
		}

		// CONVERT/CAST: the target type's declaration, the value, the style (-1 none) and what the source is (d date, s string, n number, "" unknown).
		static object Convert(string decl, object v, int style, string src)
		{
			if (v == null) return null;
			var t = SqlType.Parse(decl);
			if (t.IsString)
			{
				string r;
				if (v is string str && (src == "d" || src == "" && style >= 0 && Regex.IsMatch(str, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$")) && SqlType.TryParseDate(str, out var d))
					r = FormatDate(d, style < 0 ? 0 : style);
				else if (v is byte[] b && !t.Name.StartsWith("n")) r = Encoding.Latin1.GetString(b);
				else r = SqlType.ToText(v);
				return t.Length > 0 && r.Length > t.Length ? r.Substring(0, t.Length) : r;
			}
			if (t.IsDate)
			{
				DateTime d = v is string s ? ParseDate(s, style) : SqlType.ToDate(v);
				if (decl == "date" || t.Name == "date") d = d.Date;
				return t.Coerce(SqlType.FormatDate(d));
			}
			if (src == "d" && t.IsNumeric) v = (SqlType.ToDate(v) - new DateTime(1900, 1, 1)).TotalDays;
			if (t.IsInteger && v is string sv && sv.Contains('.') && double.TryParse(sv, NumberStyles.Float, Inv, out _))
				throw new TsqlError(245, "Conversion failed when converting the varchar value '" + sv + "' to data type int.");
			return t.Coerce(v);
		}

		static string FormatDate(DateTime d, int style)
		{
			string y4 = style >= 100 ? "yyyy" : "yy";
			switch (style % 100)
			{
				// This stub formats styles 9 and 109 the same as style 0, whereas SQL Server's
				// styles 9 and 109 also include seconds and milliseconds (mon dd yyyy
				// hh:mi:ss:mmmAM).
				case 0: case 9: return d.ToString("MMM", Inv) + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + d.ToString("h:mm", Inv).PadLeft(5) + d.ToString("tt", Inv);
				case 1: return d.ToString("MM/dd/" + y4, Inv);
				case 2: return d.ToString(y4 + ".MM.dd", Inv);
				case 3: return d.ToString("dd/MM/" + y4, Inv);
				case 4: return d.ToString("dd.MM." + y4, Inv);
				case 5: return d.ToString("dd-MM-" + y4, Inv);
				case 6: return d.ToString("dd MMM " + y4, Inv);
				case 7: return d.ToString("MMM dd, " + y4, Inv);
				case 8: case 24: return d.ToString("HH:mm:ss", Inv);
				case 10: return d.ToString("MM-dd-" + y4, Inv);
				case 11: return d.ToString(y4 + "/MM/dd", Inv);
				case 12: return d.ToString(y4 + "MMdd", Inv);
				case 13: return d.ToString("dd MMM yyyy HH:mm:ss:fff", Inv);
				case 14: return d.ToString("HH:mm:ss:fff", Inv);
				case 20: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
				case 21: case 25: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
				case 26: case 27: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
				// Styles not listed above, such as 23, give the full date and time in this stub,
				// whereas SQL Server's style 23 gives only yyyy-mm-dd.
				default: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
			}
		}

		static DateTime ParseDate(string s, int style)
		{
			int st = style % 100; string order = st == 3 || st == 4 || st == 5 || st == 6 || st == 13 ? "dmy" : st == 1 || st == 10 || st == 7 ? "mdy" : null;
			if (order == null || !Regex.IsMatch(s.Trim(), @"^\d+[./-]\d+[./-]\d+")) return SqlType.ToDate(s);
			var n = Regex.Matches(s, @"\d+").Select(m => int.Parse(m.Value)).ToList();
			int day = order == "dmy" ? n[0] : n[1], mon = order == "dmy" ? n[1] : n[0], yr = n[2];
			if (yr < 100) yr += yr < 50 ? 2000 : 1900;
			try
			{
				return new DateTime(yr, mon, day).Add(new TimeSpan(0, n.Count > 3 ? n[3] : 0, n.Count > 4 ? n[4] : 0, n.Count > 5 ? n[5] : 0, n.Count > 6 ? n[6] : 0));
			}
			catch (ArgumentException) { throw new TsqlError(241, "Conversion failed when converting date and/or time from character string."); }
		}
	}
}
