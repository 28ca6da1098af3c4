using System;
using System.ComponentModel;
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
