// Stand-in for Microsoft SQL Server, written for this project: the T-SQL data types, how values of each type
// are kept in SQLite (integers, doubles, text, blobs; datetime as sortable text) and converted.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	/// <summary>
	/// Describes T-SQL types and converts values into what SQLite keeps: whole numbers as long,
	/// decimals, money and floats as double, strings as text, dates as sortable text and GUIDs as
	/// upper-case text; Parse, From and Make build a type, Coerce converts a value to it, and Wider
	/// picks an expression's type.
	/// </summary>
	enum TK { Int, SmallInt, TinyInt, BigInt, Bit, DateTime, SmallDateTime, Decimal, Money, SmallMoney, Float, Real, NVarChar, VarBinary, Guid }

	class SqlType
	{
		public TK Kind;
		public int Length = -1;          // characters or bytes, -1 = max
		public byte Precision = 18, Scale;
		public string Name = "nvarchar"; // T-SQL type name as declared (for SQLite column declarations)

		public SqlType(TK k) { Kind = k; Name = k == TK.Guid ? "uniqueidentifier" : k.ToString().ToLowerInvariant(); }
		public static readonly SqlType Int = new SqlType(TK.Int), BigInt = new SqlType(TK.BigInt), Bit = new SqlType(TK.Bit),
			DateTime = new SqlType(TK.DateTime), Float = new SqlType(TK.Float), Guid = new SqlType(TK.Guid),
			NVarChar = new SqlType(TK.NVarChar), VarBinary = new SqlType(TK.VarBinary) { Name = "varbinary" },
			Identity = new SqlType(TK.Decimal) { Name = "numeric", Precision = 38 }, Money = new SqlType(TK.Money);

		public bool IsString => Kind == TK.NVarChar;
		public bool IsDate => Kind == TK.DateTime || Kind == TK.SmallDateTime;
		public bool IsInteger => Kind <= TK.Bit;
		public bool IsNumeric => Kind <= TK.Bit || (Kind >= TK.Decimal && Kind <= TK.Real);

		// Parses "int", "nvarchar(50)", "decimal(18,2)", "INTEGER" (identity columns), "varchar(max)".
		public static SqlType Parse(string decl)
		{
			if (string.IsNullOrEmpty(decl)) return null;
			var m = Regex.Match(decl.Trim(), @"^\s*([A-Za-z_ ]+?)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?\s*$");
			if (!m.Success) return NVarChar;
			string a = m.Groups[2].Value, b = m.Groups[3].Value;
			return Make(m.Groups[1].Value, a == "" ? (int?)null : a.ToLowerInvariant() == "max" ? -1 : int.Parse(a), b == "" ? (int?)null : int.Parse(b));
		}

		public static SqlType From(DataTypeReference dt)
		{
			var s = dt as SqlDataTypeReference;
			string name = dt.Name.BaseIdentifier.Value;
			if (s == null) return Make(name, null, null);
			int? a = null, b = null;
			if (s.Parameters.Count > 0) a = s.Parameters[0] is MaxLiteral ? -1 : int.Parse(s.Parameters[0].Value);
			if (s.Parameters.Count > 1) b = int.Parse(s.Parameters[1].Value);
			return Make(name, a, b);
		}

		public static SqlType Make(string name, int? a, int? b)
		{
			string n = name.ToLowerInvariant().Trim();
			SqlType t;
			switch (n)
			{
				case "int": case "integer": t = new SqlType(TK.Int); break;
				case "smallint": t = new SqlType(TK.SmallInt); break;
				case "tinyint": t = new SqlType(TK.TinyInt); break;
				case "bigint": t = new SqlType(TK.BigInt); break;
				case "bit": case "boolean": t = new SqlType(TK.Bit); break;
				// date, datetime2 and datetimeoffset all become datetime kept to milliseconds, so
				// unlike SQL Server finer fractions and offsets are lost and date values gain a
				// midnight time.
				case "datetime": case "datetime2": case "date": case "datetimeoffset": t = new SqlType(TK.DateTime); break;
				case "smalldatetime": t = new SqlType(TK.SmallDateTime); break;
				case "decimal": case "numeric": case "dec":
					t = new SqlType(TK.Decimal) { Name = n == "dec" ? "decimal" : n, Precision = (byte)(a ?? 18), Scale = (byte)(b ?? 0) }; break;
				case "money": t = new SqlType(TK.Money) { Precision = 19, Scale = 4 }; break;
				case "smallmoney": t = new SqlType(TK.SmallMoney) { Precision = 10, Scale = 4 }; break;
				case "float": case "double": case "double precision": t = a.HasValue && a <= 24 ? new SqlType(TK.Real) : new SqlType(TK.Float); break;
				case "real": t = new SqlType(TK.Real); break;
				case "uniqueidentifier": t = new SqlType(TK.Guid); break;
				case "binary": case "varbinary": case "image": case "timestamp": case "rowversion":
					// timestamp and rowversion are plain eight-byte binary columns here, while SQL
					// Server fills them itself on every insert and update.
					t = new SqlType(TK.VarBinary) { Name = n, Length = n == "image" ? -1 : n == "timestamp" || n == "rowversion" ? 8 : a ?? (n == "binary" ? 1 : 1) };
					break;
				case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext":
					t = new SqlType(TK.NVarChar) { Name = n, Length = n.EndsWith("text") ? -1 : a ?? 1 }; break;
				case "sysname": t = new SqlType(TK.NVarChar) { Name = "nvarchar", Length = 128 }; break;
				// An unknown type name becomes nvarchar(max) instead of the error SQL Server
				// raises.
				default: t = new SqlType(TK.NVarChar) { Name = "nvarchar", Length = -1 }; break;
			}
			return t;
		}

		// Declaration text for a SQLite column: T-SQL names give SQLite the right affinity.
		public string Decl
		{
			get
			{
				switch (Kind)
				{
					case TK.Decimal: return Name + "(" + Precision + "," + Scale + ")";
					case TK.NVarChar: return Name.EndsWith("text") ? Name : Name + "(" + (Length < 0 ? "max" : Length.ToString()) + ")";
					case TK.VarBinary: return Name == "image" ? Name : "varbinary(" + (Length < 0 ? "max" : Length.ToString()) + ")";
					default: return Name;
				}
			}
		}

		public override string ToString() => Decl;

		// ---- values ----

		public const string DtFormat = "yyyy-MM-dd HH:mm:ss.fff";
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly DateTime Base1900 = new System.DateTime(1900, 1, 1);

		public static string FormatDate(DateTime d) => d.ToString(DtFormat, Inv);

		static readonly string[] DateFormats = {
			"yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss",
			"yyyyMMdd HH:mm", "yyyyMMdd HH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.fffffff",
			"dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "d.M.yyyy", "d.M.yyyy H:mm:ss", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy", "M/d/yyyy H:mm:ss",
			"yyyy-MM-dd HH:mm:ss.ff", "yyyy-MM-dd HH:mm:ss.f", "HH:mm:ss", "HH:mm" };

		public static bool TryParseDate(string s, out DateTime d)
		{
			s = s.Trim();
			if (System.DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
			if (System.DateTime.TryParseExact(s, "HH:mm:ss", Inv, DateTimeStyles.None, out d) || System.DateTime.TryParseExact(s, "HH:mm", Inv, DateTimeStyles.None, out d))
			{ d = Base1900 + d.TimeOfDay; return true; }
			return System.DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
		}

		public static DateTime ToDate(object v)
		{
			switch (v)
			{
				case DateTime d: return d;
				case string s:
					if (TryParseDate(s, out var r)) return r;
					throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
				case long l: return Base1900.AddDays(l);
				case double f: return Base1900.AddDays(f);
				default: throw new TsqlError(241, "Conversion failed when converting to datetime.");
			}
		}

		public static double ToDouble(object v)
		{
			switch (v)
			{
				case long l: return l;
				case double d: return d;
				case int i: return i;
				case decimal m: return (double)m;
				case bool b: return b ? 1 : 0;
				case string s:
					if (double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var r)) return r;
					throw new TsqlError(8114, "Error converting data type varchar to numeric ('" + s + "').");
				default: throw new TsqlError(8114, "Error converting data type to numeric.");
			}
		}

		public static long ToLong(object v)
		{
			switch (v)
			{
				case long l: return l;
				case int i: return i;
				case double d: return (long)d;
				case bool b: return b ? 1 : 0;
				case decimal m: return (long)m;
				case string s:
					s = s.Trim();
					if (long.TryParse(s, NumberStyles.Integer, Inv, out var r)) return r;
					if (double.TryParse(s, NumberStyles.Float, Inv, out var f) && f == Math.Floor(f)) return (long)f;
					throw new TsqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type int.");
				default: throw new TsqlError(245, "Conversion failed when converting to int.");
			}
		}

		public static string ToText(object v)
		{
			switch (v)
			{
				case string s: return s;
				case double d: return d == Math.Floor(d) && Math.Abs(d) < 1e15 ? ((long)d).ToString(Inv) : d.ToString("0.###############", Inv);
				case byte[] b: return System.Text.Encoding.Unicode.GetString(b);
				case IFormattable f: return f.ToString(null, Inv);
				default: return v.ToString();
			}
		}

		// Converts a value to this type's SQLite representation (NULL stays null).
		public object Coerce(object v)
		{
			if (v == null || v is DBNull) return null;
			switch (Kind)
			{
				case TK.Int: case TK.SmallInt: case TK.TinyInt: case TK.BigInt: return ToLong(v);
				case TK.Bit:
					if (v is string bs && (bs.Equals("true", StringComparison.OrdinalIgnoreCase) || bs.Equals("false", StringComparison.OrdinalIgnoreCase)))
						return bs.Length == 4 ? 1L : 0L;
					return ToDouble(v) != 0 ? 1L : 0L;
				case TK.DateTime: return FormatDate(ToDate(v));
				case TK.SmallDateTime: { var d = ToDate(v); return FormatDate(new System.DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0).AddMinutes(d.Second >= 30 ? 1 : 0)); }
				case TK.Decimal: case TK.Money: case TK.SmallMoney:
					{ double d = Math.Round(ToDouble(v), Scale, MidpointRounding.AwayFromZero); return Scale == 0 && Math.Abs(d) < 9e18 ? (object)(long)d : d; }
				case TK.Float: case TK.Real: return ToDouble(v);
				case TK.Guid:
					if (v is byte[] gb && gb.Length == 16) return new System.Guid(gb).ToString().ToUpperInvariant();
					if (System.Guid.TryParse(ToText(v), out var g)) return g.ToString().ToUpperInvariant();
					throw new TsqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
				case TK.VarBinary:
					if (v is byte[]) return v;
					if (v is long lb) { var r = BitConverter.GetBytes((int)lb); Array.Reverse(r); return r; }
					return Name.StartsWith("n") ? System.Text.Encoding.Unicode.GetBytes(ToText(v)) : System.Text.Encoding.Latin1.GetBytes(ToText(v));
				default:
					{
						string s = v is double dd && Name != null ? ToText(dd) : ToText(v);
						return Length > 0 && s.Length > Length ? s.Substring(0, Length) : s;
					}
			}
		}

		// The type a SQLite value suggests when nothing declares one.
		public static SqlType OfValue(object v)
		{
			switch (v)
			{
				case long l: return l >= int.MinValue && l <= int.MaxValue ? Int : BigInt;
				case double _: return Float;
				case byte[] _: return VarBinary;
				default: return NVarChar;
			}
		}

		// Wider of two types for expression results (numeric precedence as in T-SQL).
		public static SqlType Wider(SqlType a, SqlType b)
		{
			if (a == null) return b;
			if (b == null) return a;
			if (a.IsString && b.IsString) return a.Length < 0 || (b.Length >= 0 && a.Length >= b.Length) ? a : b;
			if (a.IsDate || b.IsDate) return a.IsDate ? a : b;
			if (a.IsString) return b;
			if (b.IsString) return a;
			return Rank(a) >= Rank(b) ? a : b;
		}

		static int Rank(SqlType t)
		{
			switch (t.Kind)
			{
				case TK.Float: return 9; case TK.Real: return 8; case TK.Decimal: return 7; case TK.Money: return 6; case TK.SmallMoney: return 5;
				case TK.BigInt: return 4; case TK.Int: return 3; case TK.SmallInt: return 2; case TK.TinyInt: return 1; default: return 0;
			}
		}
	}
}
