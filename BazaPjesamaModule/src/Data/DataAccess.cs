/*
 * Reads rows of the song library into the typed Library data set and writes its changes back over
 * the _Connection of SqlAccessBase. Getters run parameterised SELECTs through Fill. The Create
 * methods add blank rows, loading roles first where a row will need one. The static helpers edit
 * rows in memory only, including the 1..N running order of songs in RBRDjela. Nothing reaches the
 * database until UpdateLibrary, except Delete and MergeSubjekt, which execute at once outside its
 * transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BelveTro.Common;

namespace BazaPjesamaModule.Data
{
    /// <summary>
    /// Library database access: loads songs, albums, publishers, persons and roles into a
    /// Library and writes its changes back.
    /// </summary>
    public class DataAccess : SqlAccessBase
    {
        //---------------------------------------------------------------------
        public DataAccess(SqlConnection Database) : base(Database)
        {
        }

        //---------------------------------------------------------------------
        private void Fill(DataTable Table, string Select, string Where, int ID)
        {
            // Select is a table or view name and Where a clause that may use @ID; both are pasted
            // into the text, while the ID goes in as a parameter. The one @ID parameter serves
            // every place the clause uses it, so GetDjela's nested subqueries all see the same
            // value.
            SqlCommand cmd = new SqlCommand("SELECT * FROM " + Select + " " + Where, _Connection);
            cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            // Database columns the Library does not hold (QuaderoID...) are left out.
            adapter.MissingSchemaAction = MissingSchemaAction.Ignore;
            // Rows are added to what the table already holds; when the table has a primary key, a
            // row whose key is already present is refreshed instead of added twice.
            adapter.Fill(Table);
        }

        /// <summary>
        /// Loads the songs that the condition picks, with the roles, persons, albums and
        /// publishers they refer to, parents first.
        /// </summary>
        private void GetDjela(Library Library, string Where, int ID)
        {
            // The song condition is wrapped as a derived table so each parent query takes its keys
            // from the same set; for GetDjeloByAlbumID(library, 12) it selects the songs of album
            // 12, and the persons, publisher and album they use are loaded from it.
            string djela = "(SELECT DjeloID, IzdanjeID FROM quadero_DJELA " + Where + ")";
            GetSvojstva(Library);
            Fill(Library.Subjekti, "quadero_SUBJEKTI", "WHERE SubjektID IN (SELECT SubjektID FROM quadero_SUBJEKTI_DJELA WHERE DjeloID IN (SELECT DjeloID FROM " + djela + " d))", ID);
            Fill(Library.Izdavaci, "quadero_IZDAVACI", "WHERE IzdavacID IN (SELECT IzdavacID FROM quadero_IZDANJA WHERE IzdanjeID IN (SELECT IzdanjeID FROM " + djela + " d))", ID);
            Fill(Library.Izdanja, "quadero_IZDANJA", "WHERE IzdanjeID IN (SELECT IzdanjeID FROM " + djela + " d)", ID);
            Fill(Library.Djelo, "quadero_DJELA", Where, ID);
            Fill(Library.SubjektiSvojstva, "quadero_SUBJEKTI_DJELA", "WHERE DjeloID IN (SELECT DjeloID FROM " + djela + " d)", ID);
        }

        //---------------------------------------------------------------------
        public void GetDjeloByID(Library Library, int DjeloID)
        {
            GetDjela(Library, "WHERE DjeloID = @ID", DjeloID);
        }

        //---------------------------------------------------------------------
        public void GetDjeloByAlbumID(Library Library, int IzdanjeID)
        {
            GetDjela(Library, "WHERE IzdanjeID = @ID", IzdanjeID);
        }

        //---------------------------------------------------------------------
        public void GetSubjektiDjela(Library Library, int DjeloID)
        {
            // Loads the same rows as GetDjeloByID: the song, its credits and everything they refer
            // to.
            GetDjela(Library, "WHERE DjeloID = @ID", DjeloID);
        }

        //---------------------------------------------------------------------
        public void GetIzdanjeByID(Library Library, int IzdanjeID)
        {
            // The publisher is filled before the album that refers to it.
            Fill(Library.Izdavaci, "quadero_IZDAVACI", "WHERE IzdavacID IN (SELECT IzdavacID FROM quadero_IZDANJA WHERE IzdanjeID = @ID)", IzdanjeID);
            Fill(Library.Izdanja, "quadero_IZDANJA", "WHERE IzdanjeID = @ID", IzdanjeID);
        }

        //---------------------------------------------------------------------
        public void GetIzdavacByID(Library Library, int IzdavacID)
        {
            Fill(Library.Izdavaci, "quadero_IZDAVACI", "WHERE IzdavacID = @ID", IzdavacID);
        }

        //---------------------------------------------------------------------
        public void GetSubjektByID(Library Library, int SubjektID)
        {
            GetSvojstva(Library);
            Fill(Library.Subjekti, "quadero_SUBJEKTI", "WHERE SubjektID = @ID", SubjektID);
        }

        /// <summary>
        /// All roles; UsageCount tells how many persons and song credits use each one.
        /// </summary>
        public void GetSvojstva(Library Library)
        {
            // The usage view takes no condition; the empty clause and the 0 only fill Fill's
            // parameters.
            Fill(Library.Svojstva, "quadero_SVOJSTVA_USAGE", "", 0);
        }

        //---------------------------------------------------------------------
        public void CreateDjelo(Library Library)
        {
            // Roles are loaded first so that credits added to the new song can take a default role
            // in CreateSubjektDjela.
            GetSvojstva(Library);
            Library.Djelo.AddDjeloRow(Library.Djelo.NewDjeloRow());
        }

        //---------------------------------------------------------------------
        public void CreateIzdanje(Library Library)
        {
            // The new row has state Added and is inserted only when UpdateLibrary runs.
            Library.Izdanja.AddIzdanjaRow(Library.Izdanja.NewIzdanjaRow());
        }

        //---------------------------------------------------------------------
        public void CreateIzdavac(Library Library)
        {
            Library.Izdavaci.AddIzdavaciRow(Library.Izdavaci.NewIzdavaciRow());
        }

        //---------------------------------------------------------------------
        public void CreateSubjekt(Library Library)
        {
            GetSvojstva(Library);
            Library.Subjekti.AddSubjektiRow(Library.Subjekti.NewSubjektiRow());
        }

        //---------------------------------------------------------------------
        private void Delete(string Table, string Key, int ID)
        {
            // Table and key names are pasted into the text, and only the fixed names from the four
            // methods below are passed; the delete runs at once, outside any transaction.
            SqlCommand cmd = new SqlCommand("DELETE FROM " + Table + " WHERE " + Key + " = @ID", _Connection);
            cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
            cmd.ExecuteNonQuery();
        }

        public void DeleteDjeloByID(int DjeloID)
        {
            Delete("quadero_DJELA", "DjeloID", DjeloID);
        }

        public void DeleteIzdanjeByID(int IzdanjeID)
        {
            Delete("quadero_IZDANJA", "IzdanjeID", IzdanjeID);
        }

        public void DeleteIzdavacByID(int IzdavacID)
        {
            Delete("quadero_IZDAVACI", "IzdavacID", IzdavacID);
        }

        public void DeleteSubjektByID(int SubjektID)
        {
            Delete("quadero_SUBJEKTI", "SubjektID", SubjektID);
        }

        /// <summary>
        /// The duplicate's song credits go to the person kept, then the duplicate is deleted.
        /// </summary>
        public void MergeSubjekt(int SubjektID, int DuplikatID)
        {
            SqlCommand cmd = new SqlCommand("[quadero_MergeSubjekti]", _Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@SubjektID", SqlDbType.Int).Value = SubjektID;
            cmd.Parameters.Add("@DuplikatID", SqlDbType.Int).Value = DuplikatID;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes every change of the Library in one transaction: deleted rows children first,
        /// then new and changed rows parents first.
        /// </summary>
        public void UpdateLibrary(Library Library)
        {
            // The two arrays line up index by index, parents before children, and both loops rely
            // on that order.
            DataTable[] tables = { Library.Svojstva, Library.Izdavaci, Library.Izdanja, Library.Subjekti, Library.Djelo, Library.SubjektiSvojstva };
            string[] dbTables = { "quadero_SVOJSTVA", "quadero_IZDAVACI", "quadero_IZDANJA", "quadero_SUBJEKTI", "quadero_DJELA", "quadero_SUBJEKTI_DJELA" };
            SqlTransaction transaction = _Connection.BeginTransaction();
            try
            {
                // Walking backwards deletes credits before songs and songs before albums, so no
                // row is removed while another still points at it; deleting a song with two
                // credits sends its two quadero_SUBJEKTI_DJELA rows first.
                for (int i = tables.Length - 1; i >= 0; i--)
                    TableAdapter(tables[i], dbTables[i], transaction, "UsageCount").Update(tables[i].Select(null, null, DataViewRowState.Deleted));
                // Inserts and updates walk forwards, so a new album exists before a new song that
                // uses it.
                for (int i = 0; i < tables.Length; i++)
                    TableAdapter(tables[i], dbTables[i], transaction, "UsageCount").Update(tables[i].Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
                transaction.Commit();
            }
            catch
            {
                // Any failure undoes every table written so far, and the exception goes on to the
                // caller.
                transaction.Rollback();
                throw;
            }
        }

        //---------------------------------------------------------------------
        static public Library.SubjektiSvojstvaRow CreateSubjektDjela(Library Library, Library.DjeloRow Djelo, int SubjektID)
        {
            // The person's own role is taken first; the user then picks the role in the grid.
            Library.SubjektiRow subjekt = Library.Subjekti.FindBySubjektID(SubjektID);
            Library.SubjektiSvojstvaRow row = Library.SubjektiSvojstva.NewSubjektiSvojstvaRow();
            row.SubjektID = SubjektID;
            row.DjeloID = Djelo.DjeloID;
            // The person must already be in Library.Subjekti; a person without a usual role gets
            // the first row of Svojstva, so roles must be loaded, as CreateDjelo and GetDjela do.
            row.SvojstvoID = subjekt.IsSvojstvoNull() ? Library.Svojstva[0].SvojstvoID : subjekt.Svojstvo;
            Library.SubjektiSvojstva.AddSubjektiSvojstvaRow(row);
            return row;
        }

        //---------------------------------------------------------------------
        static public void DeleteSubjektDjelaByRow(Library.SubjektiSvojstvaRow Row)
        {
            // A credit loaded from the database is marked deleted and removed by UpdateLibrary;
            // one added since the last load simply disappears.
            Row.Delete();
        }

        //---------------------------------------------------------------------
        static public void CreateRBR(Library Library)
        {
            // Songs keep their order; songs without a number go after the numbered ones.
            int rbr = 1;
            // Select returns an array, so renumbering inside the loop does not disturb it.
            // Example: numbers 4 and 2 plus two unnumbered songs become 2→1, 4→2, and the
            // unnumbered ones take 3 and 4.
            foreach (Library.DjeloRow row in Library.Djelo.Select("RBRDjela IS NOT NULL", "RBRDjela"))
                row.RBRDjela = rbr++;
            foreach (Library.DjeloRow row in Library.Djelo.Select("RBRDjela IS NULL"))
                row.RBRDjela = rbr++;
        }

        //---------------------------------------------------------------------
        static public void DeleteRow(Library Library, int RBR)
        {
            // Later songs close the gap, so the numbers stay 1..N.
            Library.DjeloRow Row = (Library.DjeloRow)Library.Djelo.Select("RBRDjela = " + RBR.ToString())[0];
            // The number must exist, or the indexing above throws. The deleted row is no longer
            // picked by Select, so only current rows are renumbered; deleting 3 of 1..5 turns 4
            // and 5 into 3 and 4.
            Row.Delete();
            foreach (Library.DjeloRow Row2 in Library.Djelo.Select("RBRDjela > " + RBR.ToString()))
                Row2.RBRDjela -= 1;
        }

        //---------------------------------------------------------------------
        static public void MoveDjeloUp(Library Library, int StartRBR, int EndRBR)
        {
            // The block swaps with the song just above it: 3..5 up makes them 2..4 and the old
            // song 2 goes to 5.
            if (StartRBR == 1)
                return;
            // The song above is found before the block moves, because afterwards the block's first
            // row also carries StartRBR - 1.
            Library.DjeloRow Selected = (Library.DjeloRow)Library.Djelo.Select("RBRDjela = " + (StartRBR - 1).ToString())[0];
            foreach (Library.DjeloRow Row in Library.Djelo.Select("RBRDjela >= " + StartRBR.ToString() + " AND RBRDjela <= " + EndRBR.ToString()))
                Row.RBRDjela--;
            Selected.RBRDjela = EndRBR;
        }

        //---------------------------------------------------------------------
        static public void MoveDjeloDown(Library Library, int StartRBR, int EndRBR)
        {
            // Nothing happens when EndRBR is already the last number. Example: moving 2..3 down
            // makes them 3..4, and the old song 4 becomes 2.
            DataRow[] Below = Library.Djelo.Select("RBRDjela = " + (EndRBR + 1).ToString());
            if (Below.Length == 0)
                return;
            foreach (Library.DjeloRow Row in Library.Djelo.Select("RBRDjela >= " + StartRBR.ToString() + " AND RBRDjela <= " + EndRBR.ToString()))
                Row.RBRDjela++;
            ((Library.DjeloRow)Below[0]).RBRDjela = StartRBR;
        }
    }
}
