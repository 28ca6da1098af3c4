/*
 * Supplies the query, key column and search column for a browse grid of shows; the select renames
 * the start and end columns for display and filters on @CompanyID.
 */
using System;
using BelveTro.Common.UI;

namespace EmisijeModule.Controllers
{
	/// <summary>
	/// Browse list of the active company's shows.
	/// </summary>
	public class BrowseEmisijeTemplate : IAsyncGridLayout
	{
		public string SelectCommand
		{
			get
			{
				return "SELECT EmisijaID, Naziv, Pocetak AS [Početak], Zavrsetak AS [Završetak] " +
					"FROM quadero_EMISIJE WHERE CompanyID = @CompanyID";
			}
		}

		public string IDColumn
		{
			get { return "EmisijaID"; }
		}

		public string[] SearchColumns
		{
			get { return new string[] { "Naziv" }; }
		}
	}
}
