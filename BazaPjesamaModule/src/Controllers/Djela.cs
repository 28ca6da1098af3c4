/*
 * Connects the generic browse and edit screens to works (Djelo rows). Each public method opens a
 * form and uses a DataAccess built on the shared SqlConnection to load rows into a Library
 * dataset. Changes are written back with UpdateLibrary only after the user confirms. Choose fills
 * a caller's Library with the picked work, while the single-argument Add, Edit and Delete manage
 * works by themselves. The overloads that take a DataSet throw NotSupportedException.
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
    public class Djela : IController
    {
        /// <summary>
        /// Every DataAccess this controller builds uses this connection; no code here opens or
        /// closes it.
        /// </summary>
        SqlConnection _connection;

        /// <summary>
        /// Set through the Host property; no method in this class reads it.
        /// </summary>
        IHost _host;

        public Djela(SqlConnection Connection)
        {
            _connection = Connection;
        }
        /// <summary>
        /// Returns a new controller on every call, each holding the given connection.
        /// </summary>
        static public IController GetController(SqlConnection Connection)
        {
            Djela c = new Djela(Connection);
            return c;
        }

        #region IController Members

        /// <summary>
        /// Opens a browse form preselected on ObjectID, with new, edit and delete enabled according
        /// to the user's keys. On OK the picked ID goes back through the ref and that work is
        /// loaded into the caller's Library. On cancel ObjectID and Data stay as they were and
        /// false is returned.
        /// </summary>
        public bool Choose(ref int ObjectID, System.Data.DataSet Data)
        {
            // The loader fills Library tables, so Data must be a Library. Any other DataSet, or
            // null, throws before a form opens.
            if (!(Data is Library))
            {
                throw new Exception("krivi tip podataka");
            }

            BelveTro.Common.UI.GenericBrowseForm gbf = new BelveTro.Common.UI.GenericBrowseForm(this);
            gbf.ObjectID = ObjectID;
            gbf.CanNewItem = Context.User.HasKey("stat_bazapjesama_djelo_new");
            gbf.CanEditItem = Context.User.HasKey("stat_bazapjesama_djelo_edit");
            gbf.CanDeleteItem = Context.User.HasKey("stat_bazapjesama_djelo_del");

            if (gbf.ShowDialog() == DialogResult.OK)
            {
                ObjectID = gbf.ObjectID;
                DataAccess da = new DataAccess(_connection);
                da.GetDjeloByID((Library)Data, ObjectID);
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
        /// CreateDjelo seeds the form's Library before the dialog opens, and only OK passes it to
        /// UpdateLibrary. The new ID is read from the first Djelo row after that update has run.
        /// Cancel returns -1.
        /// </summary>
        public bool Add(out int ObjectID)
        {
            // The form gets its own Izdanja and Subjekti controllers on the same connection.
            DjeloForm df = new DjeloForm(Izdanja.GetController(_connection),
                                         Subjekti.GetController(_connection));
            DataAccess da = new DataAccess(_connection);
            da.CreateDjelo(df.library);

            if (df.ShowDialog() == DialogResult.OK)
            {
                da.UpdateLibrary(df.library);
                ObjectID = df.library.Djelo[0].DjeloID;
                return true;
            }
            ObjectID = -1;
            return false;
        }

        /// <summary>
        /// The delete runs only when the user answers Yes; the return value tells the caller
        /// whether it ran.
        /// </summary>
        public bool Delete(int ObjectID)
        {
            if (MessageBox.Show("Sigurno želite obrisati odabrano djelo?", "Upozorenje!",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DataAccess da = new DataAccess(_connection);
                da.DeleteDjeloByID(ObjectID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The work is loaded into the form's Library before the dialog shows, so the form opens
        /// with current values. Edits are saved only on OK.
        /// </summary>
        public bool Edit(int ObjectID)
        {
            DjeloForm df = new DjeloForm(Izdanja.GetController(_connection),
                                         Subjekti.GetController(_connection));
            DataAccess da = new DataAccess(_connection);
            da.GetDjeloByID(df.library, ObjectID);
            if (df.ShowDialog() == DialogResult.OK)
            {
                da.UpdateLibrary(df.library);
                return true;
            }
            return false;
        }

        public string BrowseName
        {
            get { return "Odabir djela"; }
        }

        public BelveTro.Common.UI.IAsyncGridLayout GridLayout
        {
            get
            {
                return new BrowseDjelaTemplate();
            }
        }

        public void FormatGrid(BelveTro.Common.UI.AsyncDbGrid Grid)
        {
            // Hooks per-cell formatting into the grid; only the Trajanje column is changed.
            Grid.FormatColumn += new BelveTro.Common.UI.AsyncDbGrid.OnFormatColumn(Grid_FormatColumn);
        }

        /// <summary>
        /// Called for each grid cell. The Trajanje value is cast to int, so it must arrive as a
        /// boxed int, and it is replaced with FormatDuration's text.
        /// </summary>
        void Grid_FormatColumn(string ColumnName, ref object Value)
        {
            if (ColumnName == "Trajanje")
                Value = Formatter.FormatDuration((int)Value);
        }
        #endregion

        #region IController Members
        /// <summary>
        /// Assigned from outside; this class only stores it.
        /// </summary>
        public IHost Host
        {
            get { return _host; }
            set { _host = value; }
        }
        #endregion

    }
}
