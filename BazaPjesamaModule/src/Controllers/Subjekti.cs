/*
 * Connects the generic browse and edit screens to subjects (Subjekt rows) and adds a merge
 * command. Choose, Add, Edit and Delete follow the same pattern as the other controllers:
 * DataAccess fills a form's Library, and UpdateLibrary saves it when the user presses OK.
 * MergeSubjekt keeps one non-modal merge form open across calls. On each call it loads the subject
 * selected in the host into that form. When the form closes with OK, the host browser is refreshed
 * and the form reference is cleared.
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
    public class Subjekti : IController
    {
        /// <summary>
        /// Every DataAccess created here, including the one used by the merge command, shares this
        /// connection.
        /// </summary>
        SqlConnection _connection;
        /// <summary>
        /// Holds the open merge form, or null when none is open; the Closed handler resets it.
        /// </summary>
        MergeSubjektiForm _mergeSubjektiForm;
        /// <summary>
        /// MergeSubjekt reads the selection, the host form and the browser refresh through this
        /// field, so it must be set before that command runs.
        /// </summary>
        IHost _host;
        public Subjekti(SqlConnection Connection)
        {
            _connection = Connection;
        }
        /// <summary>
        /// Returns a new controller on every call; Djela passes one to its form.
        /// </summary>
        static public IController GetController(SqlConnection Connection)
        {
            Subjekti c = new Subjekti(Connection);
            return c;
        }

        #region IController Members

        /// <summary>
        /// The user's subject keys decide which browse actions are allowed. On OK the picked
        /// subject is loaded into Data, and on cancel nothing changes.
        /// </summary>
        public bool Choose(ref int ObjectID, System.Data.DataSet Data)
        {
            // Data that is not a Library, including null, throws before a form opens.
            if (!(Data is Library))
            {
                throw new Exception("krivi tip podataka");
            }

            BelveTro.Common.UI.GenericBrowseForm gbf = new BelveTro.Common.UI.GenericBrowseForm(this);
            gbf.ObjectID = ObjectID;
            gbf.CanNewItem = Context.User.HasKey("stat_bazapjesama_subjekti_new");
            gbf.CanEditItem = Context.User.HasKey("stat_bazapjesama_subjekti_edit");
            gbf.CanDeleteItem = Context.User.HasKey("stat_bazapjesama_subjekti_del");

            if (gbf.ShowDialog() == DialogResult.OK)
            {
                ObjectID = gbf.ObjectID;
                DataAccess da = new DataAccess(_connection);
                da.GetSubjektByID((Library)Data, ObjectID);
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
        /// A blank subject is seeded, saved only on OK, and its ID is read from the first Subjekti
        /// row after the update. Cancel returns -1.
        /// </summary>
        public bool Add(out int ObjectID)
        {
            SubjektForm sf = new SubjektForm();
            DataAccess da = new DataAccess(_connection);
            da.CreateSubjekt(sf.library);
            if (sf.ShowDialog() == DialogResult.OK)
            {
                da.UpdateLibrary(sf.library);
                ObjectID = sf.library.Subjekti[0].SubjektID;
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
            if (MessageBox.Show("Sigurno želite obrisati odabrani subjekt?", "Upozorenje!",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DataAccess da = new DataAccess(_connection);
                da.DeleteSubjektByID(ObjectID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the subject into the form first; edits are saved only on OK.
        /// </summary>
        public bool Edit(int ObjectID)
        {
            SubjektForm sf = new SubjektForm();
            DataAccess da = new DataAccess(_connection);
            da.GetSubjektByID(sf.library, ObjectID);
            if (sf.ShowDialog() == DialogResult.OK)
            {
                da.UpdateLibrary(sf.library);
                return true;
            }
            return false;
        }


        #endregion

        #region IController Members
        public IHost Host
        {
            get { return _host; }
            set { _host = value; }
        }
        #endregion

        #region Command actions
        
        /// <summary>
        /// Registered as a host command. The first call creates the merge form and shows it on top.
        /// Each later call, while the form stays open, adds the host's currently selected subject
        /// to the same form's Library. Focus then returns to the host so the user can select
        /// another subject.
        /// </summary>
        [ControllerCommand("Sjedinjavanje subjekata", "Subjekti")]
        public void MergeSubjekt()
        {
            // check form status
            if (_mergeSubjektiForm == null)
            {
                _mergeSubjektiForm = new MergeSubjektiForm();
                _mergeSubjektiForm.Closed += new EventHandler(_mergeSubjektiForm_Closed);
                _mergeSubjektiForm.Show();
                _mergeSubjektiForm.TopMost = true;
            }

            // get selected object id
            int iSubjektID = _host.SelectedObjectID;

            // fetch object data
            Data.DataAccess da = new Data.DataAccess(_connection);
            // GetSubjektByID fills the form's Library, so each call adds rows from the selection
            // to what the form already holds.
            da.GetSubjektByID(_mergeSubjektiForm.library, iSubjektID);

            _mergeSubjektiForm.Show();
            // The merge form stays visible and on top, and the user keeps working in the host
            // browser.
            _host.Form.Focus();
        }

        /// <summary>
        /// Refreshes the browser only when the form closed with OK. Clearing the field makes the
        /// next merge command start a new form.
        /// </summary>
        void _mergeSubjektiForm_Closed(object sender, EventArgs e)
        {
            if (_mergeSubjektiForm.DialogResult == DialogResult.OK)
            {
                _host.RefreshBrowser();
            }
            _mergeSubjektiForm = null;
        }
        #endregion

        #region IController Members


        public string BrowseName
        {
            get { return "Odabir subjekta"; }
        }

        public BelveTro.Common.UI.IAsyncGridLayout GridLayout
        {
            get
            {
                // A new layout object is returned on every read.
                return new BrowseSubjektiTemplate();
            }
        }

        /// <summary>
        /// No per-column formatting is applied.
        /// </summary>
        public void FormatGrid(BelveTro.Common.UI.AsyncDbGrid Grid)
        {
        }
        #endregion
    }
}
