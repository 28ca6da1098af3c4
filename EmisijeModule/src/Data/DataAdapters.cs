/*
 * Adds the show commands to the inherited ones: two editor parameters on CreateEmisijaFromLog,
 * stored procedures for log hours, editors and range delete, and adapters for one show and its
 * songs. The constructor builds all of them and then sets the connection on every child command.
 * The Transaction setter reaches only the Emisije and DjelaEmisije adapters, so the other commands
 * run outside that transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BelveTro.Common;

namespace EmisijeModule.Data
{
	/// <summary>
	/// The commands and adapters of the shows. The log commands (songs and shows from the log,
	/// log hours, songs to clean) are the library cleaning module's, with the show's editors
	/// added to CreateEmisijaFromLog.
	/// </summary>
	public class DataAdapters : CiscenjeModule.DataAdapters
	{
		public System.Data.SqlClient.SqlCommand GetLogHoursTypeCount;
		public System.Data.SqlClient.SqlCommand FindOrCreateUrednik;
		public System.Data.SqlClient.SqlCommand DeleteEmisijeRange;
		public System.Data.SqlClient.SqlDataAdapter Company;
		public System.Data.SqlClient.SqlDataAdapter ByEmisijaID;
		public System.Data.SqlClient.SqlDataAdapter Emisije;
		public System.Data.SqlClient.SqlDataAdapter DjelaEmisije;
		public System.Data.SqlClient.SqlDataAdapter BrowseEmisije;

		public DataAdapters(SqlConnection Connection) : base(Connection)
		{
			InitializeComponent();
			SqlAccessBase.SetConnectionForAllChilds(this, Connection);
		}

		/// <summary>
		/// The transaction that the show's save runs in.
		/// </summary>
		public SqlTransaction Transaction
		{
			set
			{
				// Skips commands that an adapter lacks, such as the update command of
				// DjelaEmisije.
				foreach (SqlDataAdapter adapter in new SqlDataAdapter[] { Emisije, DjelaEmisije })
					foreach (SqlCommand cmd in new SqlCommand[] { adapter.SelectCommand, adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
						if (cmd != null)
							cmd.Transaction = value;
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.GetLogHoursTypeCount = new System.Data.SqlClient.SqlCommand();
			this.FindOrCreateUrednik = new System.Data.SqlClient.SqlCommand();
			this.DeleteEmisijeRange = new System.Data.SqlClient.SqlCommand();
			this.Company = new System.Data.SqlClient.SqlDataAdapter();
			this.ByEmisijaID = new System.Data.SqlClient.SqlDataAdapter();
			this.Emisije = new System.Data.SqlClient.SqlDataAdapter();
			this.DjelaEmisije = new System.Data.SqlClient.SqlDataAdapter();
			this.BrowseEmisije = new System.Data.SqlClient.SqlDataAdapter();
			// 
			// CreateEmisijaFromLog: the show's editors, the procedure's NULL when not sent
			// 
			this.CreateEmisijaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UrednikID", System.Data.SqlDbType.Int, 4));
			this.CreateEmisijaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GlavniUrednikID", System.Data.SqlDbType.Int, 4));
			// 
			// GetLogHoursTypeCount
			// 
			this.GetLogHoursTypeCount.CommandText = "[log_GetLogHoursTypeCount]";
			this.GetLogHoursTypeCount.CommandType = System.Data.CommandType.StoredProcedure;
			this.GetLogHoursTypeCount.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 8));
			this.GetLogHoursTypeCount.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 8));
			this.GetLogHoursTypeCount.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			// 
			// FindOrCreateUrednik
			// 
			this.FindOrCreateUrednik.CommandText = "[quadero_FindOrCreateUrednik]";
			this.FindOrCreateUrednik.CommandType = System.Data.CommandType.StoredProcedure;
			this.FindOrCreateUrednik.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Ime", System.Data.SqlDbType.NVarChar, 100));
			this.FindOrCreateUrednik.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Prezime", System.Data.SqlDbType.NVarChar, 100));
			this.FindOrCreateUrednik.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SubjektID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			// 
			// DeleteEmisijeRange
			// 
			this.DeleteEmisijeRange.CommandText = "[quadero_DeleteEmisijeRange]";
			this.DeleteEmisijeRange.CommandType = System.Data.CommandType.StoredProcedure;
			this.DeleteEmisijeRange.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 8));
			this.DeleteEmisijeRange.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 8));
			this.DeleteEmisijeRange.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			// 
			// Company
			// 
			this.Company.SelectCommand = new System.Data.SqlClient.SqlCommand("SELECT CompanyID, CompanyName FROM master_company");
			this.Company.TableMappings.Add("Table", "Company");
			// 
			// ByEmisijaID: the caller names the procedure and adds @EmisijaID
			// 
			this.ByEmisijaID.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.ByEmisijaID.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			// 
			// Emisije
			// 
			this.Emisije.SelectCommand = new System.Data.SqlClient.SqlCommand("SELECT EmisijaID, Naziv, Domaca, Pocetak, Zavrsetak, UrednikID, GlavniUrednikID, CompanyID FROM quadero_EMISIJE WHERE (EmisijaID = @EmisijaID)");
			this.Emisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmisijaID", System.Data.SqlDbType.Int, 4, "EmisijaID"));
			this.Emisije.InsertCommand = new System.Data.SqlClient.SqlCommand(@"INSERT INTO quadero_EMISIJE (Naziv, Domaca, Pocetak, Zavrsetak, UrednikID, GlavniUrednikID, CompanyID) VALUES (@Naziv, @Domaca, @Pocetak, @Zavrsetak, @UrednikID, @GlavniUrednikID, @CompanyID); SELECT EmisijaID, Naziv, Domaca, Pocetak, Zavrsetak, UrednikID, GlavniUrednikID, CompanyID FROM quadero_EMISIJE WHERE (EmisijaID = @@IDENTITY)");
			this.Emisije.UpdateCommand = new System.Data.SqlClient.SqlCommand(@"UPDATE quadero_EMISIJE SET Naziv = @Naziv, Domaca = @Domaca, Pocetak = @Pocetak, Zavrsetak = @Zavrsetak, UrednikID = @UrednikID, GlavniUrednikID = @GlavniUrednikID, CompanyID = @CompanyID WHERE (EmisijaID = @Original_EmisijaID)");
			foreach (System.Data.SqlClient.SqlCommand cmd in new System.Data.SqlClient.SqlCommand[] { this.Emisije.InsertCommand, this.Emisije.UpdateCommand })
			{
				cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Naziv", System.Data.SqlDbType.NVarChar, 100, "Naziv"));
				cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Domaca", System.Data.SqlDbType.Bit, 1, "Domaca"));
				cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8, "Pocetak"));
				cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8, "Zavrsetak"));
				cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UrednikID", System.Data.SqlDbType.Int, 4, "UrednikID"));
				cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GlavniUrednikID", System.Data.SqlDbType.Int, 4, "GlavniUrednikID"));
				cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4, "CompanyID"));
			}
			this.Emisije.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmisijaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EmisijaID", System.Data.DataRowVersion.Original, null));
			// the show's songs go with it (ON DELETE CASCADE)
			this.Emisije.DeleteCommand = new System.Data.SqlClient.SqlCommand("DELETE FROM quadero_EMISIJE WHERE (EmisijaID = @EmisijaID)");
			this.Emisije.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmisijaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EmisijaID", System.Data.DataRowVersion.Original, null));
			this.Emisije.TableMappings.Add("Table", "Emisija");
			// 
			// DjelaEmisije: saved by deleting all the show's songs and inserting them again
			// 
			this.DjelaEmisije.SelectCommand = new System.Data.SqlClient.SqlCommand("SELECT RBR, EmisijaID, DjeloID, Pocetak, Trajanje FROM quadero_DJELA_EMISIJE WHERE (EmisijaID = @EmisijaID) ORDER BY RBR");
			this.DjelaEmisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmisijaID", System.Data.SqlDbType.Int, 4, "EmisijaID"));
			this.DjelaEmisije.InsertCommand = new System.Data.SqlClient.SqlCommand("INSERT INTO quadero_DJELA_EMISIJE (RBR, EmisijaID, DjeloID, Pocetak, Trajanje) VALUES (@RBR, @EmisijaID, @DjeloID, @Pocetak, @Trajanje)");
			this.DjelaEmisije.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RBR", System.Data.SqlDbType.Int, 4, "RBR"));
			this.DjelaEmisije.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmisijaID", System.Data.SqlDbType.Int, 4, "EmisijaID"));
			this.DjelaEmisije.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DjeloID", System.Data.SqlDbType.Int, 4, "DjeloID"));
			this.DjelaEmisije.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8, "Pocetak"));
			this.DjelaEmisije.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Trajanje", System.Data.SqlDbType.Int, 4, "Trajanje"));
			this.DjelaEmisije.DeleteCommand = new System.Data.SqlClient.SqlCommand("DELETE FROM quadero_DJELA_EMISIJE WHERE (EmisijaID = @EmisijaID)");
			this.DjelaEmisije.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmisijaID", System.Data.SqlDbType.Int, 4, "EmisijaID"));
			this.DjelaEmisije.TableMappings.Add("Table", "StavkaEmisije");
			// 
			// BrowseEmisije
			// 
			this.BrowseEmisije.SelectCommand = new System.Data.SqlClient.SqlCommand("[quadero_GetBrowseEmisije]");
			this.BrowseEmisije.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.BrowseEmisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 8));
			this.BrowseEmisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 8));
			this.BrowseEmisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.BrowseEmisije.TableMappings.Add("Table", "BrowseEmisijeDataSet");
		}
		#endregion
	}
}
