using System;
using System.Data.SqlClient;

namespace BelveTro.Common
{
	/// <summary>
	/// The companies (radio stations) in the database.
	/// </summary>
	public class Company
	{
		public static void GetCompanies(CompaniesData ds)
		{
			SqlDataAdapter adapter = new SqlDataAdapter("SELECT CompanyID, CompanyName FROM master_company ORDER BY CompanyID", BelveTro.Context.Connection);
			adapter.Fill(ds.Companies);
		}
	}
}
