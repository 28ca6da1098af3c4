/*
 * Builds three SqlDataAdapters for the category, product and class tables, each with select-by-ID,
 * insert, update and delete commands, for DataAccess to use. Each select command takes one ID
 * parameter that the caller sets before Fill. Inserts and updates re-read the row afterwards, so
 * identity keys and stored values flow back into the DataRow. Updates and deletes match every
 * original column value, with a null-safe test on the foreign key, so a row changed in the
 * database since it was loaded affects zero rows.
 */
namespace ControllerTest
{
	using System.Data;
	using System.Data.SqlClient;
	using BelveTro.Common;

	public class DataAdapters : System.ComponentModel.Component
	{
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		public System.Data.SqlClient.SqlDataAdapter daKategorije;
		public System.Data.SqlClient.SqlDataAdapter daProizvodi;
		public System.Data.SqlClient.SqlDataAdapter daKlase;
		private System.ComponentModel.Container components = null;

		public DataAdapters(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Builds the commands first, then passes this component and the given connection to
		/// SqlAccessBase.SetConnectionForAllChilds, so the commands already exist when that runs.
		/// </summary>
		public DataAdapters(System.Data.SqlClient.SqlConnection Connection)
		{
			InitializeComponent();

			SqlAccessBase.SetConnectionForAllChilds(this, Connection);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Designer generatedsorce

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
			this.daKategorije = new System.Data.SqlClient.SqlDataAdapter();
			this.daProizvodi = new System.Data.SqlClient.SqlDataAdapter();
			this.daKlase = new System.Data.SqlClient.SqlDataAdapter();

			//
			// sqlSelectCommand1
			//
			this.sqlSelectCommand1.CommandText = "SELECT KategorijaID, Kategorija, KlasaID FROM test_KATEGORIJE WHERE (KategorijaID" +
				" = @KategorijaID)";
			this.sqlSelectCommand1.Connection = this.sqlConnection1;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@KategorijaID", System.Data.SqlDbType.Int, 4, "KategorijaID"));

			//
			// sqlConnection1
			//
			this.sqlConnection1.ConnectionString = "workstation id=DEVELOPMENT;packet size=4096;user id=sa;data source=DEVELOPMENT;" +
				"persist security info=False;initial catalog=FireStatQuadero";

			//
			// sqlInsertCommand1
			//
			this.sqlInsertCommand1.CommandText = "INSERT INTO test_KATEGORIJE(Kategorija, KlasaID) VALUES (@Kategorija, @KlasaID); " +
				"SELECT KategorijaID, Kategorija, KlasaID FROM test_KATEGORIJE WHERE (KategorijaI" +
				"D = @@IDENTITY)";
			this.sqlInsertCommand1.Connection = this.sqlConnection1;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Kategorija", System.Data.SqlDbType.VarChar, 50, "Kategorija"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@KlasaID", System.Data.SqlDbType.Int, 4, "KlasaID"));

			//
			// sqlUpdateCommand1
			//
			this.sqlUpdateCommand1.CommandText = @"UPDATE test_KATEGORIJE SET Kategorija = @Kategorija, KlasaID = @KlasaID WHERE (KategorijaID = @Original_KategorijaID) AND (Kategorija = @Original_Kategorija) AND (KlasaID = @Original_KlasaID OR @Original_KlasaID IS NULL AND KlasaID IS NULL); SELECT KategorijaID, Kategorija, KlasaID FROM test_KATEGORIJE WHERE (KategorijaID = @KategorijaID)";
			this.sqlUpdateCommand1.Connection = this.sqlConnection1;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Kategorija", System.Data.SqlDbType.VarChar, 50, "Kategorija"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@KlasaID", System.Data.SqlDbType.Int, 4, "KlasaID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_KategorijaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "KategorijaID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Kategorija", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "Kategorija", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_KlasaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "KlasaID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@KategorijaID", System.Data.SqlDbType.Int, 4, "KategorijaID"));

