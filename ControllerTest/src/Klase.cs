/*
 * Lets a user pick, add, edit and delete Klasa records through modal forms, reading and saving
 * them with DataAccess on the SqlConnection given to the constructor. Choose shows a
 * GenericBrowseForm driven by this controller and loads the picked record into the caller's
 * TestData. Add and Edit fill a KlasaForm's testData before showing it and write it back only when
 * the dialog returns OK. Each call builds its own DataAccess, so the controller holds only the
 * connection and a Host that is set from outside.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using BelveTro.Common;
using BelveTro.Common.UI;

namespace ControllerTest
{
    public class Klase : IController
    {
        private SqlConnection _connection;
        private IHost _host;
        public Klase(SqlConnection Connection)
        {
            this._connection = Connection;
        }

        /// <summary>
        /// Factory that returns a new controller, typed as the interface, on each call.
        /// </summary>
        public static IController GetController(SqlConnection Connection)
        {
            Klase c = new Klase(Connection);
            return c;
        }

        #region IController Members

        /// <summary>
        /// ObjectID goes in as the row to preselect in the browse form and comes out as the chosen
        /// ID on OK. On cancel it is left unchanged and Data is not touched. Data must be a
        /// TestData, or an exception is thrown before any form appears.
        /// </summary>
        public bool Choose(ref int ObjectID, System.Data.DataSet Data)
        {
            if (!(Data is TestData))
                throw new Exception("krivi tip podataka");

            GenericBrowseForm f = new GenericBrowseForm(this);
            f.ObjectID = ObjectID;
            if (f.ShowDialog() == DialogResult.OK)
            {
                ObjectID = f.ObjectID;
                DataAccess da = new DataAccess(this._connection);
                da.GetKlasaByID((TestData)Data, ObjectID);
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

        #region IController Members

        public bool Add(out int ObjectID)
        {
            KlasaForm f = new KlasaForm();
            DataAccess da = new DataAccess(this._connection);
            // The new Klasa row is created before the dialog opens, so the form edits it in place.
            // Klase[0] below relies on it being the first row in the dataset.
            da.CreateNewKlasa(f.testData);
            if (f.ShowDialog() == DialogResult.OK)
            {
                da.Update(f.testData);
                ObjectID = f.testData.Klase[0].KlasaID;
                return true;
            }
            // -1 tells the caller the dialog was cancelled, and nothing has been written to the
            // database.
            ObjectID = -1;
            return false;
        }

        public bool Delete(int ObjectID)
        {
            DataAccess da = new DataAccess(this._connection);
            da.DeleteKlasa(ObjectID);
            return true;
        }

        public bool Edit(int ObjectID)
        {
            KlasaForm f = new KlasaForm();
            DataAccess da = new DataAccess(this._connection);
            // The existing row is loaded into the form's dataset before it is shown. On cancel the
            // edits are dropped without calling Update.
            da.GetKlasaByID(f.testData, ObjectID);
            if (f.ShowDialog() == DialogResult.OK)
            {
                da.Update(f.testData);
                return true;
            }
            return false;
        }

        public string BrowseName
        {
            get { return "Odabir klase"; }
        }

        public IAsyncGridLayout GridLayout
        {
            get { return new BrowseKlasaTemplate(); }
        }

        public void FormatGrid(AsyncDbGrid Grid)
        {
        }

        public IHost Host
        {
            get
            {
                return this._host;
            }
            set
            {
                this._host = value;
            }
        }

        #endregion
    }
}
