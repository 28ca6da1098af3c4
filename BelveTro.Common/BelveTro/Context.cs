using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace BelveTro
{
	/// <summary>
	/// The program's context: its database connection, the logged-on user and the settings of
	/// the system and of the user.
	/// </summary>
	public class Context
	{
		static string _applicationName;
		static string _configFileName;
		static string _dbAppRole;
		static string _dbAppRolePassword;
		static SqlConnection _connection;
		static BelveTro.User.User _user;
		static Config _systemConfig;
		static Config _userConfig;

		public static string ApplicationName
		{
			get { return _applicationName; }
			set { _applicationName = value; }
		}

		/// <summary>
		/// File beside the program that holds the connection string the install step wrote.
		/// </summary>
		public static string ConfigFileName
		{
			get { return _configFileName; }
			set { _configFileName = value; }
		}

		public static string DbAppRole
		{
			get { return _dbAppRole; }
			set { _dbAppRole = value; }
		}

		public static string DbAppRolePassword
		{
			get { return _dbAppRolePassword; }
			set { _dbAppRolePassword = value; }
		}

		/// <summary>
		/// The open connection to the program's database, with its application role set.
		/// </summary>
		public static SqlConnection Connection
		{
			get
			{
				if (_connection == null)
				{
					string connStr = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _configFileName)).Trim();
					SqlConnection conn = new SqlConnection(connStr);
					conn.Open();
					if (_dbAppRole != null)
					{
						SqlCommand cmd = new SqlCommand("sp_setapprole", conn);
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.Parameters.AddWithValue("@rolename", _dbAppRole);
						cmd.Parameters.AddWithValue("@password", _dbAppRolePassword);
						cmd.ExecuteNonQuery();
					}
					_connection = conn;
				}
				return _connection;
			}
		}

		public static BelveTro.User.User User
		{
			get { return _user; }
		}

		public static Config SystemConfig
		{
			get
			{
				if (_systemConfig == null)
					_systemConfig = new DbConfig("system_PARAMETERS", null);
				return _systemConfig;
			}
		}

		/// <summary>
		/// Settings of the logged-on user, in a file of his own.
		/// </summary>
		public static Config UserConfig
		{
			get
			{
				if (_userConfig == null)
					_userConfig = new FileConfig(Path.Combine(Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _applicationName),
						(_user != null ? _user.Login : "default") + ".cfg"));
				return _userConfig;
			}
		}

		/// <summary>
		/// Asks for the login and password; false when the user gives up.
		/// </summary>
		public static bool LogonUser()
		{
			LogonForm form = new LogonForm();
			if (form.ShowDialog() != DialogResult.OK)
				return false;
			_user = form.LoggedUser;
			_userConfig = null;
			return true;
		}
	}
}
