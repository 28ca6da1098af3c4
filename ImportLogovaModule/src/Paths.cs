using System;
using System.Data;
using System.Data.SqlClient;

namespace ImportLogovaModule
{
	/// <summary>
	/// Play item types, the types of the log folders and the imported logs in the database.
	/// Connection is set before Init.
	/// </summary>
	public class Paths
	{
		private SqlConnection _connection;
		private SqlDataAdapter _playItemTypes;
		private SqlDataAdapter _typePaths;

		public SqlConnection Connection
		{
			get { return _connection; }
			set { _connection = value; }
		}

		public void Init()
		{
			_playItemTypes = new SqlDataAdapter();
			_playItemTypes.InsertCommand = Command("INSERT INTO log_PlayItemTypes (Code, Naziv, Ikona, Boja) VALUES (@Code, @Naziv, @Ikona, @Boja); " +
				"SELECT PlayItemTypeID FROM log_PlayItemTypes WHERE PlayItemTypeID = SCOPE_IDENTITY()", "Code", "Naziv", "Ikona", "Boja");
			// a changed or deleted code is changed or cleared on the paths that carry it too
			_playItemTypes.UpdateCommand = Command("UPDATE log_PlayItemTypes SET Code = @Code, Naziv = @Naziv, Ikona = @Ikona, Boja = @Boja WHERE PlayItemTypeID = @PlayItemTypeID; " +
				"UPDATE log_Paths SET Type = @Code WHERE Type = @Original_Code; UPDATE log_Paths SET OverrideType = @Code WHERE OverrideType = @Original_Code; " +
				"UPDATE log_TypePaths SET Type = @Code WHERE Type = @Original_Code", "PlayItemTypeID", "Code", "Naziv", "Ikona", "Boja");
			SqlParameter originalCode = _playItemTypes.UpdateCommand.Parameters.Add("@Original_Code", SqlDbType.NVarChar);
			originalCode.SourceColumn = "Code";
			originalCode.SourceVersion = DataRowVersion.Original;
			_playItemTypes.DeleteCommand = Command("DELETE FROM log_PlayItemTypes WHERE PlayItemTypeID = @PlayItemTypeID; " +
				"UPDATE log_Paths SET Type = ' ' WHERE Type = @Code; UPDATE log_Paths SET OverrideType = NULL WHERE OverrideType = @Code; " +
				"UPDATE log_TypePaths SET Type = ' ' WHERE Type = @Code", "PlayItemTypeID", "Code");
			foreach (SqlParameter p in _playItemTypes.DeleteCommand.Parameters)
				p.SourceVersion = DataRowVersion.Original;

			_typePaths = new SqlDataAdapter();
			_typePaths.InsertCommand = Command("INSERT INTO log_TypePaths (CompanyID, Path, Type) VALUES (@CompanyID, @Path, @Type)", "CompanyID", "Path", "Type");
			_typePaths.UpdateCommand = Command("UPDATE log_TypePaths SET Type = @Type WHERE CompanyID = @CompanyID AND Path = @Path", "CompanyID", "Path", "Type");
		}

		/// <summary>
		/// A command whose parameters take the row's columns of the same names.
		/// </summary>
		private SqlCommand Command(string text, params string[] columns)
		{
			SqlCommand cmd = new SqlCommand(text, _connection);
			foreach (string column in columns)
				cmd.Parameters.Add(new SqlParameter("@" + column, column == "Ikona" ? SqlDbType.Image : column.EndsWith("ID") || column == "Boja" ? SqlDbType.Int : SqlDbType.NVarChar)).SourceColumn = column;
			return cmd;
		}

		public void GetCompany(PathsDS.CompanyDataTable table)
		{
			new SqlDataAdapter("SELECT CompanyID, CompanyName FROM master_company", _connection).Fill(table);
		}

		/// <summary>
		/// All types, or (withoutEmpty) all but the " " of the paths that have none.
		/// </summary>
		public void GetPlayItemTypes(PathsDS.PlayItemTypesDataTable table, bool withoutEmpty)
		{
			_playItemTypes.SelectCommand = new SqlCommand("SELECT PlayItemTypeID, Code, Naziv, Ikona, Boja FROM log_PlayItemTypes" +
				(withoutEmpty ? " WHERE Code <> ' '" : "") + " ORDER BY PlayItemTypeID", _connection);
			_playItemTypes.Fill(table);
		}

		public void SavePlayItemTypes(PathsDS.PlayItemTypesDataTable table)
		{
			_playItemTypes.Update(table);
		}

		/// <summary>
		/// The typed folders of the company and the paths of its imported items, whose folders
		/// make the tree.
		/// </summary>
		public void GetPaths(PathsDS.TypePathsDataTable table, int companyID)
		{
			SqlCommand cmd = new SqlCommand("SELECT Path, Type, CompanyID FROM log_TypePaths WHERE CompanyID = @CompanyID " +
				"UNION SELECT Path, ISNULL(OverrideType, Type), CompanyID FROM log_Paths WHERE CompanyID = @CompanyID ORDER BY Path", _connection);
			cmd.Parameters.AddWithValue("@CompanyID", companyID);
			new SqlDataAdapter(cmd).Fill(table);
		}

		public void UpdatePaths(PathsDS.TypePathsDataTable table)
		{
			_typePaths.Update(table);
		}

		/// <summary>
		/// Deletes the imported logs of the company and the record of its imported files, so
		/// they can be imported again; titles, paths and their types stay.
		/// </summary>
		public void DeleteImportedLogs(int companyID)
		{
			SqlCommand cmd = new SqlCommand("DELETE FROM log_NormalizedLog WHERE CompanyID = @CompanyID; DELETE FROM log_ImportedFiles WHERE CompanyID = @CompanyID", _connection);
			cmd.Parameters.AddWithValue("@CompanyID", companyID);
			cmd.ExecuteNonQuery();
		}
	}
}
