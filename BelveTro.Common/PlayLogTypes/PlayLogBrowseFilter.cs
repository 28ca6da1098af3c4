using System;

namespace PlayLogTypes
{
	/// <summary>
	/// What the browse of the imported logs shows: the days from StartDateTime to EndDateTime of
	/// one company, of one play item type or (Type null) of all.
	/// </summary>
	public class PlayLogBrowseFilter
	{
		public DateTime StartDateTime;
		public DateTime EndDateTime;
		public int CompanyID;
		public string Type;
	}
}
