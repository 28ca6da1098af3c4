/*
 * Loads products, their categories and those categories' classes into a typed TestData set, adds
 * new rows with default names, and writes changes back through the three adapters held in
 * DataAdapters. Reads cascade: fetching a product also fetches its category, which in turn fetches
 * its class, so one call fills all three tables for that chain. Constraint checking on the set is
 * switched off during these nested loads and turned back on only when the outermost load ends.
 * Deletes by ID run direct SQL on the shared connection and do not touch any DataSet.
 */
namespace ControllerTest
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using BelveTro.Common;

	public class DataAccess
	{
		private SqlConnection _connection;
		private DataAdapters _adapters;
		/// <summary>
		/// Counts how many ConstraintsOff calls are still open; it is kept per DataAccess instance,
		/// not per DataSet.
		/// </summary>
		private int _constraintsDisable = 0;

		public DataAccess(SqlConnection Connection)
		{
			_connection = Connection;
			_adapters = new DataAdapters(_connection);
		}

		private void ConstraintsOff(DataSet Data)
		{
			_constraintsDisable ++;
			Data.EnforceConstraints = false;
		}
	
		/// <summary>
		/// Each call pairs with ConstraintsOff in a try/finally, so for GetProizvodByID calling
		/// GetKategorijaByID the counter goes 1, 2, back to 1, then 0, and only the outer call
		/// turns checks back on.
		/// </summary>
		private void ConstraintsOn(DataSet Data)
		{
			_constraintsDisable --;
			if (_constraintsDisable == 0)
			{
				// Setting this back to true validates the whole set at once, so it throws if the
				// loaded rows break any of the set's constraints.
				Data.EnforceConstraints = true;
			}
		}

		public void GetProizvodByID(TestData Data, int ProizvodID)
		{
			ConstraintsOff(Data);
			try
			{

			// The select command belongs to the adapter and is reused, so the ID must be set
			// before each Fill; Fill then puts the row into Proizvodi through the adapter's table
			// mapping.
			_adapters.daProizvodi.SelectCommand.Parameters["@ProizvodID"].Value = ProizvodID;
			_adapters.daProizvodi.Fill(Data);
			// An ID with no database row throws here, and the finally still restores constraint
			// checking.
			if (Data.Proizvodi.FindByProizvodID(ProizvodID) == null)
			{
				throw new Exception("proizvod sa ID-om: " + ProizvodID.ToString() + " ne postoji u bazi");
			}

			// A null category ends the cascade; otherwise the category and its class are loaded
			// while constraints are still off.
			if (!Data.Proizvodi.FindByProizvodID(ProizvodID).IsKategorijaIDNull())
			{
				GetKategorijaByID(Data, Data.Proizvodi.FindByProizvodID(ProizvodID).KategorijaID);
			}
			
			}
			finally
			{
				ConstraintsOn(Data);
			}
		}

		public void GetKategorijaByID(TestData Data, int KategorijaID)
		{
			ConstraintsOff(Data);
			try
			{

			_adapters.daKategorije.SelectCommand.Parameters["@KategorijaID"].Value = KategorijaID;
			_adapters.daKategorije.Fill(Data);
			if (Data.Kategorije.FindByKategorijaID(KategorijaID) == null)
			{
				throw new Exception("kategorija sa ID-om: " + KategorijaID.ToString() + " ne postoji u bazi");
			}

			if (!Data.Kategorije.FindByKategorijaID(KategorijaID).IsKlasaIDNull())
			{
				GetKlasaByID(Data, Data.Kategorije.FindByKategorijaID(KategorijaID).KlasaID);
			}

			}
			finally
			{
				ConstraintsOn(Data);
			}
		}

		public void GetKlasaByID(TestData Data, int KlasaID)
		{
			// Does not change constraint checking, so a direct call fills with whatever
			// EnforceConstraints setting the set already has.
			_adapters.daKlase.SelectCommand.Parameters["@KlasaID"].Value = KlasaID;
			_adapters.daKlase.Fill(Data);
		}

		public void CreateNewProizvod(TestData Data)
		{
			TestData.ProizvodiRow R = Data.Proizvodi.NewProizvodiRow();
			R.Proizvod = "novi proizvod";
			Data.Proizvodi.AddProizvodiRow(R);
		}

		public void Update(TestData Data)
		{
			// Order matters for foreign keys: deletions go child first (products, categories,
			// classes), then inserts and edits go parent first (classes, categories, products), so
			// parent rows exist before child rows that refer to them are written.
			_adapters.daProizvodi.Update(Data.Proizvodi.Select(string.Empty, string.Empty, DataViewRowState.Deleted));
			_adapters.daKategorije.Update(Data.Kategorije.Select(string.Empty, string.Empty, DataViewRowState.Deleted));
			_adapters.daKlase.Update(Data.Klase.Select(string.Empty, string.Empty, DataViewRowState.Deleted));
			_adapters.daKlase.Update(Data.Klase.Select(string.Empty, string.Empty, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
			_adapters.daKategorije.Update(Data.Kategorije.Select(string.Empty, string.Empty, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
			_adapters.daProizvodi.Update(Data.Proizvodi.Select(string.Empty, string.Empty, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));


			// Marks every row unchanged only after all six updates succeed; if one throws, the
			// pending changes stay in the set.
			Data.AcceptChanges();
		}


		public void CreateNewKategorija(TestData Data)
		{
			TestData.KategorijeRow R = Data.Kategorije.NewKategorijeRow();
			R.Kategorija = "nova kategorija";

			Data.Kategorije.AddKategorijeRow(R);
		}

		public void DeleteKategorija(int KategorijaID)
		{
			// Runs at once on _connection, which must already be open.
			SqlCommand Command = new SqlCommand("DELETE FROM test_Kategorije WHERE KategorijaID=@KategorijaID", _connection);
			Command.Parameters.Add("@KategorijaID", SqlDbType.Int).Value = KategorijaID;
			Command.ExecuteNonQuery();
		}

		public void CreateNewKlasa(TestData Data)
		{
			Data.Klase.AddKlaseRow("nova klasa");
		}

		public void DeleteKlasa(int KlasaID)
		{
			SqlCommand Command = new SqlCommand("DELETE FROM test_Klase WHERE KlasaID=@KlasaID", _connection);
			Command.Parameters.Add("@KlasaID", SqlDbType.Int).Value = KlasaID;
			Command.ExecuteNonQuery();
		}

		public void DeleteProizvod(int ProizvodID)
		{
			SqlCommand Command = new SqlCommand("DELETE FROM test_Proizvodi WHERE ProizvodID=@ProizvodID", _connection);
			Command.Parameters.Add("@ProizvodID", SqlDbType.Int).Value = ProizvodID;
			Command.ExecuteNonQuery();
		}
	}
}
