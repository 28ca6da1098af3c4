namespace ReklameModule.UI
{
	/// <summary>
	/// Report of the proof of broadcast: the BrowseSpotovi table with the station, the filter
	/// names and the dates.
	/// </summary>
	public class rptDokaznice : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	}
}
