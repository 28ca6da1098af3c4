/*
 * Loads, edits and saves Emisija data held in an EmisijaData DataSet, using commands and adapters
 * from one DataAdapters object built on the connection passed in. Fill methods switch constraint
 * checking off through a shared nesting counter, so nested loads such as GetEmisijaByID calling
 * GetCompany and GetDjelaEmisijaByID turn it back on only when the outermost call ends. Static and
 * instance helpers renumber StavkaEmisije rows by RBR in memory and recompute their start times.
 * UpdateEmisija then writes everything back in one transaction and restores the DataSet from a
 * copy if that fails. Other methods run stored commands for log-based creation, deletion and
 * interval queries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BelveTro.Common;
using EmisijeModule;
using EmisijeModule.Data;
using EmisijeModule.UI;
using CiscenjeModule;

namespace EmisijeModule.Data
{	
    /// <summary>
    /// Module and Library database access
    /// </summary>
    public class DataAccess : SqlAccessBase
    {
        /// <summary>
        /// Built from the same connection the base class receives, so every command below runs on
        /// that connection.
        /// </summary>
        DataAdapters _adapters;
        /// <summary>
        /// Nesting depth of ConstraintsOff calls, shared by every DataSet passed to this instance.
        /// Example: GetEmisijaByID raises it to 1, GetCompany inside raises it to 2 and drops it
        /// back to 1, and the outer finally brings it to 0, which re-enables constraints.
        /// </summary>
        int _constraintsDisable = 0;

        //---------------------------------------------------------------------
        public DataAccess(SqlConnection Database) : base(Database)
        {
            _adapters = new DataAdapters(Database);
        }

        /// <summary>
        /// Every call must be matched by a ConstraintsOn in a finally block, or the counter never
        /// returns to zero and constraints stay off.
        /// </summary>
        private void ConstraintsOff( DataSet Data)
        {
            _constraintsDisable++;
            Data.EnforceConstraints = false;
        }

        //---------------------------------------------------------------------
        private void ConstraintsOn( DataSet Data)
        {
            // Only the call that brings the count to zero turns checking back on. At that point
            // the DataSet validates its loaded rows and throws a ConstraintException if they break
            // its constraints.
            _constraintsDisable--;
            if(_constraintsDisable == 0)
                Data.EnforceConstraints = true;
        }

        //---------------------------------------------------------------------
        public void GetCompany(  EmisijaData Emisija)
        {
            ConstraintsOff(Emisija);
            try
            {

            // Clearing first leaves the table holding only rows from this fill.
            Emisija.Company.Clear();
            _adapters.Company.Fill(Emisija);

            }
            finally
            {
                ConstraintsOn(Emisija);
            }
        }

        public int FindOrCreateUrednik( string Urednik )
        {
            
            // Splits on single spaces and uses only the first two parts. "Ana Marija Horvat" gives
            // Ime "Ana" and Prezime "Marija". A double space yields an empty middle part, which
            // becomes the Prezime.
            string[] Subjekt = Urednik.Split( ' ' );
            if( Subjekt.Length >= 2){
                _adapters.FindOrCreateUrednik.Parameters["@Ime"].Value = Subjekt[0];
                _adapters.FindOrCreateUrednik.Parameters["@Prezime"].Value = Subjekt[1];
                _adapters.FindOrCreateUrednik.ExecuteNonQuery();
                // The ID comes back through the @SubjektID output parameter set by the stored
                // command.
                return (int)_adapters.FindOrCreateUrednik.Parameters["@SubjektID"].Value;
            }
            // A name with fewer than two parts skips the database. -1 is the value
            // CreateEmisijaFromLog treats as "no editor".
            return -1;
        }

        //-----------------------------------------------------------------
        public void GetByEmisijaID(EmisijaData Emisija, int EmisijaID)
        {
            // This first fill runs before @EmisijaID is added, so the properties procedure takes
            // no broadcast ID. A parameter left by an earlier call is removed first.
            if( _adapters.ByEmisijaID.SelectCommand.Parameters.Contains("@EmisijaID"))
                _adapters.ByEmisijaID.SelectCommand.Parameters.RemoveAt("@EmisijaID");
            _adapters.ByEmisijaID.SelectCommand.CommandText =
                "[quadero_GetByEmisijaID_Svojstva]";
            _adapters.ByEmisijaID.Fill(Emisija.Svojstva);

            // From here on the same adapter is reused. Each step only swaps the procedure name,
            // and every later fill receives the EmisijaID.
            _adapters.ByEmisijaID.SelectCommand.Parameters.Add("@EmisijaID", SqlDbType.Int);
                _adapters.ByEmisijaID.SelectCommand.Parameters["@EmisijaID"].Value
                = EmisijaID;

            _adapters.ByEmisijaID.SelectCommand.CommandText = 
                "[quadero_GetByEmisijaID_Subjekti]";
            _adapters.ByEmisijaID.Fill(Emisija.Subjekti);

            _adapters.ByEmisijaID.SelectCommand.CommandText = 
                "[quadero_GetByEmisijaID_Izdavaci]";
            _adapters.ByEmisijaID.Fill(Emisija.Izdavaci);

            _adapters.ByEmisijaID.SelectCommand.CommandText = 
                "[quadero_GetByEmisijaID_Izdanja]";
            _adapters.ByEmisijaID.Fill(Emisija.Izdanja);

            _adapters.ByEmisijaID.SelectCommand.CommandText = 
                "[quadero_GetByEmisijaID_Djela]";
            _adapters.ByEmisijaID.Fill(Emisija.Djelo);

            _adapters.ByEmisijaID.SelectCommand.CommandText = 
                "[quadero_GetByEmisijaID_SubjektiDjela]";
            // The SubjektiDjela result is loaded into the SubjektiSvojstva table.
            _adapters.ByEmisijaID.Fill(Emisija.SubjektiSvojstva);

            // Only this Company fill runs with constraints switched off, through GetCompany's own
            // counter handling.
            GetCompany(Emisija);

            _adapters.ByEmisijaID.SelectCommand.CommandText = 
                "[quadero_GetByEmisijaID_Emisija]";
            _adapters.ByEmisijaID.Fill(Emisija.Emisija);

            _adapters.ByEmisijaID.SelectCommand.CommandText = 
                "[quadero_GetByEmisijaID_DjelaEmisija]";
            // The DjelaEmisija result fills StavkaEmisije, the ordered item list that the RBR
            // helpers below work on.
            _adapters.ByEmisijaID.Fill(Emisija.StavkaEmisije);
        }

        //----------------------------------------------------------------------
        public void GetEmisijaByID(
                                EmisijaData Emisija, 
                                int EmisijaID)
        {
            // Holds constraints off across all three loads, so rows can arrive before the rows
            // they refer to.
            ConstraintsOff(Emisija);
            try
            {

            GetCompany(Emisija);
            // The parameter must be set before Fill, because the adapter reads it when the command
            // executes.
            _adapters.Emisije.SelectCommand.Parameters["@EmisijaID"].Value
                = EmisijaID;
            _adapters.Emisije.Fill(Emisija);
            // GetDjelaEmisijaByID calls FindByEmisijaID on the Emisija table and uses the result
            // directly, so a row with this ID must be present once its own fill has run.
            GetDjelaEmisijaByID(Emisija, EmisijaID);

            }
            finally
            {
                ConstraintsOn(Emisija);
            }
        }

        //---------------------------------------------------------------------
        public void CreateEmisija( 
                                EmisijaData Emisija, 
                                int CompanyID,
                                DateTime Start,
                                DateTime End)
        {
            // Loads Company rows first, so the new row's CompanyID has company data alongside it
            // in the DataSet.
            GetCompany(Emisija);

            EmisijaData.EmisijaRow NewEmisija = Emisija.Emisija.NewEmisijaRow();
            NewEmisija.CompanyID = CompanyID;
            NewEmisija.Domaca = true;
            NewEmisija.Pocetak = Start;
            NewEmisija.Zavrsetak = End;
            // A fixed placeholder name the user is expected to replace.
            NewEmisija.Naziv = "Unesite naziv";

            // The row exists only in memory with RowState Added until UpdateEmisija saves it.
            // UpdateEmisija checks that state to skip deleting old items.
            Emisija.Emisija.AddEmisijaRow(NewEmisija);
        }
        
        public int CreateEmisijaFromLog( string Name, DateTime Start,DateTime End, int CompanyID, int UrednikID, int GlavniUrednikID)
        {
            _adapters.CreateEmisijaFromLog.Parameters["@StartDateTime"].Value = Start;
            _adapters.CreateEmisijaFromLog.Parameters["@EndDateTime"].Value = End;
            _adapters.CreateEmisijaFromLog.Parameters["@CompanyID"].Value = CompanyID;
            _adapters.CreateEmisijaFromLog.Parameters["@Name"].Value = Name;
            // -1, as returned by FindOrCreateUrednik for an unusable name, assigns null instead of
            // an ID.
            if( UrednikID != -1){
                _adapters.CreateEmisijaFromLog.Parameters["@UrednikID"].Value = UrednikID;
            }else{
                _adapters.CreateEmisijaFromLog.Parameters["@UrednikID"].Value = null;
            }
            if( GlavniUrednikID != -1){
                _adapters.CreateEmisijaFromLog.Parameters["@GlavniUrednikID"].Value = GlavniUrednikID;
            }else{
                _adapters.CreateEmisijaFromLog.Parameters["@GlavniUrednikID"].Value = null;
            }
            _adapters.CreateEmisijaFromLog.ExecuteNonQuery();
            // The new EmisijaID is read from the output parameter after the command runs.
            return (int)_adapters.CreateEmisijaFromLog.Parameters["@EmisijaID"].Value;
        }
        //---------------------------------------------------------------------
        public void CreateDjelaFromLog(
                                DateTime Start,
                                DateTime End,
                                int CompanyID)
        {
            _adapters.CreateDjelaFromLog.Parameters["@StartDateTime"].Value = Start;
            _adapters.CreateDjelaFromLog.Parameters["@EndDateTime"].Value = End;
            _adapters.CreateDjelaFromLog.Parameters["@CompanyID"].Value = CompanyID;
            // CommandTimeout is in seconds, so this allows ten minutes instead of the default
            // thirty seconds. It is set before every run.
            _adapters.CreateDjelaFromLog.CommandTimeout = 600;
            _adapters.CreateDjelaFromLog.ExecuteNonQuery();
        }
        //---------------------------------------------------------------------
        public void DeleteEmisijaByID( int EmisijaID)
        {
            // Runs the delete command directly against the database, independent of any loaded
            // DataSet rows.
            _adapters.Emisije.DeleteCommand.Parameters["@EmisijaID"].Value = EmisijaID;
            _adapters.Emisije.DeleteCommand.ExecuteNonQuery();
        }
        //----------------------------------------------------------------------
        public void DeleteEmisijaRange(DateTime Start, DateTime End, int CompanyID)
        {
            _adapters.DeleteEmisijeRange.Parameters["@StartDateTime"].Value = Start;
            _adapters.DeleteEmisijeRange.Parameters["@EndDateTime"].Value = End;
            _adapters.DeleteEmisijeRange.Parameters["@CompanyID"].Value = CompanyID;
            _adapters.DeleteEmisijeRange.ExecuteNonQuery();
        }

        //---------------------------------------------------------------------
        public void GetDjelaEmisijaByID(EmisijaData Emisija, int EmisijaID)
        {
            
            ConstraintsOff(Emisija);
            try
            {

            //EMISIJA
            _adapters.DjelaEmisije.SelectCommand.Parameters["@EmisijaID"].Value = 
                EmisijaID;
            // Fills whichever tables the DjelaEmisije adapter maps within the DataSet.
            _adapters.DjelaEmisije.Fill(Emisija);

            // Select() with no filter returns all current rows, so items of any other Emisija
            // already in the table are included too.
            DataRow[] Djela = Emisija.StavkaEmisije.Select();

            //DJELA
            BazaPjesamaModule.Data.DataAccess DataAccess = 
                new BazaPjesamaModule.Data.DataAccess(_Connection);
            BazaPjesamaModule.Library Library = 
                new BazaPjesamaModule.Library();

            // Loads the work and its subjects for each item. A DjeloID that appears in several
            // items is fetched once per item.
            foreach( EmisijaData.StavkaEmisijeRow Row in Djela)
            {			
                DataAccess.GetDjeloByID( Library, Row.DjeloID);
                DataAccess.GetSubjektiDjela(Library, Row.DjeloID);
            }

            // Editor subjects are loaded only when the Emisija row has a non-null ID.
            if( !Emisija.Emisija.FindByEmisijaID( EmisijaID).IsUrednikIDNull())
                DataAccess.GetSubjektByID( Library, 
                    Emisija.Emisija.FindByEmisijaID( EmisijaID).UrednikID);
               
            if( !Emisija.Emisija.FindByEmisijaID( EmisijaID).IsGlavniUrednikIDNull())
                DataAccess.GetSubjektByID( Library, 
                    Emisija.Emisija.FindByEmisijaID( EmisijaID).GlavniUrednikID);

            DataAccess.GetSvojstva( Library);		

            // With preserveChanges false, incoming Library values overwrite matching rows.
            // MissingSchemaAction.Ignore drops any Library tables or columns that EmisijaData
            // lacks.
            Emisija.Merge( Library, false, MissingSchemaAction.Ignore);
            
            }
            finally
            {
                ConstraintsOn(Emisija);
            }
            
        }

        //---------------------------------------------------------------
        public void InsertStavkaEmisije(EmisijaData Emisija, int DjeloID, int InsertRBR)
        {
             
            // move down existing Rows
            foreach(EmisijaData.StavkaEmisijeRow Row in Emisija.StavkaEmisije)
            {
                // Deleted rows are skipped because reading their fields throws. Example: items
                // 1,2,3 with InsertRBR 2 become 1,3,4, and the new row takes 2. The loop covers
                // every row in the table, whatever its EmisijaID.
                if(Row.RowState != DataRowState.Deleted && 
                                    Row.RBR >= InsertRBR)
                {
                    Row.RBR++;
                }
            }

            // INSERT NEW ROW
            EmisijaData.StavkaEmisijeRow NewRow =
                Emisija.StavkaEmisije.NewStavkaEmisijeRow();

            NewRow.RBR = InsertRBR;

            // Uses the first Emisija row, so the DataSet is expected to hold the one Emisija being
            // edited.
            NewRow.EmisijaID = Emisija.Emisija[0].EmisijaID;
            NewRow.DjeloID = DjeloID;
            // Reads Pocetak by table position, not by RBR. InsertRBR 3 reads index 1, which is the
            // previous item only while rows are stored in RBR order. CalculateStartTimes can
            // recompute all starts afterwards.
            if( InsertRBR == 1)
                NewRow.Pocetak = Emisija.Emisija[0].Pocetak;
            else
                NewRow.Pocetak = 
                    Emisija.StavkaEmisije[InsertRBR -2].Pocetak;
            // The Djelo row for DjeloID must already be in the DataSet, otherwise FindByDjeloID
            // returns null.
            NewRow.Trajanje= Emisija.Djelo.FindByDjeloID(DjeloID).Trajanje;

            Emisija.StavkaEmisije.AddStavkaEmisijeRow(NewRow);
        }
        //-------------------------------------------------------------------
        public void DeleteRow( EmisijaData Emisija, int RBR)
        {
            // Select skips deleted rows and takes the first match. When no row has this RBR,
            // indexing [0] throws.
            EmisijaData.StavkaEmisijeRow Row = (EmisijaData.StavkaEmisijeRow)
                Emisija.StavkaEmisije.Select("RBR = " + RBR.ToString())[0];

            // Deleting before renumbering keeps the removed row out of the loop. Items 1,2,3,4
            // with RBR 2 deleted become 1,2,3.
            Row.Delete();
            foreach( EmisijaData.StavkaEmisijeRow Row2 in Emisija.StavkaEmisije)
            {
                if(Row2.RowState != DataRowState.Deleted && 
                    Row2.RBR >= RBR)
                {
                    Row2.RBR -= 1;
                }
            }
        }
        //-----------------------------------------------------------------
        static public void MoveDjeloEmisijeUp( 
                                        EmisijaData Emisija,
                                        int StartRBR,
                                        int EndRBR)
        {

            // The RBR filter below uses the single Emisija row's ID.
            if(Emisija.Emisija.Rows.Count != 1)
                throw new Exception( "Emisija mora imati tocno JEDANU emisiju");

            int X1 = StartRBR;
            int X2 = EndRBR;

            // A block that already starts at position 1 cannot move up.
            if( X1 == 1) // IF (FIRST)
                return;

            EmisijaData.StavkaEmisijeRow Selected = null;

            EmisijaData.StavkaEmisijeRow[] Rows =
                (EmisijaData.StavkaEmisijeRow[])
                Emisija.StavkaEmisije.Select( 
                "EmisijaID = " + Emisija.Emisija[0].EmisijaID.ToString(), "RBR");

            // The Rows array is fixed when Select runs, so renumbering inside the loop does not
            // change which rows are visited. Example with items 1 to 5, Start 3 and End 4: row 2
            // is picked, rows 3 and 4 become 2 and 3, and row 2 becomes 4.
            foreach( EmisijaData.StavkaEmisijeRow Row in Rows)
            {
                if( Row.RBR == X1 - 1)
                    Selected = Row;
                if( Row.RBR >= X1 && Row.RBR <= X2)
                    Row.RBR--;
            }
            Selected.RBR = X2;
        }
        
        //---------------------------------------------------------------------
        static public void MoveDjeloEmisijeDown( 
                                        EmisijaData Emisija,
                                        int StartRBR,
                                        int EndRBR)
        {

            if(Emisija.Emisija.Rows.Count != 1)
                throw new Exception( "Emisija mora imati tocno JEDANU emisiju");
            
            int X1 = StartRBR;
            int X2 = EndRBR;

            // When the block's last RBR equals the item count of this Emisija, it is already at
            // the end.
            if( X2 == Emisija.StavkaEmisije.Select(
                "EmisijaID = " + Emisija.Emisija[0].EmisijaID.ToString()).Length) // IF (LAST)
                return;

            EmisijaData.StavkaEmisijeRow Selected = null;

            EmisijaData.StavkaEmisijeRow[] Rows =
                (EmisijaData.StavkaEmisijeRow[])
                Emisija.StavkaEmisije.Select( 
                "EmisijaID=" + 
                Emisija.Emisija[0].EmisijaID.ToString(), "RBR");

            // Mirror of moving up. With items 1 to 5, Start 2 and End 3: row 4 is picked, rows 2
            // and 3 become 3 and 4, and row 4 becomes 2.
            foreach( EmisijaData.StavkaEmisijeRow Row in Rows)
            {
                if( Row.RBR == X2 + 1 )
                    Selected = Row;
                if( Row.RBR >= X1 && Row.RBR <=X2)
                    Row.RBR++;
            }
            Selected.RBR = X1;

        }

        static public DateTime CalculateStartTimes( EmisijaData Emisija)
        {
            // Chains item starts from the Emisija start, treating Trajanje as milliseconds. A
            // 10:00:00 start with durations 180000 and 240000 gives starts of 10:00:00 and
            // 10:03:00, and returns 10:07:00.
            DateTime Start = Emisija.Emisija[0].Pocetak;
            
            // An empty filter takes all current rows of every Emisija in the table, ordered by
            // RBR.
            EmisijaData.StavkaEmisijeRow[] Djela = 
                (EmisijaData.StavkaEmisijeRow[])
                    Emisija.StavkaEmisije.Select("","RBR ASC");

            foreach( EmisijaData.StavkaEmisijeRow Row in Djela)
            {
                Row.Pocetak = Start;
                Start = Start.AddMilliseconds(Row.Trajanje);
            }

            return Start;
        }

        //---------------------------------------------------------------------
        public void UpdateEmisija(EmisijaData Emisija)
        {
            
            // Copy keeps data and row states, so the DataSet can be put back exactly if saving
            // fails.
            EmisijaData BackupCopy = (EmisijaData)Emisija.Copy();

            // BeginTransaction needs the connection to be open already.
            SqlTransaction UpdateTransaction = _Connection.BeginTransaction();
            try
            {
                // The shared adapters receive the transaction before any command runs.
                _adapters.Transaction = UpdateTransaction;

                // Items are replaced wholesale: all stored items of an existing Emisija are
                // deleted, then every non-deleted row is inserted again, whatever its own
                // RowState. A newly added Emisija has nothing to delete.
                if( Emisija.Emisija[0].RowState != DataRowState.Added)
                {
                    _adapters.DjelaEmisije.DeleteCommand.Parameters[
                        "@EmisijaID"].Value = Emisija.Emisija[0].EmisijaID;

                    _adapters.DjelaEmisije.DeleteCommand.ExecuteNonQuery();
                }

                // DataAdapter.Update accepts changes on rows it saves, which is why the backup
                // copy is needed to restore their states on failure.
                _adapters.Emisije.Update(Emisija.Emisija);

                foreach( EmisijaData.StavkaEmisijeRow Row in Emisija.StavkaEmisije)
                {
                    if( Row.RowState != DataRowState.Deleted)
                    {
                        _adapters.DjelaEmisije.InsertCommand.Parameters["@RBR"].Value = Row.RBR;
                        _adapters.DjelaEmisije.InsertCommand.Parameters["@EmisijaID"].Value = Row.EmisijaID;
                        _adapters.DjelaEmisije.InsertCommand.Parameters["@DjeloID"].Value = Row.DjeloID;
                        _adapters.DjelaEmisije.InsertCommand.Parameters["@Pocetak"].Value = Row.Pocetak;
                        _adapters.DjelaEmisije.InsertCommand.Parameters["@Trajanje"].Value = Row.Trajanje;

                        _adapters.DjelaEmisije.InsertCommand.ExecuteNonQuery();
                    }
                }
                UpdateTransaction.Commit();
            }
            catch(Exception E)
            {
                // After rollback the DataSet is rebuilt from the copy, so pending changes and row
                // states are back as before and can be sent again. The original message is carried
                // into the new exception's text.
                UpdateTransaction.Rollback();

                Emisija.Clear();
                Emisija.Merge(BackupCopy);
                throw new Exception("Emisija update failed\n\n" + E.Message);
            }
        }
        /// <summary>
        /// Called to fill in Djela
        /// </summary>
        public void GetDjelaForInterval(
            LibrarySyncData LibrarySync,
            DateTime Start,
            DateTime End,
            int CompanyID)
        {
            // The new adapter wraps the shared command object, so parameter values set after
            // construction still apply at Fill.
            SqlDataAdapter Adapter = new SqlDataAdapter(_adapters.GetDjelaForCleaning);
            
            _adapters.GetDjelaForCleaning.Parameters["@StartDateTime"].Value = Start;
            _adapters.GetDjelaForCleaning.Parameters["@EndDateTime"].Value = End;
            _adapters.GetDjelaForCleaning.Parameters["@CompanyID"].Value = CompanyID;

            // Rows go into the OriginalView table of the sync DataSet.
            Adapter.Fill( LibrarySync.OriginalView);
        }

        public void GetLogHoursForInterval( DataSet Data, DateTime Start, DateTime End, int CompanyID)
        {
            SqlDataAdapter Adapter = new SqlDataAdapter(_adapters.GetLogHours);
            
            _adapters.GetLogHours.Parameters["@StartDateTime"].Value = Start;
            _adapters.GetLogHours.Parameters["@EndDateTime"].Value = End;
            _adapters.GetLogHours.Parameters["@CompanyID"].Value = CompanyID;
            
            // With no table name given and a fresh adapter without mappings, the results land in a
            // table named "Table" (then "Table1" and so on for further result sets).
            Adapter.Fill( Data);
        }
        public void GetLogHoursTypeCountForInterval( DataSet Data, DateTime Start, DateTime End, int CompanyID)
        {
            SqlDataAdapter Adapter = new SqlDataAdapter(_adapters.GetLogHoursTypeCount);
            
            _adapters.GetLogHoursTypeCount.Parameters["@StartDateTime"].Value = Start;
            _adapters.GetLogHoursTypeCount.Parameters["@EndDateTime"].Value = End;
            _adapters.GetLogHoursTypeCount.Parameters["@CompanyID"].Value = CompanyID;
            
            // Like GetLogHoursForInterval, results land in default-named tables of the given
            // DataSet.
            Adapter.Fill( Data);
        }

        public void GetBrowseEmisije( BrowseEmisijaSet Data, DateTime Start, DateTime End, int CompanyID)
        {
            _adapters.BrowseEmisije.SelectCommand.Parameters["@StartDateTime"].Value = Start;
            _adapters.BrowseEmisije.SelectCommand.Parameters["@EndDateTime"].Value = End;
            _adapters.BrowseEmisije.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;

            // Fill adds rows to, or updates matching rows in, what the DataSet already holds.
            // Earlier results stay unless the caller clears them.
            _adapters.BrowseEmisije.Fill( Data);
        }
    }  
}
