/*
 * Builds and holds the SqlDataAdapter and SqlCommand objects that the report queries run through.
 * InitializeComponent creates five stored-procedure commands and one text query, all set on the
 * same internal connection object. It then wires each command to an adapter. Read-only properties
 * hand the adapters out to DataAccess.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using BelveTro.Common;

namespace IzvjestajiModule
{
	public class DataAdapters : System.ComponentModel.Component
	{
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlCommand cmdGetTopListaPoAutoru;
		private System.Data.SqlClient.SqlCommand cmdGetTopListaPoNaslovu;
		private System.Data.SqlClient.SqlDataAdapter daGetTopListaPoAutoru;
		private System.Data.SqlClient.SqlDataAdapter daGetTopListaPoNaslovu;
		private System.Data.SqlClient.SqlDataAdapter daGetSvojstva;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlDataAdapter daGetEmitiranjaSinglePoNaslovu;
		private System.Data.SqlClient.SqlCommand cmdGetEmitiranjaSinglePoNaslovu;
		private System.Data.SqlClient.SqlCommand cmdGetEmitiranjaSinglePoAutoru;
		private System.Data.SqlClient.SqlDataAdapter daGetEmitiranjaSinglePoAutoru;
		private System.Data.SqlClient.SqlCommand cmdGetEmitiranjaSinglePoUredniku;
		private System.Data.SqlClient.SqlDataAdapter daGetEmitiranjaSinglePoUredniku;
		/// <summary>
		///		Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer constructor: adding itself to the container means disposing the container also
		/// disposes this component.
		/// </summary>
		public DataAdapters(System.ComponentModel.IContainer container)
		{
			///
			/// Erforderlich für die Unterstützung des Windows.Forms-Klassenkompositions-Designers
			///
			container.Add(this);
			InitializeComponent();
		}

		public DataAdapters(SqlConnection Connection) 
		{
			InitializeComponent();
			// Runs only after InitializeComponent, because before that the command and adapter
			// fields are still null.
			SqlAccessBase.SetConnectionForAllChilds(this, Connection);		
		}

		/// <summary> 
		///		Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Each command declares its parameters by name and type here, and DataAccess fills them by
		/// the same names, so a parameter renamed here must also be renamed there and in the stored
		/// procedure. The Svojstva query builds Naziv as name plus code in parentheses:
		/// NazivSvojstva Plavo with Kod P gives "Plavo (P)". Under SQL Server's default setting, a
		/// NULL in either column makes Naziv NULL.
		/// </summary>
		private void InitializeComponent()
		{
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.cmdGetTopListaPoAutoru = new System.Data.SqlClient.SqlCommand();
			this.cmdGetTopListaPoNaslovu = new System.Data.SqlClient.SqlCommand();
			this.daGetTopListaPoAutoru = new System.Data.SqlClient.SqlDataAdapter();
			this.daGetTopListaPoNaslovu = new System.Data.SqlClient.SqlDataAdapter();
			this.daGetSvojstva = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daGetEmitiranjaSinglePoNaslovu = new System.Data.SqlClient.SqlDataAdapter();
			this.cmdGetEmitiranjaSinglePoNaslovu = new System.Data.SqlClient.SqlCommand();
			this.cmdGetEmitiranjaSinglePoAutoru = new System.Data.SqlClient.SqlCommand();
			this.daGetEmitiranjaSinglePoAutoru = new System.Data.SqlClient.SqlDataAdapter();
			this.cmdGetEmitiranjaSinglePoUredniku = new System.Data.SqlClient.SqlCommand();
			this.daGetEmitiranjaSinglePoUredniku = new System.Data.SqlClient.SqlDataAdapter();
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "workstation id=\"WORKSTATION01\";packet size=4096;user id=sa;data source=\"dbserver.example\";pe" +
				"rsist security info=False;initial catalog=FireStat";
			// 
			// cmdGetTopListaPoAutoru
			// 
			this.cmdGetTopListaPoAutoru.CommandText = "dbo.[report_GetTopListaPoAutoru]";
			this.cmdGetTopListaPoAutoru.CommandType = System.Data.CommandType.StoredProcedure;
			this.cmdGetTopListaPoAutoru.Connection = this.sqlConnection1;
			this.cmdGetTopListaPoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.cmdGetTopListaPoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.cmdGetTopListaPoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumOd", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetTopListaPoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumDo", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetTopListaPoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Top", System.Data.SqlDbType.Int, 4));
			this.cmdGetTopListaPoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TipAutoraID", System.Data.SqlDbType.Int, 4));
			// 
			// cmdGetTopListaPoNaslovu
			// 
			this.cmdGetTopListaPoNaslovu.CommandText = "dbo.[report_GetTopListaPoNaslovu]";
			this.cmdGetTopListaPoNaslovu.CommandType = System.Data.CommandType.StoredProcedure;
			this.cmdGetTopListaPoNaslovu.Connection = this.sqlConnection1;
			this.cmdGetTopListaPoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.cmdGetTopListaPoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.cmdGetTopListaPoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumOd", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetTopListaPoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumDo", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetTopListaPoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Top", System.Data.SqlDbType.Int, 4));
			// 
			// daGetTopListaPoAutoru
			// 
			this.daGetTopListaPoAutoru.SelectCommand = this.cmdGetTopListaPoAutoru;
			// 
			// daGetTopListaPoNaslovu
			// 
			this.daGetTopListaPoNaslovu.SelectCommand = this.cmdGetTopListaPoNaslovu;
			// 
			// daGetSvojstva
			// 
			this.daGetSvojstva.SelectCommand = this.sqlSelectCommand1;
			this.daGetSvojstva.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									new System.Data.Common.DataTableMapping("Table", "Svojstva", new System.Data.Common.DataColumnMapping[] {
																																																 new System.Data.Common.DataColumnMapping("SvojstvoID", "SvojstvoID"),
																																																 new System.Data.Common.DataColumnMapping("Naziv", "Naziv")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT SvojstvoID, NazivSvojstva + \' (\' + Kod + \')\' AS Naziv FROM quadero_SVOJSTVA";
			this.sqlSelectCommand1.Connection = this.sqlConnection1;
			// 
			// daGetEmitiranjaSinglePoNaslovu
			// 
			this.daGetEmitiranjaSinglePoNaslovu.SelectCommand = this.cmdGetEmitiranjaSinglePoNaslovu;
			this.daGetEmitiranjaSinglePoNaslovu.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																													  new System.Data.Common.DataTableMapping("Table", "report_GetEmitiranjaSinglePoNaslovu", new System.Data.Common.DataColumnMapping[] {
																																																											   new System.Data.Common.DataColumnMapping("Datum", "Datum"),
																																																											   new System.Data.Common.DataColumnMapping("BrojIzvodjenja", "BrojIzvodjenja")})});
			// 
			// cmdGetEmitiranjaSinglePoNaslovu
			// 
			this.cmdGetEmitiranjaSinglePoNaslovu.CommandText = "dbo.[report_GetEmitiranjaSinglePoNaslovu]";
			this.cmdGetEmitiranjaSinglePoNaslovu.CommandType = System.Data.CommandType.StoredProcedure;
			this.cmdGetEmitiranjaSinglePoNaslovu.Connection = this.sqlConnection1;
			this.cmdGetEmitiranjaSinglePoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.cmdGetEmitiranjaSinglePoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DjeloID", System.Data.SqlDbType.Int, 4));
			this.cmdGetEmitiranjaSinglePoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.cmdGetEmitiranjaSinglePoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumOd", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetEmitiranjaSinglePoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumDo", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetEmitiranjaSinglePoNaslovu.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Granulacija", System.Data.SqlDbType.Int, 4));
			// 
			// cmdGetEmitiranjaSinglePoAutoru
			// 
			this.cmdGetEmitiranjaSinglePoAutoru.CommandText = "dbo.[report_GetEmitiranjaSinglePoAutoru]";
			this.cmdGetEmitiranjaSinglePoAutoru.CommandType = System.Data.CommandType.StoredProcedure;
			this.cmdGetEmitiranjaSinglePoAutoru.Connection = this.sqlConnection1;
			this.cmdGetEmitiranjaSinglePoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.cmdGetEmitiranjaSinglePoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AutorID", System.Data.SqlDbType.Int, 4));
			this.cmdGetEmitiranjaSinglePoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TipAutoraID", System.Data.SqlDbType.Int, 4));
			this.cmdGetEmitiranjaSinglePoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.cmdGetEmitiranjaSinglePoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumOd", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetEmitiranjaSinglePoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumDo", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetEmitiranjaSinglePoAutoru.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Granulacija", System.Data.SqlDbType.Int, 4));
			// 
			// daGetEmitiranjaSinglePoAutoru
			// 
			this.daGetEmitiranjaSinglePoAutoru.SelectCommand = this.cmdGetEmitiranjaSinglePoAutoru;
			// 
			// cmdGetEmitiranjaSinglePoUredniku
			// 
			this.cmdGetEmitiranjaSinglePoUredniku.CommandText = "dbo.[report_GetEmitiranjaSinglePoUredniku]";
			this.cmdGetEmitiranjaSinglePoUredniku.CommandType = System.Data.CommandType.StoredProcedure;
			this.cmdGetEmitiranjaSinglePoUredniku.Connection = this.sqlConnection1;
			this.cmdGetEmitiranjaSinglePoUredniku.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.cmdGetEmitiranjaSinglePoUredniku.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TipUrednika", System.Data.SqlDbType.Int, 4));
			this.cmdGetEmitiranjaSinglePoUredniku.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.cmdGetEmitiranjaSinglePoUredniku.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumOd", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetEmitiranjaSinglePoUredniku.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DatumDo", System.Data.SqlDbType.DateTime, 8));
			this.cmdGetEmitiranjaSinglePoUredniku.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Granulacija", System.Data.SqlDbType.Int, 4));
			this.cmdGetEmitiranjaSinglePoUredniku.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UrednikID", System.Data.SqlDbType.Int));
			// 
			// daGetEmitiranjaSinglePoUredniku
			// 
			this.daGetEmitiranjaSinglePoUredniku.SelectCommand = this.cmdGetEmitiranjaSinglePoUredniku;
		}
		#region Properties

		/// <summary>
		/// The shared instances are returned, not copies, so parameter values a caller sets on them
		/// remain for later callers.
		/// </summary>
		public SqlDataAdapter GetTopListaPoNaslovu
		{
			get {return this.daGetTopListaPoNaslovu;}
		}

		public SqlDataAdapter GetTopListaPoAutoru
		{
			get {return this.daGetTopListaPoAutoru;}
		}

		public SqlDataAdapter GetEmitiranjaSinglePoNaslovu
		{
			get {return this.daGetEmitiranjaSinglePoNaslovu;}
		}

		public SqlDataAdapter GetEmitiranjaSinglePoAutoru
		{
			get {return this.daGetEmitiranjaSinglePoAutoru;}
		}

		public SqlDataAdapter GetEmitiranjaSinglePoUredniku
		{
			get {return this.daGetEmitiranjaSinglePoUredniku;}
		}

		public SqlDataAdapter GetSvojstva
		{
			get {return this.daGetSvojstva;}
		}

		#endregion


	}
}
