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
				new SqlDataAdapter("SELECT * FROM [" + table.TableName + "]", _Connection).Fill(table);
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
				TableAdapter(Table, "[" + Table.TableName + "]", null).Update(rows);
		}
	}
}
