using System;
using System.Data;
using System.Data.SqlClient;
using BelveTro.Common;
using PlayLogTypes;
using ImportLogovaModule.UI;

namespace ImportLogovaModule
{
	/// <summary>
	/// The types of the imported paths and the browse of the imported logs.
	/// </summary>
	public class PathsDataAccess : SqlAccessBase
	{
		public PathsDataAccess(SqlConnection Connection) : base(Connection)
		{
		}

		/// <summary>
		/// Gives every path of the company the type of its nearest typed folder.
		/// </summary>
		public void UpdatePathTypes(int CompanyID)
		{
			SqlCommand cmd = new SqlCommand("log_UpdatePathTypes", _Connection);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.AddWithValue("@CompanyID", CompanyID);
			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Sets the type of one path, over the type of its folder.
		/// </summary>
		public void UpdateOverridePathType(string Path, int CompanyID, string Type)
		{
			SqlCommand cmd = new SqlCommand("UPDATE log_Paths SET OverrideType = @Type WHERE CompanyID = @CompanyID AND Path = @Path", _Connection);
			cmd.Parameters.AddWithValue("@Type", Type);
			cmd.Parameters.AddWithValue("@CompanyID", CompanyID);
			cmd.Parameters.AddWithValue("@Path", Path);
			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// The items played from the first to the last day of the filter, whole days.
		/// </summary>
		public void GetBrowsePlayLog(PlayLogBrowseFilter Filter, BrowsePlayLogDS Data)
		{
			SqlCommand cmd = new SqlCommand("log_GetBrowsePlayLog", _Connection);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.AddWithValue("@StartDateTime", Filter.StartDateTime.Date);
			cmd.Parameters.AddWithValue("@EndDateTime", Filter.EndDateTime.Date.AddDays(1));
			cmd.Parameters.AddWithValue("@CompanyID", Filter.CompanyID);
			cmd.Parameters.AddWithValue("@Type", Filter.Type == null ? (object)DBNull.Value : Filter.Type);
			new SqlDataAdapter(cmd).Fill(Data.PlayLog);
			foreach (BrowsePlayLogDS.PlayLogRow r in Data.PlayLog)
				r.Trajanje = Formatter.FormatDuration(r.Length);
		}

		/// <summary>
		/// The files played from a folder and its subfolders, with their number of plays.
		/// </summary>
		public void GetFolderPlayList(int CompanyID, string Folder, DataTable Table)
		{
			SqlCommand cmd = new SqlCommand("log_GetFolderPlayList", _Connection);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.AddWithValue("@CompanyID", CompanyID);
			cmd.Parameters.AddWithValue("@Folder", Folder);
			new SqlDataAdapter(cmd).Fill(Table);
		}
	}
}
