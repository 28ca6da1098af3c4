using System;
using System.Data.SqlClient;
using BelveTro.Common.UI;

namespace EmisijeModule.Model
{
	/// <summary>
	/// Import of the shows of a FireOps database (the *.mdb that ImportEmisijaFireOpsForm picks).
	/// Not written yet: the import comes with its own issue.
	/// </summary>
	public class ImportEmisijaFireOps : IBackgroundTask
	{
		public ImportEmisijaFireOps(SqlConnection Connection, DateTime StartDateTime, DateTime EndDateTime, int CompanyID)
		{
		}

		public int Total
		{
			get { return 0; }
		}

		public int Current
		{
			get { return 0; }
		}

		public void StartProcessing()
		{
			throw new NotImplementedException("Import iz FireOps-a još nije napravljen.");
		}

		public void Stop()
		{
		}

		public bool Running
		{
			get { return false; }
		}

		public string TaskTitle
		{
			get { return "Import iz FireOps-a"; }
		}
	}
}
