using System;
using System.Data;
using System.Diagnostics;
using System.Data.Odbc;
using System.Threading;
using System.Data.SqlClient;
using BelveTro.Common.UI;

namespace EmisijeModule.Model
{
	/// <summary>
	/// Import of the shows of a FireOps database (the *.mdb that ImportEmisijaFireOpsForm picks):
	/// for each show of its table Emisije (Naziv, Pocetak, Zavrsetak, Urednik "Ime Prezime") that
	/// starts in the period, works and then a show are created from the log.
	/// </summary>
	public class ImportEmisijaFireOps : IBackgroundTask
	{
		private DateTime _startDateTime;
		private DateTime _endDateTime;
		private SqlConnection _connection;
		private int _companyID;

		private bool _running;
		private bool _shouldStop;

		private int _total;
		private int _current;

		public ImportEmisijaFireOps(SqlConnection Connection, DateTime StartDateTime, DateTime EndDateTime, int CompanyID)
		{
			_startDateTime = StartDateTime;
			_endDateTime = EndDateTime;
			_connection = Connection;
			_companyID = CompanyID;

			_running = false;
		}

		/// <summary>
		/// The number of shows read from the FireOps database, the ones outside the period too.
		/// </summary>
		public int Total
		{
			get { return _total; }
		}

		public int Current
		{
			get { return _current; }
		}

		public void StartProcessing()
		{
			// Running before the thread starts, so that the progress form does not take the
			// still empty Total for the end.
			_running = true;
			Thread t = new Thread(new ThreadStart(StartImporta));
			t.Start();
		}

		public void Stop()
		{
			_shouldStop = true;
		}

		public bool Running
		{
			get { return _running; }
		}

		public string TaskTitle
		{
			get { return "Import iz FireOps-a"; }
		}

		private void StartImporta()
		{
			_shouldStop = false;
			_current = 0;

			try
			{
			// The system setting fireops_odbc is the ODBC connection string, {0} the file (replaced,
			// not formatted: the driver's name stands in braces too). The MDBTools driver takes no
			// parameters, so the period is applied below.
			DataTable emisije = new DataTable();
			string connectionString = ((string) BelveTro.Context.SystemConfig.GetValue("fireops_odbc", typeof(string))).Replace("{0}",
				(string) BelveTro.ActiveCompany.Parameters.GetValue("FireOpsBaza", typeof(string)));
			using (OdbcConnection fireOps = new OdbcConnection(connectionString))
				new OdbcDataAdapter("SELECT Naziv, Pocetak, Zavrsetak, Urednik FROM Emisije", fireOps).Fill(emisije);
			_total = emisije.Rows.Count;

			EmisijeModule.Data.DataAccess da = new EmisijeModule.Data.DataAccess(_connection);

			int defaultUrednik;
			if (BelveTro.ActiveCompany.Parameters.GetValue("DefaultUrednik", typeof(int)) != null)
				defaultUrednik = (int) BelveTro.ActiveCompany.Parameters.GetValue("DefaultUrednik", typeof(int));
			else
				defaultUrednik = -1;

			int defaultGlUrednik;
			if (BelveTro.ActiveCompany.Parameters.GetValue("DefaultGlavniUrednik", typeof(int)) != null)
				defaultGlUrednik = (int) BelveTro.ActiveCompany.Parameters.GetValue("DefaultGlavniUrednik", typeof(int));
			else
				defaultGlUrednik = -1;

			foreach (DataRow emisija in emisije.Rows)
			{
				if (_shouldStop)
					break;

				DateTime pocetak = (DateTime) emisija["Pocetak"];
				DateTime zavrsetak = (DateTime) emisija["Zavrsetak"];
				// A show belongs to the period by its start, as in the wide delete.
				if (pocetak >= _startDateTime && pocetak < _endDateTime)
				{
					da.CreateDjelaFromLog(pocetak, zavrsetak, _companyID);

					// An editor name of fewer than two words (or none) gives -1, and then the default.
					int urednik = da.FindOrCreateUrednik(emisija["Urednik"].ToString());
					if (urednik == -1)
						urednik = defaultUrednik;

					da.CreateEmisijaFromLog((string) emisija["Naziv"], pocetak, zavrsetak, _companyID, urednik, defaultGlUrednik);
				}
				_current++;
			}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
			finally
			{
				_running = false;
			}
		}
	}
}
