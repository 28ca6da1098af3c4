/*
 * Holds the stored-procedure commands and data adapters of the monthly reports, each with its
 * parameters declared but given no values. The eight export adapters share one parameter set of
 * company, start and end time. The two report getters take a report ID, and UpdateReportiRow
 * carries both the plain and the HUZIP report with their creator, sender and times.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using BelveTro.Common;

namespace IxnoDex
{
	/// <summary>
	/// The stored-procedure commands and adapters of the monthly reports; parameter values are set
	/// by DataAccess before each run.
	/// </summary>
	public class DataAdapters : System.ComponentModel.Component {
		
		public System.Data.SqlClient.SqlDataAdapter Svojstva;
		public System.Data.SqlClient.SqlDataAdapter Subjekti;
		public System.Data.SqlClient.SqlDataAdapter Izdavaci;
		public System.Data.SqlClient.SqlDataAdapter Izdanja;
		public System.Data.SqlClient.SqlDataAdapter Djela;
		public System.Data.SqlClient.SqlDataAdapter SubjektiDjela;
		public System.Data.SqlClient.SqlDataAdapter Emisije;
		public System.Data.SqlClient.SqlDataAdapter DjelaEmisije;
		public System.Data.SqlClient.SqlDataAdapter Reporti;
		public System.Data.SqlClient.SqlCommand GetHUZIPReportData;
		public System.Data.SqlClient.SqlCommand GetReport;
		public System.Data.SqlClient.SqlCommand GetReportHUZIP;
		public System.Data.SqlClient.SqlCommand UpdateReportiRow;
		
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		
		public DataAdapters(SqlConnection Connection)
		{
			InitializeComponent();
			// The commands exist only after InitializeComponent has run, so the connection is
			// passed on after it.
			SqlAccessBase.SetConnectionForAllChilds(this, Connection);
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing) 
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.Svojstva = new System.Data.SqlClient.SqlDataAdapter();
			this.Svojstva.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.Subjekti = new System.Data.SqlClient.SqlDataAdapter();
			this.Subjekti.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.Izdavaci = new System.Data.SqlClient.SqlDataAdapter();
			this.Izdavaci.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.Izdanja = new System.Data.SqlClient.SqlDataAdapter();
			this.Izdanja.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.Djela = new System.Data.SqlClient.SqlDataAdapter();
			this.Djela.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.SubjektiDjela = new System.Data.SqlClient.SqlDataAdapter();
			this.SubjektiDjela.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.Emisije = new System.Data.SqlClient.SqlDataAdapter();
			this.Emisije.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.DjelaEmisije = new System.Data.SqlClient.SqlDataAdapter();
			this.DjelaEmisije.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.Reporti = new System.Data.SqlClient.SqlDataAdapter();
			this.Reporti.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.GetHUZIPReportData = new System.Data.SqlClient.SqlCommand();
			this.GetReport = new System.Data.SqlClient.SqlCommand();
			this.GetReportHUZIP = new System.Data.SqlClient.SqlCommand();
			this.UpdateReportiRow = new System.Data.SqlClient.SqlCommand();
			// 
			// Svojstva
			// 
			this.Svojstva.SelectCommand.CommandText = "[quadero_Export_Svojstva]";
			this.Svojstva.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.Svojstva.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.Svojstva.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8));
			this.Svojstva.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8));
			// 
			// Subjekti
			// 
			this.Subjekti.SelectCommand.CommandText = "[quadero_Export_Subjekti]";
			this.Subjekti.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.Subjekti.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.Subjekti.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8));
			this.Subjekti.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8));
			// 
			// Izdavaci
			// 
			this.Izdavaci.SelectCommand.CommandText = "[quadero_Export_Izdavaci]";
			this.Izdavaci.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.Izdavaci.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.Izdavaci.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8));
			this.Izdavaci.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8));
			// 
			// Izdanja
			// 
			this.Izdanja.SelectCommand.CommandText = "[quadero_Export_Izdanja]";
			this.Izdanja.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.Izdanja.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.Izdanja.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8));
			this.Izdanja.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8));
			// 
			// Djela
			// 
			this.Djela.SelectCommand.CommandText = "[quadero_Export_Djela]";
			this.Djela.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.Djela.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.Djela.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8));
			this.Djela.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8));
			// 
			// SubjektiDjela
			// 
			this.SubjektiDjela.SelectCommand.CommandText = "[quadero_Export_SubjektiDjela]";
			this.SubjektiDjela.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.SubjektiDjela.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.SubjektiDjela.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8));
			this.SubjektiDjela.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8));
			// 
			// Emisije
			// 
			this.Emisije.SelectCommand.CommandText = "[quadero_Export_Emisije]";
			this.Emisije.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.Emisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.Emisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8));
			this.Emisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8));
			// 
			// DjelaEmisije
			// 
			this.DjelaEmisije.SelectCommand.CommandText = "[quadero_Export_DjelaEmisije]";
			this.DjelaEmisije.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DjelaEmisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.DjelaEmisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pocetak", System.Data.SqlDbType.DateTime, 8));
			this.DjelaEmisije.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zavrsetak", System.Data.SqlDbType.DateTime, 8));
			// 
			// Reporti
			// 
			this.Reporti.SelectCommand.CommandText = "[quadero_GetReporti]";
			this.Reporti.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.Reporti.SelectCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			// 
			// GetHUZIPReportData
			// 
			this.GetHUZIPReportData.CommandText = "[quadero_GetHUZIPReportData]";
			this.GetHUZIPReportData.CommandType = System.Data.CommandType.StoredProcedure;
			this.GetHUZIPReportData.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.GetHUZIPReportData.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Mjesec", System.Data.SqlDbType.Int, 4));
			this.GetHUZIPReportData.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Godina", System.Data.SqlDbType.Int, 4));
			// 
			// GetReport
			// 
			this.GetReport.CommandText = "[quadero_GetReport]";
			this.GetReport.CommandType = System.Data.CommandType.StoredProcedure;
			this.GetReport.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReportID", System.Data.SqlDbType.Int, 4));
			// 
			// GetReportHUZIP
			// 
			this.GetReportHUZIP.CommandText = "[quadero_GetReportHUZIP]";
			this.GetReportHUZIP.CommandType = System.Data.CommandType.StoredProcedure;
			this.GetReportHUZIP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReportID", System.Data.SqlDbType.Int, 4));
			// 
			// UpdateReportiRow
			// 
			this.UpdateReportiRow.CommandText = "[quadero_UpdateReportiRow]";
			this.UpdateReportiRow.CommandType = System.Data.CommandType.StoredProcedure;
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReportMonth", System.Data.SqlDbType.VarChar, 7));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TotalSongs", System.Data.SqlDbType.Int, 4));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EditedSongs", System.Data.SqlDbType.Int, 4));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CreatorID", System.Data.SqlDbType.Int, 4));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Created", System.Data.SqlDbType.DateTime, 8));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SenderID", System.Data.SqlDbType.Int, 4));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Send", System.Data.SqlDbType.DateTime, 8));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Report", System.Data.SqlDbType.Image, 2147483647));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CreatorHUZIPID", System.Data.SqlDbType.Int, 4));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CreatedHUZIP", System.Data.SqlDbType.DateTime, 8));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SenderHUZIPID", System.Data.SqlDbType.Int, 4));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SendHUZIP", System.Data.SqlDbType.DateTime, 8));
			this.UpdateReportiRow.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReportHUZIP", System.Data.SqlDbType.Image, 2147483647));
		}
		#endregion

	}
}
