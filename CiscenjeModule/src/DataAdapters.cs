/*
 * Builds four stored-procedure SqlCommand objects. Each one takes a start time, an end time and a
 * company ID, and has a return-value slot. The last one also takes a name and hands back an ID
 * through an output parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using BelveTro.Common;

namespace CiscenjeModule
{
	public class DataAdapters : System.ComponentModel.Component {
		
		public System.Data.SqlClient.SqlCommand GetDjelaForCleaning;
		public System.Data.SqlClient.SqlCommand GetLogHours;
		public System.Data.SqlClient.SqlCommand CreateDjelaFromLog;
		public System.Data.SqlClient.SqlCommand CreateEmisijaFromLog;
		private System.Data.SqlClient.SqlConnection developmentBaza;
		
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// This constructor registers the component with the container and does not replace the
		/// connection that InitializeComponent assigns.
		/// </summary>
		public DataAdapters(System.ComponentModel.IContainer container) {
			container.Add(this);
			InitializeComponent();
		}
		
		public DataAdapters(SqlConnection Connection)
		{
			// This must run before the helper call, or the command fields would still be null when
			// the caller's connection is passed on.
			InitializeComponent();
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
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GetDjelaForCleaning = new System.Data.SqlClient.SqlCommand();
			this.developmentBaza = new System.Data.SqlClient.SqlConnection();
			this.GetLogHours = new System.Data.SqlClient.SqlCommand();
			this.CreateDjelaFromLog = new System.Data.SqlClient.SqlCommand();
			this.CreateEmisijaFromLog = new System.Data.SqlClient.SqlCommand();
			// 
			// GetDjelaForCleaning
			// 
			this.GetDjelaForCleaning.CommandText = "[quadero_GetDjelaForCleaning]";
			this.GetDjelaForCleaning.CommandType = System.Data.CommandType.StoredProcedure;
			this.GetDjelaForCleaning.Connection = this.developmentBaza;
			this.GetDjelaForCleaning.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.GetDjelaForCleaning.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 8));
			this.GetDjelaForCleaning.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 8));
			this.GetDjelaForCleaning.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			// 
			// developmentBaza
			// 
			this.developmentBaza.ConnectionString = "workstation id=devserver.example;packet size=4096;user id=sa;data source=devserver.example;pe" +
				"rsist security info=False;initial catalog=WelreViaQuadero";
			// 
			// GetLogHours
			// 
			this.GetLogHours.CommandText = "[log_GetLogHours]";
			this.GetLogHours.CommandType = System.Data.CommandType.StoredProcedure;
			this.GetLogHours.Connection = this.developmentBaza;
			this.GetLogHours.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.GetLogHours.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 8));
			this.GetLogHours.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 8));
			this.GetLogHours.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			// 
			// CreateDjelaFromLog
			// 
			this.CreateDjelaFromLog.CommandText = "[log_CreateDjelaFromLog]";
			this.CreateDjelaFromLog.CommandType = System.Data.CommandType.StoredProcedure;
			this.CreateDjelaFromLog.Connection = this.developmentBaza;
			this.CreateDjelaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.CreateDjelaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 8));
			this.CreateDjelaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 8));
			this.CreateDjelaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			// 
			// CreateEmisijaFromLog
			// 
			this.CreateEmisijaFromLog.CommandText = "[log_CreateEmisijaFromLog]";
			this.CreateEmisijaFromLog.CommandType = System.Data.CommandType.StoredProcedure;
			this.CreateEmisijaFromLog.Connection = this.developmentBaza;
			this.CreateEmisijaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.CreateEmisijaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 8));
			this.CreateEmisijaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 8));
			this.CreateEmisijaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.Int, 4));
			this.CreateEmisijaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 100));
			this.CreateEmisijaFromLog.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmisijaID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
		}
		#endregion

	}
}
