/*
 * Connects the generic browse and edit screens to publishers (Izdavac rows). Choose lets the user
 * pick a publisher in a browse form and loads it into the caller's Library. Add and Edit work on
 * an IzdavacForm whose Library is filled by DataAccess and saved with UpdateLibrary when the user
 * presses OK. Delete asks before removing a publisher. The DataSet overloads throw
 * NotSupportedException.
 */
using System;
using System.Windows.Forms;
using BelveTro;
using BelveTro.Common;
using System.Data.SqlClient;
using System.Data;
using BazaPjesamaModule.Data;
using BazaPjesamaModule.UI;

namespace BazaPjesamaModule.Controllers
{
    public class Izdavaci : IController
    {
        /// <summary>
        /// Every DataAccess created here shares this connection.
        /// </summary>
        SqlConnection _connection;
        IHost _host;

        public Izdavaci(SqlConnection Connection)
        {
            _connection = Connection;
        }
        /// <summary>
        /// Returns a new controller on every call; Izdanja uses it to give its form a publisher
        /// picker.
        /// </summary>
        static public IController GetController(SqlConnection Connection)
        {
            Izdavaci c = new Izdavaci(Connection);
            return c;
        }

        #region IController Members

         /// <summary>
         /// New, edit and delete in the browse form depend on the user's publisher keys. Only OK
         /// writes the chosen ID back and loads that publisher into Data.
         /// </summary>
         public bool Choose(ref int ObjectID, System.Data.DataSet Data)
        {
            // Non-Library data, or null, throws before a form opens.
            if (!(Data is Library)) {
                throw new Exception("krivi tip podataka");
            }

            BelveTro.Common.UI.GenericBrowseForm gbf = new BelveTro.Common.UI.GenericBrowseForm(this);
            gbf.ObjectID = ObjectID;
            gbf.CanNewItem = Context.User.HasKey("stat_bazapjesama_izdavac_new");
            gbf.CanEditItem = Context.User.HasKey("stat_bazapjesama_izdavac_edit");
            gbf.CanDeleteItem = Context.User.HasKey("stat_bazapjesama_izdavac_del");

            if (gbf.ShowDialog() == DialogResult.OK)
            {
                ObjectID = gbf.ObjectID;
                DataAccess da = new DataAccess(_connection);
                da.GetIzdavacByID((Library)Data, ObjectID);
                return true;
            }
            return false;
        }

        public bool Add(out int ObjectID, System.Data.DataSet Data)
        {
            ObjectID = 0;
            throw new System.NotSupportedException();
        }

        public bool Delete(int ObjectID, System.Data.DataSet Data)
        {
            throw new System.NotSupportedException();
        }

        public bool Edit(int ObjectID, System.Data.DataSet Data)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// A blank publisher is created in the form's Library first, and UpdateLibrary runs only on
        /// OK. The ID is then read from the first Izdavaci row; cancel returns -1.
        /// </summary>
        public bool Add(out int ObjectID)
        {
            IzdavacForm df = new IzdavacForm();
            DataAccess da = new DataAccess(_connection);
            da.CreateIzdavac(df.library);

            if (df.ShowDialog() == DialogResult.OK)
            {
                da.UpdateLibrary(df.library);
                ObjectID = df.library.Izdavaci[0].IzdavacID;
                return true;
            }
            ObjectID = -1;
            return false;
        }

        /// <summary>
        /// The delete runs only when the user confirms with Yes.
        /// </summary>
        public bool Delete(int ObjectID)
        {
            if (MessageBox.Show("Sigurno želite obrisati odabranog izdavača?", "Upozorenje!",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DataAccess da = new DataAccess(_connection);
                da.DeleteIzdavacByID(ObjectID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the publisher before the dialog opens, so the form starts with the current values.
        /// </summary>
        public bool Edit(int ObjectID)
        {
            IzdavacForm df = new IzdavacForm();
            DataAccess da = new DataAccess(_connection);
            da.GetIzdavacByID(df.library, ObjectID);
            if (df.ShowDialog() == DialogResult.OK)
            {
                da.UpdateLibrary(df.library);
                return true;
            }
            return false;
        }

        public string BrowseName
        {
            get { return "Odabir izdavača"; }
        }

        public BelveTro.Common.UI.IAsyncGridLayout GridLayout
        {
            get
            {
                return new BrowseIzdavaciTemplate();
            }
        }

        /// <summary>
        /// No per-column formatting is applied.
        /// </summary>
        public void FormatGrid(BelveTro.Common.UI.AsyncDbGrid Grid)
        {
        }
        #endregion

        #region IController Members
        public IHost Host
        {
            get { return _host; }
            set { _host = value; }
        }
        #endregion

    }
}
