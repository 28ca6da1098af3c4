/*
 * Connects the generic browse and edit screens to releases (Izdanje rows, shown to users as
 * albums). Choose opens a browse form and loads the picked release into the caller's Library. Add
 * and Edit fill an AlbumForm's Library through DataAccess and save it with UpdateLibrary when the
 * user presses OK. Delete asks for confirmation before removing a release. The overloads that take
 * a DataSet throw NotSupportedException, and the grid is shown without extra formatting.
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
    public class Izdanja : IController
    {
        /// <summary>
        /// Passed to every DataAccess and to the Izdavaci controller handed to the form.
        /// </summary>
        SqlConnection _connection;

        IHost _host;

        public Izdanja(SqlConnection Connection)
        {
            _connection = Connection;
        }
        /// <summary>
        /// Returns a new controller on every call, each holding the given connection.
        /// </summary>
        static public IController GetController(SqlConnection Connection)
        {
            Izdanja c = new Izdanja(Connection);
            return c;
        }

        #region IController Members

        /// <summary>
        /// Browse permissions come from the user's album keys. On OK the chosen ID is returned
        /// through the ref and the release is loaded into Data. On cancel both are left unchanged.
        /// </summary>
        public bool Choose(ref int ObjectID, System.Data.DataSet Data)
        {
            // Any DataSet that is not a Library, including null, throws before a form opens.
            if (!(Data is Library))
            {
                throw new Exception("krivi tip podataka");
            }

            BelveTro.Common.UI.GenericBrowseForm gbf = new BelveTro.Common.UI.GenericBrowseForm(this);
            gbf.ObjectID = ObjectID;
            gbf.CanNewItem = Context.User.HasKey("stat_bazapjesama_album_new");
            gbf.CanEditItem = Context.User.HasKey("stat_bazapjesama_album_edit");
            gbf.CanDeleteItem = Context.User.HasKey("stat_bazapjesama_album_del");

            if (gbf.ShowDialog() == DialogResult.OK)
            {
                ObjectID = gbf.ObjectID;
                DataAccess da = new DataAccess(_connection);
                da.GetIzdanjeByID((Library)Data, ObjectID);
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
        /// CreateIzdanje seeds a new release in the form's Library, and the form also gets an
        /// Izdavaci controller. The ID is read from the first Izdanja row after UpdateLibrary has
        /// run. Cancel returns -1.
        /// </summary>
        public bool Add(out int ObjectID)
        {
            AlbumForm af = new AlbumForm();
            DataAccess da = new DataAccess(_connection);
            da.CreateIzdanje(af.library);
            af.IzdavaciController = Izdavaci.GetController(_connection);
            if (af.ShowDialog() == DialogResult.OK)
            {
                da.UpdateLibrary(af.library);
                ObjectID = af.library.Izdanja[0].IzdanjeID;
                return true;
            }
            ObjectID = -1;
            return false;
        }

        /// <summary>
        /// The delete runs only when the user answers Yes.
        /// </summary>
        public bool Delete(int ObjectID)
        {
            if (MessageBox.Show("Sigurno želite obrisati odabrano izdanje?", "Upozorenje!",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DataAccess da = new DataAccess(_connection);
                da.DeleteIzdanjeByID(ObjectID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The release and its works, fetched by the same ID, are loaded into one Library, so the
        /// form shows and saves them together through one UpdateLibrary call.
        /// </summary>
        public bool Edit(int ObjectID)
        {
            AlbumForm af = new AlbumForm();
            DataAccess da = new DataAccess(_connection);
            da.GetIzdanjeByID(af.library, ObjectID);
            da.GetDjeloByAlbumID(af.library, ObjectID);
            af.IzdavaciController = Izdavaci.GetController(_connection);
            if (af.ShowDialog() == DialogResult.OK)
            {
                da.UpdateLibrary(af.library);
                return true;
            }
            return false;
        }

        public string BrowseName
        {
            get { return "Odabir albuma"; }
        }

        public BelveTro.Common.UI.IAsyncGridLayout GridLayout
        {
            get
            {
                return new BrowseAlbumiTemplate();
            }
        }

        /// <summary>
        /// No per-column formatting; values are shown as the grid receives them.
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
