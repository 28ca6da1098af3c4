/*
 * Runs four stored-procedure commands owned by a DataAdapters instance built on the given
 * connection. Two of them fill a data set for a date interval and company, and two run procedures
 * that build records from log data. Each call writes its parameters onto the shared command
 * objects and then runs them.
 */
using System;

using System.Data;
using System.Data.SqlClient;

namespace CiscenjeModule
{
	public class DataAccess
	{
		private SqlConnection _connection;
		private DataAdapters _adapters;

		/// <summary>
		/// Counts ConstraintsOff calls not yet matched by ConstraintsOn, so nested pairs work.
		/// </summary>
		private int _constraintsDisable = 0;
		
		#region "[Constructor]"

		public DataAccess(SqlConnection Connection)
		{
			_connection = Connection;
			_adapters = new DataAdapters(_connection);
		}

		#endregion

		#region "[Help methods]"
		
		private void ConstraintsOff(DataSet Data)
		{
			_constraintsDisable++;
			Data.EnforceConstraints = false;
		}
		
		
		/// <summary>
		/// Example: Off, Off, On leaves the counter at 1 and constraints still off; the next On
		/// brings it to 0 and turns them back on.
		/// </summary>
		private void ConstraintsOn(DataSet Data)
		{
			_constraintsDisable--;
			if(_constraintsDisable == 0)
				Data.EnforceConstraints = true;
		}
		
		#endregion
		
		#region "[public methods]"
		public void GetDjelaForInterval(LibrarySyncData LibrarySync, DateTime Start, DateTime End, Int32 CompanyID)
		{
			// The adapter refers to the shared command, so the parameter values set after it is
			// built are the ones Fill sends.
			SqlDataAdapter adapter = new SqlDataAdapter(_adapters.GetDjelaForCleaning);

			_adapters.GetDjelaForCleaning.Parameters["@StartDateTime"].Value = Start;
			_adapters.GetDjelaForCleaning.Parameters["@EndDateTime"].Value = End;
			_adapters.GetDjelaForCleaning.Parameters["@CompanyID"].Value = CompanyID;
			
			adapter.Fill(LibrarySync.OriginalView);
		}
		
		public void GetLogHoursForInterval(DataSet Data, DateTime Start, DateTime End, Int32 CompanyID)
		{
			SqlDataAdapter adapter = new SqlDataAdapter(_adapters.GetLogHours);

			_adapters.GetLogHours.Parameters["@StartDateTime"].Value = Start;
			_adapters.GetLogHours.Parameters["@EndDateTime"].Value = End;
			_adapters.GetLogHours.Parameters["@CompanyID"].Value = CompanyID;
			
			adapter.Fill(Data);
		}
		
		public void CreateDjelaFromLog(DateTime Start, DateTime End, Int32 CompanyID)
		{
			_adapters.CreateDjelaFromLog.Parameters["@StartDateTime"].Value = Start;
			_adapters.CreateDjelaFromLog.Parameters["@EndDateTime"].Value = End;
			_adapters.CreateDjelaFromLog.Parameters["@CompanyID"].Value = CompanyID;
			
			// The timeout is in seconds and stays on the shared command for later calls.
			_adapters.CreateDjelaFromLog.CommandTimeout = 120;

			_adapters.CreateDjelaFromLog.ExecuteNonQuery();
		}

		public int CreateEmisijaFromLog(string Name, DateTime Start, DateTime End, Int32 CompanyID)
		{
			
			_adapters.CreateEmisijaFromLog.Parameters["@StartDateTime"].Value = Start;
			_adapters.CreateEmisijaFromLog.Parameters["@EndDateTime"].Value = End;
			_adapters.CreateEmisijaFromLog.Parameters["@CompanyID"].Value = CompanyID;
			_adapters.CreateEmisijaFromLog.Parameters["@Name"].Value = Name;
			
			_adapters.CreateEmisijaFromLog.ExecuteNonQuery();

			// @EmisijaID is an output parameter that the procedure fills, so it can only be read
			// after ExecuteNonQuery returns.
			return System.Convert.ToInt32(_adapters.CreateEmisijaFromLog.Parameters["@EmisijaID"].Value);
		}

		#endregion
	}
}
