namespace IzvjestajiModule
{
	/// <summary>
	/// Airplay in the shows of one editor by period: GetEmitiranjaSingle with the station, the editor and role, the dates and the period.
	/// </summary>
	public class rptEmitiranjaSinglePoUredniku : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	}
}