			//
			// sqlDeleteCommand1
			//
			this.sqlDeleteCommand1.CommandText = @"DELETE FROM test_KATEGORIJE WHERE (KategorijaID = @Original_KategorijaID) AND (Kategorija = @Original_Kategorija) AND (KlasaID = @Original_KlasaID OR @Original_KlasaID IS NULL AND KlasaID IS NULL)";
			this.sqlDeleteCommand1.Connection = this.sqlConnection1;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_KategorijaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "KategorijaID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Kategorija", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "Kategorija", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_KlasaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "KlasaID", System.Data.DataRowVersion.Original, null));

			//
			// sqlSelectCommand2
			//
			this.sqlSelectCommand2.CommandText = "SELECT ProizvodID, Proizvod, KategorijaID FROM test_PROIZVODI WHERE (ProizvodID =" +
				" @ProizvodID)";
			this.sqlSelectCommand2.Connection = this.sqlConnection1;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProizvodID", System.Data.SqlDbType.Int, 4, "ProizvodID"));

			//
			// sqlInsertCommand2
			//
			this.sqlInsertCommand2.CommandText = "INSERT INTO test_PROIZVODI(Proizvod, KategorijaID) VALUES (@Proizvod, @KategorijaI" +
				"D); SELECT ProizvodID, Proizvod, KategorijaID FROM test_PROIZVODI WHERE (Proizvod" +
				"ID = @@IDENTITY)";
			this.sqlInsertCommand2.Connection = this.sqlConnection1;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Proizvod", System.Data.SqlDbType.VarChar, 50, "Proizvod"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@KategorijaID", System.Data.SqlDbType.Int, 4, "KategorijaID"));

			//
			// sqlUpdateCommand2
			//
			this.sqlUpdateCommand2.CommandText = @"UPDATE test_PROIZVODI SET Proizvod = @Proizvod, KategorijaID = @KategorijaID WHERE (ProizvodID = @Original_ProizvodID) AND (KategorijaID = @Original_KategorijaID OR @Original_KategorijaID IS NULL AND KategorijaID IS NULL) AND (Proizvod = @Original_Proizvod); SELECT ProizvodID, Proizvod, KategorijaID FROM test_PROIZVODI WHERE (ProizvodID = @ProizvodID)";
			this.sqlUpdateCommand2.Connection = this.sqlConnection1;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Proizvod", System.Data.SqlDbType.VarChar, 50, "Proizvod"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@KategorijaID", System.Data.SqlDbType.Int, 4, "KategorijaID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ProizvodID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ProizvodID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_KategorijaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "KategorijaID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Proizvod", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "Proizvod", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProizvodID", System.Data.SqlDbType.Int, 4, "ProizvodID"));

			//
			// sqlDeleteCommand2
			//
			this.sqlDeleteCommand2.CommandText = @"DELETE FROM test_PROIZVODI WHERE (ProizvodID = @Original_ProizvodID) AND (KategorijaID = @Original_KategorijaID OR @Original_KategorijaID IS NULL AND KategorijaID IS NULL) AND (Proizvod = @Original_Proizvod)";
			this.sqlDeleteCommand2.Connection = this.sqlConnection1;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ProizvodID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ProizvodID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_KategorijaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "KategorijaID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Proizvod", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "Proizvod", System.Data.DataRowVersion.Original, null));

			//
			// sqlSelectCommand3
			//
			this.sqlSelectCommand3.CommandText = "SELECT KlasaID, Klasa FROM test_KLASE WHERE (KlasaID = @KlasaID)";
			this.sqlSelectCommand3.Connection = this.sqlConnection1;
			this.sqlSelectCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@KlasaID", System.Data.SqlDbType.Int, 4, "KlasaID"));

			//
			// sqlInsertCommand3
			//
			this.sqlInsertCommand3.CommandText = @"INSERT INTO test_KLASE(Klasa) VALUES (@Klasa); SELECT KlasaID, Klasa FROM test_KLASE WHERE (KlasaID = @@IDENTITY)";
			this.sqlInsertCommand3.Connection = this.sqlConnection1;
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Klasa", System.Data.SqlDbType.VarChar, 50, "Klasa"));

			//
			// sqlUpdateCommand3
			//
			this.sqlUpdateCommand3.CommandText = @"UPDATE test_KLASE SET Klasa = @Klasa WHERE (KlasaID = @Original_KlasaID) AND (Klasa = @Original_Klasa); SELECT KlasaID, Klasa FROM test_KLASE WHERE (KlasaID = @KlasaID)";
			this.sqlUpdateCommand3.Connection = this.sqlConnection1;
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Klasa", System.Data.SqlDbType.VarChar, 50, "Klasa"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_KlasaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "KlasaID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Klasa", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "Klasa", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@KlasaID", System.Data.SqlDbType.Int, 4, "KlasaID"));

			//
			// sqlDeleteCommand3
			//
			this.sqlDeleteCommand3.CommandText = @"DELETE FROM test_KLASE WHERE (KlasaID = @Original_KlasaID) AND (Klasa = @Original_Klasa)";
			this.sqlDeleteCommand3.Connection = this.sqlConnection1;
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_KlasaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "KlasaID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Klasa", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "Klasa", System.Data.DataRowVersion.Original, null));

			//
			// daKategorije
			//
			this.daKategorije.DeleteCommand = this.sqlDeleteCommand1;
			this.daKategorije.InsertCommand = this.sqlInsertCommand1;
			this.daKategorije.SelectCommand = this.sqlSelectCommand1;
			this.daKategorije.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "Kategorije", new System.Data.Common.DataColumnMapping[] {
																																																				  new System.Data.Common.DataColumnMapping("KategorijaID", "KategorijaID"),
																																																				  new System.Data.Common.DataColumnMapping("Kategorija", "Kategorija"),
																																																				  new System.Data.Common.DataColumnMapping("KlasaID", "KlasaID")})});
			this.daKategorije.UpdateCommand = this.sqlUpdateCommand1;
			//
			// daProizvodi
			//
			this.daProizvodi.DeleteCommand = this.sqlDeleteCommand2;
			this.daProizvodi.InsertCommand = this.sqlInsertCommand2;
			this.daProizvodi.SelectCommand = this.sqlSelectCommand2;
			this.daProizvodi.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "Proizvodi", new System.Data.Common.DataColumnMapping[] {
																																																				new System.Data.Common.DataColumnMapping("ProizvodID", "ProizvodID"),
																																																				new System.Data.Common.DataColumnMapping("Proizvod", "Proizvod"),
																																																				new System.Data.Common.DataColumnMapping("KategorijaID", "KategorijaID")})});
			this.daProizvodi.UpdateCommand = this.sqlUpdateCommand2;
			//
			// daKlase
			//
			this.daKlase.DeleteCommand = this.sqlDeleteCommand3;
			this.daKlase.InsertCommand = this.sqlInsertCommand3;
			this.daKlase.SelectCommand = this.sqlSelectCommand3;
			this.daKlase.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							  new System.Data.Common.DataTableMapping("Table", "Klase", new System.Data.Common.DataColumnMapping[] {
																																																	   new System.Data.Common.DataColumnMapping("KlasaID", "KlasaID"),
																																																	   new System.Data.Common.DataColumnMapping("Klasa", "Klasa")})});
			this.daKlase.UpdateCommand = this.sqlUpdateCommand3;

		}


		#endregion
	}
}
