using System;
using System.Data.SqlClient;
using System.Reflection;
using BelveTro;

namespace Tests
{
	/// <summary>
	/// What the tests read and write around the program: the database through its connection,
	/// and the fields of its forms.
	/// </summary>
	public static class Db
	{
		/// <summary>
		/// The first value of a query whose values are @p0, @p1, ...
		/// </summary>
		public static object Scalar(string sql, params object[] values)
		{
			SqlCommand cmd = new SqlCommand(sql, Context.Connection);
			for (int i = 0; i < values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, values[i]);
			return cmd.ExecuteScalar();
		}

		/// <summary>
		/// The identity of the row an INSERT made.
		/// </summary>
		public static int Insert(string sql, params object[] values)
		{
			return Convert.ToInt32(Scalar(sql + "; SELECT SCOPE_IDENTITY()", values));
		}

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}
	}
}
