/*
 * Implements IController2 for categories, letting a user pick, add, edit or delete a category
 * through forms, and writes the result through DataAccess. Choose shows a browse dialog and, on
 * OK, loads the chosen category with its class into the caller's TestData. Add and Edit open a
 * KategorijaForm filled with a new or loaded row and remember one callback. The form later calls
 * FormUpdate, which saves the set and passes the category's ID to that callback.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BelveTro.Common;
using BelveTro.Common.UI;
using Controller = BelveTro.Common.Controller;

namespace ControllerTest
{
	public class Kategorije : IController2
	{
		private SqlConnection _connection;

		public Kategorije(SqlConnection Connection)
		{
			_connection = Connection;
		}

		public static IController2 GetController(SqlConnection Connection)
		{
			Kategorije Result = new Kategorije(Connection);

			return Result;
		}

		/// <summary>
		/// ObjectID is both the preselected item and, on OK, the chosen one; on cancel both it and
		/// Data stay unchanged.
		/// </summary>
		public bool Choose(ref int ObjectID, DataSet Data)
		{
			if (!(Data is TestData))
			{
				throw new Exception("krivi tip podataka");
			}

			GenericBrowseForm2 Form = new GenericBrowseForm2(this);
			Form.ObjectID = ObjectID;
			if (Form.ShowDialog() == DialogResult.OK)
			{
				ObjectID = Form.ObjectID;
				DataAccess Access = new DataAccess(_connection);
				Access.GetKategorijaByID((TestData)Data, ObjectID);

				return true;
			}
			else
			{
				return false;
			}
		}

		public bool Add(out int ObjectID, DataSet Data)
		{
			ObjectID = 0;

			throw new NotImplementedException();
		}

		public bool Delete(int ObjectID, DataSet Data)
		{
			throw new NotImplementedException();
		}

		public bool Edit(int ObjectID, DataSet Data)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Each Add or Edit call replaces the handlers, so a save notifies only the caller of the
		/// latest Add or Edit call.
		/// </summary>
		private event Controller.OnObjectAdded _objectAdded;
		private event Controller.OnObjectUpdated _objectUpdated;

		public void Add(Controller.OnObjectAdded ObjectAdded)
		{
			KategorijaForm Detail = new KategorijaForm(this);
			Detail.KlaseController = Klase.GetController(BelveTro.Context.Connection);
						
			DataAccess Access = new DataAccess(_connection);
			// Adds one new row to the form's own TestData, and FormUpdate later reads that row as
			// row 0.
			Access.CreateNewKategorija(Detail.testData);

			_objectAdded = ObjectAdded;
			_objectUpdated = null;

			Detail.Show();
			Detail.BringToFront();
		}

		public void FormUpdate(Form Sender, DataSet Data)
		{
			if (!(Data is TestData))
			{
				throw new Exception("krivi tip podataka");
			}

			DataAccess Access = new DataAccess(_connection);
			Access.Update((TestData)Data);

			// Reads row 0 after Update, when the insert command's re-select has put the database
			// identity into the row; the set must hold at least one category.
			int KategorijaID = ((TestData)Data).Kategorije[0].KategorijaID; 

			if (_objectAdded != null)
			{
				_objectAdded(KategorijaID);
			}
			
			if (_objectUpdated != null)
			{
				_objectUpdated(KategorijaID);
			}			
		}

		public bool Delete(int ObjectID)
		{
			DataAccess Access = new DataAccess(_connection);
			// Deletes in the database at once and reports true; a SQL error comes out as an
			// exception, not as false.
			Access.DeleteKategorija(ObjectID);
			return true;
		}

		public void Edit(int ObjectID, Controller.OnObjectUpdated ObjectUpdated)
		{
			KategorijaForm Detail = new KategorijaForm(this);

			DataAccess Access = new DataAccess(_connection);
			Access.GetKategorijaByID(Detail.testData, ObjectID);

			Detail.KlaseController = Klase.GetController(_connection);

			_objectUpdated = ObjectUpdated;
			_objectAdded = null;

			Detail.Show();
		}

		public string BrowseName
		{
			get
			{
				return "Odabir kategorije";
			}
		}

		public IAsyncGridLayout GridLayout
		{
			get
			{
				// Returns a new template on each read.
				return new BrowseKategorijaTemplate();
			}
		}
	}
}
