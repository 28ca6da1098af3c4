using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace BelveTro.Common
{
	/// <summary>
	/// Base of the data access classes: keeps the connection they work on.
	/// </summary>
	public class SqlAccessBase
	{
		protected SqlConnection _Connection;

		public SqlAccessBase(SqlConnection Connection)
		{
			_Connection = Connection;
		}

		/// <summary>
		/// Adapter that writes a typed table to a database table. Rows are found by the table's
		/// primary key; a new row takes back the identity the database gave its AutoIncrement
		/// column, and the relations carry it on to its child rows. Columns left out are not
		/// written.
		/// </summary>
		protected SqlDataAdapter TableAdapter(DataTable Table, string DBTable, SqlTransaction Transaction, params string[] LeftOut)
		{
			string columns = "", values = "", sets = "", where = "", identity = null;
			SqlCommand insert = new SqlCommand("", _Connection, Transaction);
			SqlCommand update = new SqlCommand("", _Connection, Transaction);
			SqlCommand delete = new SqlCommand("", _Connection, Transaction);
			foreach (DataColumn column in Table.Columns)
			{
				string c = column.ColumnName;
				if (Array.IndexOf(LeftOut, c) >= 0)
					continue;
				SqlDbType type = column.DataType == typeof(int) ? SqlDbType.Int : SqlDbType.NVarChar;
				if (Array.IndexOf(Table.PrimaryKey, column) >= 0)
				{
					where += (where == "" ? "" : " AND ") + "[" + c + "] = @Original_" + c;
					update.Parameters.Add("@Original_" + c, type, 0, c).SourceVersion = DataRowVersion.Original;
					delete.Parameters.Add("@Original_" + c, type, 0, c).SourceVersion = DataRowVersion.Original;
				}
				if (column.AutoIncrement)
				{
					identity = c;
					continue;
				}
				columns += (columns == "" ? "" : ", ") + "[" + c + "]";
				values += (values == "" ? "" : ", ") + "@" + c;
				sets += (sets == "" ? "" : ", ") + "[" + c + "] = @" + c;
				insert.Parameters.Add("@" + c, type, 0, c);
				update.Parameters.Add("@" + c, type, 0, c);
			}
			insert.CommandText = "INSERT INTO " + DBTable + " (" + columns + ") VALUES (" + values + ")";
			if (identity != null)
				insert.CommandText += "; SELECT [" + identity + "] FROM " + DBTable + " WHERE [" + identity + "] = SCOPE_IDENTITY()";
			update.CommandText = "UPDATE " + DBTable + " SET " + sets + " WHERE " + where;
			delete.CommandText = "DELETE FROM " + DBTable + " WHERE " + where;
			SqlDataAdapter adapter = new SqlDataAdapter();
			adapter.InsertCommand = insert;
			adapter.UpdateCommand = update;
			adapter.DeleteCommand = delete;
			return adapter;
		}

		/// <summary>
		/// Points every command of a designer component, and every command of its adapters, at
		/// the given connection.
		/// </summary>
		public static void SetConnectionForAllChilds(Component owner, SqlConnection conn)
		{
			foreach (FieldInfo field in Reflections.GetFieldsByType(owner, typeof(object)))
			{
				object value = field.GetValue(owner);
				if (value is SqlCommand)
					((SqlCommand)value).Connection = conn;
				else if (value is SqlDataAdapter)
				{
					SqlDataAdapter adapter = (SqlDataAdapter)value;
					foreach (SqlCommand cmd in new SqlCommand[] { adapter.SelectCommand, adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
						if (cmd != null)
							cmd.Connection = conn;
				}
			}
		}
	}

	/// <summary>
	/// Database helpers.
	/// </summary>
	public class DbUtil
	{
	}
}
