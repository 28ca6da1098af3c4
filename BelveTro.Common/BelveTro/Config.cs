/*
 * Settings are kept as text and converted when read. GetValue gets the raw string from the
 * subclass's Read and returns null when it is missing, maps "0"/"1" to a bool, and passes anything
 * else to Convert.ChangeType with the invariant culture. SetValue formats the value with the
 * invariant culture and hands it to Write. DbConfig keeps one row per key in a table, filtered by
 * company when it has one. FileConfig loads the whole file into memory once and rewrites all of it
 * on each Write.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;

namespace BelveTro
{
	/// <summary>
	/// Named settings kept as text and read back converted to the type the caller asks for;
	/// a setting that is not there reads as null.
	/// </summary>
	public abstract class Config
	{
		public object this[string Key, Type ValueType]
		{
			get { return GetValue(Key, ValueType); }
		}

		public object GetValue(string Key, Type ValueType)
		{
			string value = Read(Key);
			if (value == null)
				return null;
			// Convert.ChangeType parses bools with Boolean.Parse, which rejects "1", so the digits
			// are handled here; text like "True" still goes through ChangeType.
			if (ValueType == typeof(bool) && (value == "0" || value == "1"))
				return value == "1";
			return Convert.ChangeType(value, ValueType, CultureInfo.InvariantCulture);
		}

		public void SetValue(string Key, object Value)
		{
			// A null value reaches Write as null. DbConfig stores it as DBNull, and FileConfig
			// leaves the key out of the file.
			Write(Key, Value == null ? null : Convert.ToString(Value, CultureInfo.InvariantCulture));
		}

		protected abstract string Read(string Key);
		protected abstract void Write(string Key, string Value);
	}

	/// <summary>
	/// Settings in a table of the database (ParamKey, ParamValue), for all or for one company.
	/// </summary>
	public class DbConfig : Config
	{
		string _table;
		object _companyID;

		public DbConfig(string Table, object CompanyID)
		{
			_table = Table;
			_companyID = CompanyID;
		}

		SqlCommand Command(string Sql)
		{
			// Every SQL passed in must already end in a WHERE clause for the appended AND to join
			// it. For company 5, "... WHERE ParamKey = @ParamKey" becomes "... WHERE ParamKey =
			// @ParamKey AND CompanyID = @CompanyID".
			SqlCommand cmd = new SqlCommand(Sql + (_companyID != null ? " AND CompanyID = @CompanyID" : ""), Context.Connection);
			if (_companyID != null)
				cmd.Parameters.AddWithValue("@CompanyID", _companyID);
			return cmd;
		}

		protected override string Read(string Key)
		{
			SqlCommand cmd = Command("SELECT ParamValue FROM " + _table + " WHERE ParamKey = @ParamKey");
			cmd.Parameters.AddWithValue("@ParamKey", Key);
			object value = cmd.ExecuteScalar();
			// A missing row and a stored NULL both read as null, so callers cannot tell them
			// apart.
			return value == null || value == DBNull.Value ? null : value.ToString();
		}

		protected override void Write(string Key, string Value)
		{
			SqlCommand cmd = Command("UPDATE " + _table + " SET ParamValue = @ParamValue WHERE ParamKey = @ParamKey");
			cmd.Parameters.AddWithValue("@ParamKey", Key);
			cmd.Parameters.AddWithValue("@ParamValue", Value == null ? (object)DBNull.Value : Value);
			// Zero rows updated means the key is new. The same command is reused for the INSERT,
			// so @ParamKey, @ParamValue and any @CompanyID are still bound.
			if (cmd.ExecuteNonQuery() == 0)
			{
				cmd.CommandText = "INSERT INTO " + _table + " (ParamKey, ParamValue" + (_companyID != null ? ", CompanyID" : "") +
					") VALUES (@ParamKey, @ParamValue" + (_companyID != null ? ", @CompanyID" : "") + ")";
				cmd.ExecuteNonQuery();
			}
		}
	}

	/// <summary>
	/// Settings in a file on disk, one "key=value" line each, written at every change.
	/// </summary>
	public class FileConfig : Config
	{
		string _fileName;
		Hashtable _values = new Hashtable();

		public FileConfig(string FileName)
		{
			_fileName = FileName;
			if (File.Exists(FileName))
				foreach (string line in File.ReadAllLines(FileName, Encoding.UTF8))
				{
					int i = line.IndexOf('=');
					// A line with no '=' or starting with '=' is skipped. Only the first '='
					// splits, so "a=b=c" gives key "a" and value "b=c".
					if (i > 0)
						_values[line.Substring(0, i)] = line.Substring(i + 1);
				}
		}

		protected override string Read(string Key)
		{
			return (string)_values[Key];
		}

		protected override void Write(string Key, string Value)
		{
			// A null value stays in the table and Read returns null, but the loop below leaves
			// that key out of the file.
			_values[Key] = Value;
			StringBuilder text = new StringBuilder();
			foreach (DictionaryEntry entry in _values)
				if (entry.Value != null)
					text.Append(entry.Key + "=" + entry.Value + "\n");
			Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
			File.WriteAllText(_fileName, text.ToString(), Encoding.UTF8);
		}
	}
}
