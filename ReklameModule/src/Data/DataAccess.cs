using System;
using System.Data;
using System.Data.SqlClient;
using BelveTro.Common;

namespace ReklameModule.Data
{
	/// <summary>
	/// Ads database access: loads agencies, clients and spots into a Reklame and writes its
	/// changes back; reads the spots played in the imported logs.
	/// </summary>
	public class DataAccess : SqlAccessBase
	{
		//---------------------------------------------------------------------
		public DataAccess(SqlConnection Database) : base(Database)
		{
		}

		//---------------------------------------------------------------------
		private void Fill(DataTable Table, string DBTable, string Where, int ID)
		{
			SqlCommand cmd = new SqlCommand("SELECT * FROM " + DBTable + " " + Where, _Connection);
			cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
			new SqlDataAdapter(cmd).Fill(Table);
		}

		//---------------------------------------------------------------------
		public void GetAgencijaByID(Reklame Reklame, int AgencyID)
		{
			Fill(Reklame.AGENCIJE, "reklame_AGENCIJE", "WHERE AgencyID = @ID", AgencyID);
		}

		//---------------------------------------------------------------------
		public void GetKlijentiByID(Reklame Reklame, int ClientID)
		{
			Fill(Reklame.KLIJENTI, "reklame_KLIJENTI", "WHERE ClientID = @ID", ClientID);
		}

		/// <summary>
		/// The spot with its agency and client, parents first, so that the spot's combos show
		/// their names.
		/// </summary>
		public void GetSpotoviByID(Reklame Reklame, int SpotID)
		{
			Fill(Reklame.AGENCIJE, "reklame_AGENCIJE", "WHERE AgencyID IN (SELECT AgencyID FROM reklame_SPOTOVI WHERE SpotID = @ID)", SpotID);
			Fill(Reklame.KLIJENTI, "reklame_KLIJENTI", "WHERE ClientID IN (SELECT ClientID FROM reklame_SPOTOVI WHERE SpotID = @ID)", SpotID);
			Fill(Reklame.SPOTOVI, "reklame_SPOTOVI", "WHERE SpotID = @ID", SpotID);
		}

		//---------------------------------------------------------------------
		static public void CreateAgencija(Reklame Reklame)
		{
			Reklame.AGENCIJE.AddAGENCIJERow(Reklame.AGENCIJE.NewAGENCIJERow());
		}

		//---------------------------------------------------------------------
		static public void CreateKlijent(Reklame Reklame)
		{
			Reklame.KLIJENTI.AddKLIJENTIRow(Reklame.KLIJENTI.NewKLIJENTIRow());
		}

		//---------------------------------------------------------------------
		static public void CreateSpot(Reklame Reklame)
		{
			Reklame.SPOTOVI.AddSPOTOVIRow(Reklame.SPOTOVI.NewSPOTOVIRow());
		}

		//---------------------------------------------------------------------
		private void Delete(string DBTable, string Key, int ID)
		{
			SqlCommand cmd = new SqlCommand("DELETE FROM " + DBTable + " WHERE " + Key + " = @ID", _Connection);
			cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
			cmd.ExecuteNonQuery();
		}

		public void DeleteAgencijaByID(int AgencyID)
		{
			Delete("reklame_AGENCIJE", "AgencyID", AgencyID);
		}

		public void DeleteKlijentByID(int ClientID)
		{
			Delete("reklame_KLIJENTI", "ClientID", ClientID);
		}

		public void DeleteSpotByID(int SpotID)
		{
			Delete("reklame_SPOTOVI", "SpotID", SpotID);
		}

		/// <summary>
		/// Writes the new and changed agencies, clients and spots in one transaction, parents
		/// first, so that a new spot refers to the IDs its agency and client got.
		/// </summary>
		public void UpdateReklame(Reklame Reklame)
		{
			DataTable[] tables = { Reklame.AGENCIJE, Reklame.KLIJENTI, Reklame.SPOTOVI };
			string[] dbTables = { "reklame_AGENCIJE", "reklame_KLIJENTI", "reklame_SPOTOVI" };
			SqlTransaction transaction = _Connection.BeginTransaction();
			try
			{
				for (int i = 0; i < tables.Length; i++)
					TableAdapter(tables[i], dbTables[i], transaction).Update(tables[i].Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
				transaction.Commit();
			}
			catch
			{
				transaction.Rollback();
				throw;
			}
		}

		/// <summary>
		/// The spots played from the day From to the end of the day To; -1 in CompanyID, SpotID,
		/// AgencyID or ClientID means "no filter".
		/// </summary>
		public void GetBrowseSpotovi(DokazniceDS Dokaznice, DateTime From, DateTime To, int CompanyID, int SpotID, int AgencyID, int ClientID)
		{
			SqlCommand cmd = new SqlCommand("[reklame_GetBrowseSpotovi]", _Connection);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@StartDateTime", SqlDbType.DateTime).Value = From.Date;
			cmd.Parameters.Add("@EndDateTime", SqlDbType.DateTime).Value = To.Date.AddDays(1);
			cmd.Parameters.Add("@CompanyID", SqlDbType.Int).Value = CompanyID;
			cmd.Parameters.Add("@SpotID", SqlDbType.Int).Value = SpotID;
			cmd.Parameters.Add("@AgencyID", SqlDbType.Int).Value = AgencyID;
			cmd.Parameters.Add("@ClientID", SqlDbType.Int).Value = ClientID;
			Dokaznice.BrowseSpotovi.Clear();
			new SqlDataAdapter(cmd).Fill(Dokaznice.BrowseSpotovi);
		}

		/// <summary>
		/// The ads (items of type "R") of the imported logs that are no spot yet, as new
		/// SPOTOVI rows: UpdateReklame saves them.
		/// </summary>
		public void GetSpotoviIzLogova(Reklame Reklame)
		{
			SqlCommand cmd = new SqlCommand("[reklame_GetSpotoviIzLogova]", _Connection);
			cmd.CommandType = CommandType.StoredProcedure;
			SqlDataAdapter adapter = new SqlDataAdapter(cmd);
			adapter.AcceptChangesDuringFill = false;
			adapter.Fill(Reklame.SPOTOVI);
		}
	}
}
