namespace ImportLogovaModule.UI
{
	/// <summary>
	/// Report of the browsed logs: the PlayLog table with the station, the dates and the type filter.
	/// </summary>
	public class rptPregledLogova : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	}
}
