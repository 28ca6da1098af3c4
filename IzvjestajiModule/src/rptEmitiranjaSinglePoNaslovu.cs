namespace IzvjestajiModule
{
	/// <summary>
	/// Airplay of one song by period: GetEmitiranjaSingle with the station, the song, the dates and the period.
	/// </summary>
	public class rptEmitiranjaSinglePoNaslovu : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	}
}
