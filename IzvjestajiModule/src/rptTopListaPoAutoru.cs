namespace IzvjestajiModule
{
	/// <summary>
	/// Top list by author: TopListaPoAutoru with the station and the dates.
	/// </summary>
	public class rptTopListaPoAutoru : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	}
}
