using System;
using System.Collections;
using System.Data.SqlClient;

namespace BelveTro.User
{
	/// <summary>
	/// A logged-on user and the keys (rights) he holds: those of his key ring and of his main
	/// and additional roles, less the keys denied to him.
	/// </summary>
	public class User
	{
		int _userID;
		string _login;
		string _name;
		ArrayList _keys = new ArrayList();

		User()
		{
		}

		public int UserID
		{
			get { return _userID; }
		}

		public string Login
		{
			get { return _login; }
		}

		public string Name
		{
			get { return _name; }
		}

		public bool HasKey(string KeyName)
		{
			return _keys.Contains(KeyName.ToLower());
		}

		/// <summary>
		/// The user with that login and password, or null. A user with no password set logs on
		/// with an empty one.
		/// </summary>
		public static User Logon(string Login, string Password)
		{
			SqlCommand cmd = new SqlCommand("SELECT UserID, Login, Ime, Password FROM Users WHERE Login = @Login", Context.Connection);
			cmd.Parameters.AddWithValue("@Login", Login);
			User user = null;
			using (SqlDataReader reader = cmd.ExecuteReader())
			{
				if (reader.Read() && (reader.IsDBNull(3) ? "" : reader.GetString(3)) == Password)
				{
					user = new User();
					user._userID = reader.GetInt32(0);
					user._login = reader.GetString(1);
					user._name = reader.IsDBNull(2) ? user._login : reader.GetString(2);
				}
			}
			if (user == null)
				return null;
			cmd = new SqlCommand(
				"SELECT Name FROM Keys WHERE (KeyID IN (SELECT KeyID FROM KeyRing WHERE UserID = @UserID) " +
				"OR KeyID IN (SELECT KeyID FROM GroupKeys WHERE GroupID IN (SELECT PrimaryGroupID FROM Users WHERE UserID = @UserID) " +
				"OR GroupID IN (SELECT GroupID FROM UserGroups WHERE UserID = @UserID))) " +
				"AND KeyID NOT IN (SELECT KeyID FROM DenyKeyring WHERE UserID = @UserID)", Context.Connection);
			cmd.Parameters.AddWithValue("@UserID", user._userID);
			using (SqlDataReader reader = cmd.ExecuteReader())
				while (reader.Read())
					user._keys.Add(reader.GetString(0).ToLower());
			return user;
		}
	}
}
