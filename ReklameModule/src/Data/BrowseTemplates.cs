/*
 * Three browse layouts, for spots, agencies and clients. Each gives a SELECT, the name of its key
 * column and the columns to search. The search names are the aliases the SELECT gives (Naziv
 * spota, Klijent, Agencija), not the tables' own column names.
 */
using System;
using BelveTro.Common.UI;

namespace ReklameModule.Data
{
	/// <summary>
	/// Browse list of spots; SpotDuration is in milliseconds and the controller formats it.
	/// </summary>
	public class BrowseSpotoviTemplate : IAsyncGridLayout
	{
		public string SelectCommand
		{
			get
			{
				// The LEFT JOINs keep spots with no client or agency; those rows get null in
				// Klijent and Agencija, so a search on them finds nothing.
				return "SELECT s.SpotID, s.SpotTitle AS [Naziv spota], s.SpotDuration, k.ClientName AS Klijent, " +
					"a.Agency AS Agencija FROM reklame_SPOTOVI s " +
					"LEFT JOIN reklame_KLIJENTI k ON k.ClientID = s.ClientID " +
					"LEFT JOIN reklame_AGENCIJE a ON a.AgencyID = s.AgencyID";
			}
		}

		public string IDColumn
		{
			get { return "SpotID"; }
		}

		/// <summary>
		/// Each name here must match an AS alias in SelectCommand above; renaming one without the
		/// other breaks the search.
		/// </summary>
		public string[] SearchColumns
		{
			get { return new string[] { "Naziv spota", "Klijent", "Agencija" }; }
		}
	}

	public class BrowseAgencyTemplate : IAsyncGridLayout
	{
		public string SelectCommand
		{
			get { return "SELECT AgencyID, Agency AS Agencija FROM reklame_AGENCIJE"; }
		}

		public string IDColumn
		{
			get { return "AgencyID"; }
		}

		public string[] SearchColumns
		{
			get { return new string[] { "Agencija" }; }
		}
	}

	public class BrowseKlijentiTemplate : IAsyncGridLayout
	{
		public string SelectCommand
		{
			get { return "SELECT ClientID, ClientName AS Klijent FROM reklame_KLIJENTI"; }
		}

		public string IDColumn
		{
			get { return "ClientID"; }
		}

		public string[] SearchColumns
		{
			get { return new string[] { "Klijent" }; }
		}
	}
}
