/*
 * Grid layouts for the test tables. Each one gives the query, the key column of the rows it
 * returns, and the columns a search looks in.
 */
namespace ControllerTest
{
	using BelveTro.Common.UI;

	public class BrowseKlasaTemplate : IAsyncGridLayout
	{
		public string SelectCommand
		{
			get { return "SELECT KlasaID, Klasa FROM test_KLASE"; }
		}

		public string IDColumn
		{
			get { return "KlasaID"; }
		}

		public string[] SearchColumns
		{
			get { return new string[] {"Klasa"}; }
		}
	}

	public class BrowseKategorijaTemplate : IAsyncGridLayout
	{
		public string SelectCommand
		{
			// The LEFT JOIN keeps categories with no class; their Klasa column is null.
			get { return "SELECT k.KategorijaID, k.Kategorija, l.Klasa FROM test_KATEGORIJE k LEFT JOIN test_KLASE l ON l.KlasaID = k.KlasaID"; }
		}

		public string IDColumn
		{
			// IDColumn and every SearchColumns name must be column names returned by
			// SelectCommand.
			get { return "KategorijaID"; }
		}

		public string[] SearchColumns
		{
			get { return new string[] {"Kategorija", "Klasa"}; }
		}
	}

	public class BrowseProizvodTemplate : IAsyncGridLayout
	{
		public string SelectCommand
		{
			// The LEFT JOIN keeps products with no category; their Kategorija column is null.
			get { return "SELECT p.ProizvodID, p.Proizvod, k.Kategorija FROM test_PROIZVODI p LEFT JOIN test_KATEGORIJE k ON k.KategorijaID = p.KategorijaID"; }
		}

		public string IDColumn
		{
			get { return "ProizvodID"; }
		}

		public string[] SearchColumns
		{
			get { return new string[] {"Proizvod", "Kategorija"}; }
		}
	}
}
