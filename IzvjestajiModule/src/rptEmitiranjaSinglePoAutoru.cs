namespace IzvjestajiModule
{
	/// <summary>
	/// Airplay of one author by period: GetEmitiranjaSingle with the station, the author and role, the dates and the period.
	/// </summary>
	public class rptEmitiranjaSinglePoAutoru : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	}
}
