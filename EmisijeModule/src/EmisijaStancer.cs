/*
 * Runs a background job that walks a date range in fixed-hour steps and, for each step, asks the
 * data layer to build records from the log for that window and company. StartProcessing launches
 * the walk on a new thread. Stop sets a flag that the loop checks before each step. Running and
 * Current report progress in hours, measured against Total.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Data.SqlClient;
using BelveTro.Common.UI;

namespace EmisijeModule
{
	public class EmisijaStancer : IBackgroundTask
	{
		private DateTime _startDateTime;
		private DateTime _endDateTime;
		private EmisijaInterval _interval;
		private SqlConnection _connection;
		private int _companyID;

		private bool _running;
		private bool _shouldStop;

		private int _current;

		public EmisijaStancer(SqlConnection Connection, DateTime StartDateTime, DateTime EndDateTime, EmisijaInterval Interval, int CompanyID)
		{	
			_startDateTime = StartDateTime;
			_endDateTime = EndDateTime;
			_interval = Interval;
			_connection = Connection;
			_companyID = CompanyID;

			_running = false;
		}

		public int Total
		{
			get
			{
				TimeSpan duration = _endDateTime - _startDateTime;

				HoursForInterval(_interval);

				// Whole hours of the range, truncated, so a range of 5.5 hours gives 5; Current
				// also grows in hours, so the two are comparable.
				return (int) duration.TotalHours;
			}
		}

		public int Current
		{
			get
			{
				return _current;
			}
		}

		/// <summary>
		/// Returns at once; the new thread resets the flags and the counter itself before working.
		/// </summary>
		public void StartProcessing()
		{
			Thread t = new Thread(new ThreadStart(StartStancanja));
			t.Start();
		}

		public void Stop()
		{
			_shouldStop = true;
		}

		public bool Running
		{
			get
			{
				return _running;
			}
		}

		public string TaskTitle
		{
			get
			{
				return "Štancanje emisija";
			}
		}

		private int HoursForInterval(EmisijaInterval Interval)
		{
			switch (Interval)
			{
				case EmisijaInterval.OneHour:
					return 1;
				case EmisijaInterval.TwoHours:
					return 2;
				case EmisijaInterval.ThreeHours:
					return 3;
				case EmisijaInterval.SixHours:
					return 6;
				case EmisijaInterval.HalfDay:
					return 12;
				case EmisijaInterval.OneDay:
					return 24;
			}
			// Values outside the six handled cases fail the assertion and return -1.
			Trace.Assert(false, "nepohendlani interval");
			return -1;
		}

		private void StartStancanja()
		{
			_running = true;
			_shouldStop = false;
			_current = 0;

			DateTime current = _startDateTime;

			EmisijeModule.Data.DataAccess da = new  EmisijeModule.Data.DataAccess(_connection);

			try
			{
			// Each pass covers the window from current to current plus the interval hours. With a
			// 6-hour interval starting at 00:00, the windows are 00–06, 06–12 and so on. Stop
			// takes effect only between passes.
			while(current < _endDateTime && !_shouldStop)
			{
				da.CreateDjelaFromLog(current, current.AddHours(HoursForInterval(_interval)), _companyID);			
				
				int defaultUrednik;
				// Missing company parameters fall back to -1 for both editor defaults, and they
				// are read again on every pass.
				if (BelveTro.ActiveCompany.Parameters.GetValue("DefaultUrednik", typeof(int)) != null)
					defaultUrednik = (int) BelveTro.ActiveCompany.Parameters.GetValue("DefaultUrednik", typeof(int));
				else
					defaultUrednik = -1;

				int defaultGlUrednik;
				if (BelveTro.ActiveCompany.Parameters.GetValue("DefaultGlavniUrednik", typeof(int)) != null)			
					defaultGlUrednik = (int) BelveTro.ActiveCompany.Parameters.GetValue("DefaultGlavniUrednik", typeof(int));
				else
					defaultGlUrednik = -1;

				da.CreateEmisijaFromLog("nova emisija", current, current.AddHours(HoursForInterval(_interval)), _companyID, defaultUrednik, defaultGlUrednik);

				current = current.AddHours(HoursForInterval(_interval));				
				_current += HoursForInterval(_interval);
			}
			}
			catch (Exception ex)
			{
				// Any exception ends the whole walk, and windows already processed stay as they
				// are; finally then clears Running.
				Trace.WriteLine(ex.ToString());
			}
			finally
			{
				_running = false;
			}
		}		
	}
}
