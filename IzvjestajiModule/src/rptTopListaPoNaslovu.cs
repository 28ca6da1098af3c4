namespace IzvjestajiModule
{
	/// <summary>
	/// Top list by title: TopListaPoNaslovu with the station and the dates.
	/// </summary>
	public class rptTopListaPoNaslovu : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	}
}
