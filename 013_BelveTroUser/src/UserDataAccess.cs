using System;
using System.Data;
using System.Data.SqlClient;
using BelveTro.Common;

namespace BelveTro.User
{
	/// <summary>
	/// Fills UserData for the administration dialogs from the tables of the same names and writes
	/// the dialog's changes back.
	/// </summary>
	public class UserDataAccess : SqlAccessBase
	{
		public UserDataAccess(SqlConnection Connection) : base(Connection)
		{
		}

		public void GetUserData(UserData Data)
		{
			Data.Clear();
			Data.EnforceConstraints = false;
			foreach (DataTable table in Tables(Data))
				Adapter(table).Fill(table);
			Data.EnforceConstraints = true;
		}

		/// <summary>
		/// Removed links first, then new and changed roles, keys and users (new ones get their
		/// IDs, which pass on to their links), then new links, removed users, keys and roles last.
		/// </summary>
		public void UpdateUserData(UserData Data)
		{
			DataTable[] tables = Tables(Data);
			for (int i = tables.Length - 1; i > 2; i--)
				Update(tables[i], DataViewRowState.Deleted);
			foreach (DataTable table in tables)
				Update(table, DataViewRowState.Added | DataViewRowState.ModifiedCurrent);
			for (int i = 2; i >= 0; i--)
				Update(tables[i], DataViewRowState.Deleted);
		}

		static DataTable[] Tables(UserData Data)
		{
			return new DataTable[] { Data.Groups, Data.Keys, Data.Users, Data.UserGroups, Data.KeyRing, Data.DenyKeyring, Data.GroupKeys };
		}

		void Update(DataTable Table, DataViewRowState State)
		{
			DataRow[] rows = Table.Select(null, null, State);
			if (rows.Length > 0)
				Adapter(Table).Update(rows);
		}

		/// <summary>
		/// Users, Groups and Keys are keyed on their identity column, the link tables on all of
		/// their columns.
		/// </summary>
		SqlDataAdapter Adapter(DataTable Table)
		{
			DataColumn[] key = Table.PrimaryKey;
			string name = "[" + Table.TableName + "]", columns = "", names = "", values = "", set = "", where = "";
			SqlCommand insert = new SqlCommand("", _Connection), update = new SqlCommand("", _Connection), delete = new SqlCommand("", _Connection);
			foreach (DataColumn column in Table.Columns)
			{
				string c = column.ColumnName;
				SqlDbType type = column.DataType == typeof(int) ? SqlDbType.Int : SqlDbType.NVarChar;
				columns += (columns == "" ? "" : ", ") + "[" + c + "]";
				if (Array.IndexOf(key, column) >= 0)
				{
					where += (where == "" ? "" : " AND ") + "[" + c + "] = @Original_" + c;
					update.Parameters.Add("@Original_" + c, type, 0, c).SourceVersion = DataRowVersion.Original;
					delete.Parameters.Add("@Original_" + c, type, 0, c).SourceVersion = DataRowVersion.Original;
				}
				if (column.AutoIncrement)
					continue;
				names += (names == "" ? "" : ", ") + "[" + c + "]";
				values += (values == "" ? "" : ", ") + "@" + c;
				set += (set == "" ? "" : ", ") + "[" + c + "] = @" + c;
				insert.Parameters.Add("@" + c, type, 0, c);
				update.Parameters.Add("@" + c, type, 0, c);
			}
			SqlDataAdapter adapter = new SqlDataAdapter("SELECT " + columns + " FROM " + name, _Connection);
			insert.CommandText = "INSERT INTO " + name + " (" + names + ") VALUES (" + values + ")";
			if (key[0].AutoIncrement)
				insert.CommandText += "; SELECT " + columns + " FROM " + name + " WHERE [" + key[0].ColumnName + "] = SCOPE_IDENTITY()";
			update.CommandText = "UPDATE " + name + " SET " + set + " WHERE " + where;
			delete.CommandText = "DELETE FROM " + name + " WHERE " + where;
			adapter.InsertCommand = insert;
			adapter.UpdateCommand = update;
			adapter.DeleteCommand = delete;
			return adapter;
		}
	}
}
