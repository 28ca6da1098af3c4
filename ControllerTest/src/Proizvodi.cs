/*
 * Manages Proizvod records for IController2, where adding and editing open a non-modal
 * ProizvodForm and report results later through callbacks instead of return values. Add and Edit
 * store the caller's delegate under the form they open. FormUpdate, given that form as Sender,
 * saves its TestData and invokes the delegate stored for it with the saved ProizvodID. The two
 * dictionaries are the only state shared between these calls, so several forms can be open at
 * once. Choose still follows the older modal pattern through GenericBrowseForm2.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using BelveTro.Common;
using BelveTro.Common.UI;

namespace ControllerTest
{
    public class Proizvodi : IController2
    {
        private SqlConnection _connection;

        public Proizvodi(SqlConnection Connection)
        {
            this._connection = Connection;
        }

        public static IController2 GetController(SqlConnection Connection)
        {
            Proizvodi c = new Proizvodi(Connection);
            return c;
        }

        #region Old IController

        /// <summary>
        /// Data must be a TestData. ObjectID seeds the browse form and is replaced only when the
        /// user confirms with OK.
        /// </summary>
        public bool Choose(ref int ObjectID, System.Data.DataSet Data)
        {
            if (!(Data is TestData))
                throw new Exception("krivi tip podataka");

            GenericBrowseForm2 f = new GenericBrowseForm2(this);
            f.ObjectID = ObjectID;
            if (f.ShowDialog() == DialogResult.OK)
            {
                ObjectID = f.ObjectID;
                DataAccess da = new DataAccess(this._connection);
                da.GetProizvodByID((TestData)Data, ObjectID);
                return true;
            }
            return false;
        }

        public bool Add(out int ObjectID, System.Data.DataSet Data)
        {
            ObjectID = 0;
            throw new NotImplementedException();
        }

        public bool Delete(int ObjectID, System.Data.DataSet Data)
        {
            throw new NotImplementedException();
        }

        public bool Edit(int ObjectID, System.Data.DataSet Data)
        {
            throw new NotImplementedException();
        }

        #endregion



        #region IController2 Members

        /// <summary>
        /// Keyed by form instance, so each open form maps to exactly one handler.
        /// </summary>
        private Dictionary<Form, BelveTro.Common.Controller.OnObjectAdded> _addedHandlers = new Dictionary<Form, BelveTro.Common.Controller.OnObjectAdded>();
        private Dictionary<Form, BelveTro.Common.Controller.OnObjectUpdated> _updatedHandlers = new Dictionary<Form, BelveTro.Common.Controller.OnObjectUpdated>();
        
        public void Add(BelveTro.Common.Controller.OnObjectAdded ObjectAdded)
        {
            ProizvodForm f = new ProizvodForm(this);
            // The form receives a Kategorije controller that uses the same connection.
            f.KategorijeController = Kategorije.GetController(this._connection);
            DataAccess da = new DataAccess(this._connection);
            da.CreateNewProizvod(f.testData);
            // Each form keeps its own handler, released when that form closes.
            this._addedHandlers[f] = ObjectAdded;
            f.FormClosed += delegate { this._addedHandlers.Remove(f); };
            f.Show();
        }

        /// <summary>
        /// Saves the whole dataset, then treats the first Proizvodi row as the saved one, so a row
        /// created by Add has its ID after Update. With a null Sender, or a form that is not
        /// registered here, the data is still saved but no handler runs.
        /// </summary>
        public void FormUpdate(Form Sender, DataSet Data)
        {
            if (!(Data is TestData))
                throw new Exception("krivi tip podataka");

            DataAccess da = new DataAccess(this._connection);
            da.Update((TestData)Data);
            int objectID = ((TestData)Data).Proizvodi[0].ProizvodID;
            // Only the handler registered for the form that saved is raised.
            BelveTro.Common.Controller.OnObjectAdded added;
            BelveTro.Common.Controller.OnObjectUpdated updated;
            if (Sender != null && this._addedHandlers.TryGetValue(Sender, out added) && added != null)
                added(objectID);
            if (Sender != null && this._updatedHandlers.TryGetValue(Sender, out updated) && updated != null)
                updated(objectID);

        }

        public bool Delete(int ObjectID)
        {
            DataAccess da = new DataAccess(this._connection);
            da.DeleteProizvod(ObjectID);
            return true;
        }

        public void Edit(int ObjectID, BelveTro.Common.Controller.OnObjectUpdated ObjectUpdated)
        {
            ProizvodForm f = new ProizvodForm(this);
            DataAccess da = new DataAccess(this._connection);
            // The existing row is loaded before the form is shown. Nothing reaches the database
            // until FormUpdate is called for this form.
            da.GetProizvodByID(f.testData, ObjectID);
            f.KategorijeController = Kategorije.GetController(this._connection);
            // A form opened by Edit is stored only in _updatedHandlers, so FormUpdate raises only
            // the update callback for it.
            this._updatedHandlers[f] = ObjectUpdated;
            f.FormClosed += delegate { this._updatedHandlers.Remove(f); };
            f.Show();
        }

        public string BrowseName
        {
            get { return "Odabir proizvoda"; }
        }
        
        public IAsyncGridLayout GridLayout 
        {
            get { throw new NotImplementedException(); }
        }
        #endregion
    }
}
