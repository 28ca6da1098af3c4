using System;
using System.Data.SqlClient;

namespace BelveTro
{
	/// <summary>
	/// The company (radio station) the program works for, as picked in the main window.
	/// </summary>
	public class ActiveCompany
	{
		static int _companyID;
		static string _name;
		static Config _parameters;

		public static int CompanyID
		{
			get { return _companyID; }
			set
			{
				SqlCommand cmd = new SqlCommand("SELECT CompanyName FROM master_company WHERE CompanyID = @CompanyID", Context.Connection);
				cmd.Parameters.AddWithValue("@CompanyID", value);
				_name = (string)cmd.ExecuteScalar();
				_parameters = new DbConfig("master_company_parameters", value);
				_companyID = value;
			}
		}

		public static string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// The company's own settings.
		/// </summary>
		public static Config Parameters
		{
			get { return _parameters; }
		}
	}
}
