/*
 * Provides a dialog that edits one song work (a Djelo row) in the typed Library DataSet. One tab
 * binds editors to Djelo columns, and the other tab lists its rights holders from the
 * Djelo_SubjektiSvojstva relation. The Load handler creates the two currency managers that the
 * save, delete and current-row helpers rely on, so those handlers work only after the form has
 * loaded. Trajanje is stored as integer milliseconds and shown as hh:mm:ss.fff through a code-made
 * binding. Albums and holders are picked through the two IController objects given to the
 * constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BelveTro.UI;
using Infragistics.Win.UltraWinGrid;

namespace BazaPjesamaModule.UI
{
	using BelveTro.Common;

	public class DjeloForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		/// <summary>
		/// Tracks the current Djelo row for every control bound with a "Djelo.X" path on library,
		/// and is null until Load runs.
		/// </summary>
		private System.Windows.Forms.CurrencyManager _cmDjelo;
		/// <summary>
		/// Matches the grid's DataSource and DataMember, so its Position and Current are the grid's
		/// active holder row.
		/// </summary>
		private System.Windows.Forms.CurrencyManager _cmAutori;
		/// <summary>
		/// May be null, in which case Load locks the album combo.
		/// </summary>
		private IController _izdanjaController;
		private IController _subjektiController;

		/// <summary>
		/// Controls set up in InitializeComponent are bound to the instance created there, so a
		/// different Library assigned to this field later would not reach them.
		/// </summary>
		public Library library;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabDetalji;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private Infragistics.Win.Misc.UltraButton cmdSave;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTrajanje;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtIzvodjac;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNaziv;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtZanr;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtISWC;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel line;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbGridSvojstvo;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdAutori;
		private Infragistics.Win.Misc.UltraButton cmdDeleteAutor;
		private Infragistics.Win.Misc.UltraButton cmdNewAutor;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbAlbum;

		/// <summary>
		/// Kept so that Load can reapply a mode set before the controls were bound.
		/// </summary>
		private bool _readOnlyMode=false;

        /// <summary>
        /// Runs once after 1 ms and raises Elapsed on the form's thread.
        /// </summary>
        private System.Timers.Timer timer;
        private FormatPainter formatPainter1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPrava;
		private System.ComponentModel.IContainer components = null;
	
	
		public DjeloForm(IController IzdanjaController,IController SubjektiController)
		{
			InitializeComponent();
			this._izdanjaController=IzdanjaController;
			this._subjektiController=SubjektiController;
		}
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Svojstva", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kod");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NazivSvojstva");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvaSubjektiSvojstva");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvaSubjekti");
			Infragistics.Win.UltraWinGrid.UltraGridBand Band1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SvojstvaSubjektiSvojstva", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridBand Band2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SvojstvaSubjekti", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Prezime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImeInicijal");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UmjetnickoIme");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Svojstvo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektiSubjektiSvojstva");
			Infragistics.Win.UltraWinGrid.UltraGridBand Band3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiSubjektiSvojstva", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridBand Band4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Izdanja",-1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdanjeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KataloskiBroj");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISRC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GodinaIzdanja");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdavacID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdanjaDjelo");
			Infragistics.Win.UltraWinGrid.UltraGridBand Band5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("IzdanjaDjelo", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NazivDjela");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zanr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISWC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdanjeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Izvodjac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBRDjela");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Djelo_SubjektiSvojstva");
			Infragistics.Win.UltraWinGrid.UltraGridBand Band6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Djelo_SubjektiSvojstva", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand Band7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiSvojstva", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektText",0);
			Infragistics.Win.UltraWinTabControl.UltraTab _tabDetalji = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab _tabPrava = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.cmbGridSvojstvo = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.library = new BazaPjesamaModule.Library();
			this.tabDetalji = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmbAlbum = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.line = new Infragistics.Win.Misc.UltraLabel();
			this.txtISWC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtZanr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.txtTrajanje = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.txtIzvodjac = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNaziv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.tabPrava = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdDeleteAutor = new Infragistics.Win.Misc.UltraButton();
			this.cmdNewAutor = new Infragistics.Win.Misc.UltraButton();
			this.grdAutori = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.cmdSave = new Infragistics.Win.Misc.UltraButton();
			this.formatPainter1 = new BelveTro.UI.FormatPainter(this.components);
			this.timer = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.cmbGridSvojstvo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.library)).BeginInit();
			this.tabDetalji.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAlbum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtISWC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZanr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIzvodjac)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).BeginInit();
			this.tabPrava.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdAutori)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timer)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbGridSvojstvo
			// 
			this.cmbGridSvojstvo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbGridSvojstvo.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbGridSvojstvo.DataSource = this.library.Svojstva;
			this.cmbGridSvojstvo.DisplayLayout.AutoFitColumns = true;
			UltraGridColumn1.Header.VisiblePosition = 0;
			UltraGridColumn1.Hidden = true;
			UltraGridColumn1.Width = 25;
			UltraGridColumn2.Header.VisiblePosition = 1;
			UltraGridColumn2.Hidden = true;
			UltraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(34, 0);
			UltraGridColumn2.Width = 35;
			UltraGridColumn3.Header.VisiblePosition = 2;
			UltraGridColumn3.MinWidth = 228;
			UltraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(121, 0);
			UltraGridColumn3.Width = 228;
			UltraGridColumn4.Header.VisiblePosition = 3;
			UltraGridColumn5.Header.VisiblePosition = 4;
			Band0.Columns.AddRange(new Object[] {
															   UltraGridColumn1,
															   UltraGridColumn2,
															   UltraGridColumn3,
															   UltraGridColumn4,
															   UltraGridColumn5});
			Band0.UseRowLayout = true;
			UltraGridColumn6.Header.VisiblePosition = 0;
			UltraGridColumn6.Width = 264;
			UltraGridColumn7.Header.VisiblePosition = 1;
			UltraGridColumn7.Width = 280;
			UltraGridColumn8.Header.VisiblePosition = 2;
			UltraGridColumn8.Hidden = true;
			Band1.Columns.AddRange(new Object[] {
															UltraGridColumn6,
															UltraGridColumn7,
															UltraGridColumn8});
			UltraGridColumn9.Header.VisiblePosition = 0;
			UltraGridColumn9.Width = 71;
			UltraGridColumn10.Header.VisiblePosition = 1;
			UltraGridColumn10.Width = 103;
			UltraGridColumn11.Header.VisiblePosition = 2;
			UltraGridColumn11.Width = 103;
			UltraGridColumn12.Header.VisiblePosition = 3;
			UltraGridColumn12.Width = 103;
			UltraGridColumn13.Header.VisiblePosition = 4;
			UltraGridColumn13.Width = 103;
			UltraGridColumn14.Header.VisiblePosition = 5;
			UltraGridColumn14.Width = 61;
			UltraGridColumn15.Header.VisiblePosition = 6;
			Band2.Columns.AddRange(new Object[] {
															UltraGridColumn9,
															UltraGridColumn10,
															UltraGridColumn11,
															UltraGridColumn12,
															UltraGridColumn13,
															UltraGridColumn14,
															UltraGridColumn15});
			UltraGridColumn16.Header.VisiblePosition = 0;
			UltraGridColumn16.Width = 255;
			UltraGridColumn17.Header.VisiblePosition = 1;
			UltraGridColumn17.Width = 270;
			UltraGridColumn18.Header.VisiblePosition = 2;
			UltraGridColumn18.Hidden = true;
			Band3.Columns.AddRange(new Object[] {
															UltraGridColumn16,
															UltraGridColumn17,
															UltraGridColumn18});
			this.cmbGridSvojstvo.DisplayLayout.BandsSerializer.Add(Band0);
			this.cmbGridSvojstvo.DisplayLayout.BandsSerializer.Add(Band1);
			this.cmbGridSvojstvo.DisplayLayout.BandsSerializer.Add(Band2);
			this.cmbGridSvojstvo.DisplayLayout.BandsSerializer.Add(Band3);
			this.cmbGridSvojstvo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbGridSvojstvo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbGridSvojstvo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.cmbGridSvojstvo.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.cmbGridSvojstvo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cmbGridSvojstvo.DisplayMember = "NazivSvojstva";
			this.cmbGridSvojstvo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbGridSvojstvo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmbGridSvojstvo.Location = new System.Drawing.Point(112, 176);
			this.cmbGridSvojstvo.Name = "cmbGridSvojstvo";
			this.cmbGridSvojstvo.Size = new System.Drawing.Size(228, 22);
			this.cmbGridSvojstvo.TabIndex = 3;
			this.cmbGridSvojstvo.ValueMember = "SvojstvoID";
			this.cmbGridSvojstvo.Visible = false;
			// 
			// library
			// 
			this.library.DataSetName = "Library";
			this.library.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// tabDetalji
			// 
			this.tabDetalji.Controls.Add(this.panel1);
			this.tabDetalji.Location = new System.Drawing.Point(1, 23);
			this.tabDetalji.Name = "tabDetalji";
			this.tabDetalji.Size = new System.Drawing.Size(340, 206);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.cmbAlbum);
			this.panel1.Controls.Add(this.line);
			this.panel1.Controls.Add(this.txtISWC);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.txtZanr);
			this.panel1.Controls.Add(this.ultraLabel5);
			this.panel1.Controls.Add(this.txtTrajanje);
			this.panel1.Controls.Add(this.ultraLabel6);
			this.panel1.Controls.Add(this.ultraLabel4);
			this.panel1.Controls.Add(this.txtIzvodjac);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.txtNaziv);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(340, 206);
			this.panel1.TabIndex = 0;
			// 
			// cmbAlbum
			// 
			this.cmbAlbum.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbAlbum.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbAlbum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.library, "Djelo.IzdanjeID"));
			this.cmbAlbum.DataMember = "Izdanja";
			this.cmbAlbum.DataSource = this.library;
			Band4.AddButtonCaption = "Djelo";
			UltraGridColumn19.Header.VisiblePosition = 4;
			UltraGridColumn20.Header.VisiblePosition = 0;
			UltraGridColumn21.Header.VisiblePosition = 1;
			UltraGridColumn22.Header.VisiblePosition = 2;
			UltraGridColumn23.Header.VisiblePosition = 3;
			UltraGridColumn24.Header.VisiblePosition = 5;
			UltraGridColumn25.Header.VisiblePosition = 6;
			Band4.Columns.AddRange(new Object[] {
															UltraGridColumn19,
															UltraGridColumn20,
															UltraGridColumn21,
															UltraGridColumn22,
															UltraGridColumn23,
															UltraGridColumn24,
															UltraGridColumn25});
			UltraGridColumn26.Header.VisiblePosition = 0;
			UltraGridColumn27.Header.VisiblePosition = 1;
			UltraGridColumn28.Header.VisiblePosition = 2;
			UltraGridColumn29.Header.VisiblePosition = 3;
			UltraGridColumn30.Header.VisiblePosition = 4;
			UltraGridColumn31.Header.VisiblePosition = 5;
			UltraGridColumn32.Header.VisiblePosition = 6;
			UltraGridColumn33.Header.VisiblePosition = 7;
			UltraGridColumn34.Header.VisiblePosition = 8;
			Band5.Columns.AddRange(new Object[] {
															UltraGridColumn26,
															UltraGridColumn27,
															UltraGridColumn28,
															UltraGridColumn29,
															UltraGridColumn30,
															UltraGridColumn31,
															UltraGridColumn32,
															UltraGridColumn33,
															UltraGridColumn34});
			UltraGridColumn35.Header.VisiblePosition = 0;
			UltraGridColumn36.Header.VisiblePosition = 1;
			UltraGridColumn37.Header.VisiblePosition = 2;
			UltraGridColumn37.Hidden = true;
			Band6.Columns.AddRange(new Object[] {
															UltraGridColumn35,
															UltraGridColumn36,
															UltraGridColumn37});
			this.cmbAlbum.DisplayLayout.BandsSerializer.Add(Band4);
			this.cmbAlbum.DisplayLayout.BandsSerializer.Add(Band5);
			this.cmbAlbum.DisplayLayout.BandsSerializer.Add(Band6);
			this.cmbAlbum.DisplayMember = "Naziv";
			this.cmbAlbum.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbAlbum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmbAlbum.Location = new System.Drawing.Point(80, 64);
			this.cmbAlbum.Name = "cmbAlbum";
			this.cmbAlbum.Size = new System.Drawing.Size(248, 22);
			this.cmbAlbum.TabIndex = 2;
			this.cmbAlbum.ValueMember = "IzdanjeID";
			this.cmbAlbum.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbAlbum_BeforeDropDown);
			// 
			// line
			// 
			this.line.BackColor = System.Drawing.Color.Black;
			this.line.Location = new System.Drawing.Point(8, 124);
			this.line.Name = "line";
			this.line.Size = new System.Drawing.Size(320, 1);
			this.line.TabIndex = 67;
			this.line.Text = "ultraLabel7";
			// 
			// txtISWC
			// 
			this.txtISWC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Djelo.ISWC"));
			this.txtISWC.Location = new System.Drawing.Point(80, 164);
			this.txtISWC.Name = "txtISWC";
			this.txtISWC.Size = new System.Drawing.Size(188, 22);
			this.txtISWC.TabIndex = 5;
			// 
			// ultraLabel2
			// 
			appearance18.BackColor = System.Drawing.Color.Transparent;
			appearance18.BackColor2 = System.Drawing.Color.Transparent;
			this.ultraLabel2.Appearance = appearance18;
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(8, 168);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(72, 17);
			this.ultraLabel2.TabIndex = 66;
			this.ultraLabel2.Text = "ISWC:";
			// 
			// txtZanr
			// 
			this.txtZanr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Djelo.Zanr"));
			this.txtZanr.Location = new System.Drawing.Point(80, 136);
			this.txtZanr.Name = "txtZanr";
			this.txtZanr.Size = new System.Drawing.Size(188, 22);
			this.txtZanr.TabIndex = 4;
			// 
			// ultraLabel5
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.BackColor2 = System.Drawing.Color.Transparent;
			this.ultraLabel5.Appearance = appearance1;
			this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Location = new System.Drawing.Point(8, 140);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(72, 17);
			this.ultraLabel5.TabIndex = 63;
			this.ultraLabel5.Text = "Žanr:";
			// 
			// txtTrajanje
			// 
			this.txtTrajanje.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
			this.txtTrajanje.InputMask = "99:99:99.999";
			this.txtTrajanje.Location = new System.Drawing.Point(80, 92);
			this.txtTrajanje.Name = "txtTrajanje";
			this.txtTrajanje.Size = new System.Drawing.Size(88, 21);
			this.txtTrajanje.TabIndex = 3;
			this.txtTrajanje.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			this.txtTrajanje.Text = "::.";
			// 
			// ultraLabel6
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.BackColor2 = System.Drawing.Color.Transparent;
			this.ultraLabel6.Appearance = appearance2;
			this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel6.Location = new System.Drawing.Point(8, 96);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(72, 17);
			this.ultraLabel6.TabIndex = 57;
			this.ultraLabel6.Text = "Trajanje:";
			// 
			// ultraLabel4
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.BackColor2 = System.Drawing.Color.Transparent;
			this.ultraLabel4.Appearance = appearance3;
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(8, 68);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(76, 17);
			this.ultraLabel4.TabIndex = 55;
			this.ultraLabel4.Text = "Naziv albuma:";
			// 
			// txtIzvodjac
			// 
			this.txtIzvodjac.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Djelo.Izvodjac"));
			this.txtIzvodjac.Location = new System.Drawing.Point(80, 36);
			this.txtIzvodjac.Name = "txtIzvodjac";
			this.txtIzvodjac.Size = new System.Drawing.Size(248, 22);
			this.txtIzvodjac.TabIndex = 1;
			// 
			// ultraLabel3
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.BackColor2 = System.Drawing.Color.Transparent;
			this.ultraLabel3.Appearance = appearance4;
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Location = new System.Drawing.Point(8, 40);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(72, 18);
			this.ultraLabel3.TabIndex = 53;
			this.ultraLabel3.Text = "Izvođač:";
			// 
			// txtNaziv
			// 
			this.txtNaziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Djelo.NazivDjela"));
			this.txtNaziv.Location = new System.Drawing.Point(80, 8);
			this.txtNaziv.Name = "txtNaziv";
			this.txtNaziv.Size = new System.Drawing.Size(248, 22);
			this.txtNaziv.TabIndex = 0;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(72, 17);
			this.ultraLabel1.TabIndex = 51;
			this.ultraLabel1.Text = "Naziv djela:";
			// 
			// tabPrava
			// 
			this.tabPrava.Controls.Add(this.panel2);
			this.tabPrava.Location = new System.Drawing.Point(-10000, -10000);
			this.tabPrava.Name = "tabPrava";
			this.tabPrava.Size = new System.Drawing.Size(340, 206);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.cmdDeleteAutor);
			this.panel2.Controls.Add(this.cmdNewAutor);
			this.panel2.Controls.Add(this.cmbGridSvojstvo);
			this.panel2.Controls.Add(this.grdAutori);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(340, 206);
			this.panel2.TabIndex = 1;
			// 
			// cmdDeleteAutor
			// 
			this.cmdDeleteAutor.Location = new System.Drawing.Point(252, 8);
			this.cmdDeleteAutor.Name = "cmdDeleteAutor";
			this.cmdDeleteAutor.Size = new System.Drawing.Size(80, 24);
			this.cmdDeleteAutor.TabIndex = 1;
			this.cmdDeleteAutor.Text = "Obriši autora";
			this.cmdDeleteAutor.Click += new System.EventHandler(this.cmdDeleteAutor_Click);
			// 
			// cmdNewAutor
			// 
			this.cmdNewAutor.Location = new System.Drawing.Point(168, 8);
			this.cmdNewAutor.Name = "cmdNewAutor";
			this.cmdNewAutor.Size = new System.Drawing.Size(80, 24);
			this.cmdNewAutor.TabIndex = 0;
			this.cmdNewAutor.Text = "Dodaj autora";
			this.cmdNewAutor.Click += new System.EventHandler(this.cmdNewAutor_Click);
			// 
			// grdAutori
			// 
			this.grdAutori.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdAutori.DataMember = "Djelo_SubjektiSvojstva";
			this.grdAutori.DataSource = this.library.Djelo;
			this.grdAutori.DisplayLayout.AutoFitColumns = true;
			UltraGridColumn38.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			UltraGridColumn38.Header.VisiblePosition = 0;
			UltraGridColumn38.Hidden = true;
			UltraGridColumn38.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(120, 0);
			UltraGridColumn38.Width = 92;
			UltraGridColumn39.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			UltraGridColumn39.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.TextBox;
			UltraGridColumn39.EditorControl = this.cmbGridSvojstvo;
			UltraGridColumn39.Header.Caption = "Svojstvo";
			UltraGridColumn39.Header.Fixed = true;
			UltraGridColumn39.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
			UltraGridColumn39.Header.VisiblePosition = 1;
			UltraGridColumn39.LockedWidth = true;
			UltraGridColumn39.MinWidth = 160;
			UltraGridColumn39.ProportionalResize = true;
			UltraGridColumn39.RowLayoutColumnInfo.OriginX = 2;
			UltraGridColumn39.RowLayoutColumnInfo.OriginY = 0;
			UltraGridColumn39.RowLayoutColumnInfo.SpanX = 2;
			UltraGridColumn39.RowLayoutColumnInfo.SpanY = 2;
			UltraGridColumn39.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			UltraGridColumn39.Width = 169;
			UltraGridColumn40.Header.VisiblePosition = 2;
			UltraGridColumn40.Hidden = true;
			UltraGridColumn41.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
			UltraGridColumn41.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			UltraGridColumn41.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			UltraGridColumn41.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.TextBox;
			UltraGridColumn41.Header.Caption = "Subjekt";
			UltraGridColumn41.Header.Fixed = true;
			UltraGridColumn41.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
			UltraGridColumn41.Header.VisiblePosition = 3;
			UltraGridColumn41.RowLayoutColumnInfo.OriginX = 0;
			UltraGridColumn41.RowLayoutColumnInfo.OriginY = 0;
			UltraGridColumn41.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(184, 0);
			UltraGridColumn41.RowLayoutColumnInfo.SpanX = 2;
			UltraGridColumn41.RowLayoutColumnInfo.SpanY = 2;
			UltraGridColumn41.Width = 197;
			Band7.Columns.AddRange(new Object[] {
														UltraGridColumn38,
														UltraGridColumn39,
														UltraGridColumn40,
														UltraGridColumn41});
			Band7.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
			Band7.UseRowLayout = true;
			this.grdAutori.DisplayLayout.BandsSerializer.Add(Band7);
			this.grdAutori.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grdAutori.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.grdAutori.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grdAutori.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdAutori.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdAutori.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grdAutori.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.grdAutori.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdAutori.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdAutori.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdAutori.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.grdAutori.DisplayLayout.UseFixedHeaders = true;
			this.grdAutori.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grdAutori.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grdAutori.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grdAutori.Location = new System.Drawing.Point(0, 46);
			this.grdAutori.Name = "grdAutori";
			this.grdAutori.Size = new System.Drawing.Size(340, 160);
			this.grdAutori.TabIndex = 2;
			this.grdAutori.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdAutori_InitializeRow);
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTabControl1.BackColor = System.Drawing.Color.Transparent;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.tabDetalji);
			this.ultraTabControl1.Controls.Add(this.tabPrava);
			this.ultraTabControl1.Location = new System.Drawing.Point(8, 8);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(344, 232);
			this.ultraTabControl1.TabIndex = 0;
			appearance5.BackColor = System.Drawing.Color.White;
			_tabDetalji.Appearance = appearance5;
			_tabDetalji.Key = "detalji";
			_tabDetalji.TabPage = this.tabDetalji;
			_tabDetalji.Text = "Detalji o djelu";
            _tabPrava.Key = "prava";
            _tabPrava.TabPage = this.tabPrava;
            _tabPrava.Text = "Autorska prava";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   _tabDetalji,
                                                                                                       _tabPrava});
			this.ultraTabControl1.TabStop = false;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(340, 206);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(272, 244);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Odustani";
			// 
			// cmdSave
			// 
			this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdSave.Location = new System.Drawing.Point(184, 244);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(80, 24);
			this.cmdSave.TabIndex = 1;
			this.cmdSave.Text = "Snimi";
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// formatPainter1
			// 
			this.formatPainter1.FormToPaint = this;
			// 
			// timer
			// 
			this.timer.AutoReset = false;
			this.timer.Interval = 1D;
			this.timer.SynchronizingObject = this;
			this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Elapsed);
			// 
			// DjeloForm
			// 
			this.AcceptButton = this.cmdSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
			this.BackgroundColor2 = System.Drawing.Color.LightBlue;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(362, 276);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdSave);
			this.Controls.Add(this.ultraTabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DjeloForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FireStat - Djelo";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DjeloForm_KeyDown);
			this.Load += new System.EventHandler(this.DjeloForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.cmbGridSvojstvo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.library)).EndInit();
			this.tabDetalji.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbAlbum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtISWC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZanr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIzvodjac)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).EndInit();
			this.tabPrava.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdAutori)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void DjeloForm_Load(object sender, System.EventArgs e)
		{
			_cmDjelo=(System.Windows.Forms.CurrencyManager)this.BindingContext[library,("Djelo")];
			_cmAutori=(System.Windows.Forms.CurrencyManager)this.BindingContext[library.Djelo,("Djelo_SubjektiSvojstva")];

			// This binding is created in code so that the millisecond/time conversion handlers can
			// be attached to it.
			Binding b = new Binding("Text", library, "Djelo.Trajanje");
			b.Format += new ConvertEventHandler(b_Format);
			b.Parse += new ConvertEventHandler(b_Parse);
			txtTrajanje.DataBindings.Add(b);

			// Overwrite mode lets typed digits replace the placeholders in the time mask.
			txtTrajanje.InsertMode=false;

			// This reapplies ReadOnlyMode, which may have been set before the form loaded.
			SetReadOnlyMode(_readOnlyMode);

			//ako nije zadato izdanje ne dozvoli mu da ga mijenja
			if(_izdanjaController==null)
			{
				// Without an album controller the album cannot be changed, and the first Izdanja
				// row is shown.
				cmbAlbum.ReadOnly=true;
				// Izdanja must hold at least one row here, or the index throws.
				cmbAlbum.Text=library.Izdanja[0].Naziv;
			}
		}

		private void SetReadOnlyMode(bool ReadOnly)
		{
			this.txtNaziv.ReadOnly=ReadOnly;
			this.txtIzvodjac.ReadOnly=ReadOnly;
			this.cmbAlbum.ReadOnly=ReadOnly;
			this.txtTrajanje.ReadOnly=ReadOnly;
			this.txtZanr.ReadOnly=ReadOnly;
			this.txtISWC.ReadOnly=ReadOnly;

			// Save is hidden rather than disabled, and Cancel stays usable in both modes.
			this.cmdSave.Visible=!ReadOnly;
			this.cmdNewAutor.Enabled=!ReadOnly;
			this.cmdDeleteAutor.Enabled=!ReadOnly;
			// This combo is the editor of the grid's SvojstvoID column, so locking it locks role
			// edits in the grid.
			this.cmbGridSvojstvo.ReadOnly=ReadOnly;

		}

		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			// Pending edits are committed to the data rows before the dialog closes with OK.
			_cmDjelo.EndCurrentEdit();
			_cmAutori.EndCurrentEdit();
		}

		/// <summary>
		/// Format and Parse share the same logic: a string becomes milliseconds and an int becomes
		/// time text, so the direction is chosen by the value's type.
		/// </summary>
		private void b_Format(object sender, ConvertEventArgs e)
		{
			// A DBNull column value matches neither branch and passes through unchanged.
			if(e.Value is String)
				e.Value = Time2Int(e.Value.ToString());
			else if(e.Value is int)
				e.Value=Int2Time((int)e.Value);
		}

		private void b_Parse(object sender, ConvertEventArgs e)
		{
			// Parse receives the editor text, so the string branch sends milliseconds back to
			// Djelo.Trajanje.
			if(e.Value is String)
				e.Value = Time2Int(e.Value.ToString());
			else if(e.Value is int)
				e.Value=Int2Time((int)e.Value);
		}


		/// <summary>
		/// Converts milliseconds to hh:mm:ss.fff. For example, 3723004 gives "01:02:03.004".
		/// </summary>
		private string Int2Time(int Miliseconds)
		{
			//millisec
			return String.Format("{0:d2}:{1:d2}:{2:d2}.{3:d3}",Miliseconds/(1000*60*60),(Miliseconds%(1000*60*60))/(1000*60),((Miliseconds/1000)%60),(Miliseconds%1000));
		}
		/// <summary>
		/// Expects exactly hours, minutes, seconds and fraction, and fewer than four parts makes
		/// Params[3] throw. The mask's largest value, 99:99:99.999, gives 356400000 + 5940000 +
		/// 99000 + 999 = 362439999, which fits in an int.
		/// </summary>
		private int Time2Int(string Time)
		{
			int counter=0;
			char[] Delim={char.Parse(":"),char.Parse(".")};
			// An unfilled mask such as "::." splits into four empty parts. Padding turns them into
			// zeros, so the result is 0.
			string[] Params = Time.Split(Delim);
			foreach(string par in Params)
			{
				// The hour and minute parts are padded to two digits, and the seconds and fraction
				// parts to three.
				if(counter<2)
					Params[counter]=par.PadLeft(2,char.Parse("0"));
				else
					Params[counter]=par.PadLeft(3,char.Parse("0"));
				counter++;
			}
			// Converts hh:mm:ss.fff to milliseconds. For example, "01:02:03.004" gives 3600000 +
			// 120000 + 3000 + 4 = 3723004.
			return int.Parse(Params[0])*3600000+int.Parse(Params[1])*60000+int.Parse(Params[2])*1000+int.Parse(Params[3]);
		}

		/// <summary>
		/// Runs for each holder row the grid initializes. A SubjektID with no matching Subjekti row
		/// leaves Select empty, and [0] throws.
		/// </summary>
		private void grdAutori_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			// The first Subjekti row with this SubjektID supplies the display text "Prezime Ime".
			// An empty part is skipped.
			Library.SubjektiRow sub=(Library.SubjektiRow)library.Subjekti.Select("SubjektID="+e.Row.Cells["SubjektID"].Text)[0];
			if(sub.Prezime!="")
				e.Row.Cells["SubjektText"].Value=sub.Prezime+" ";
			if(sub.Ime!="")
				e.Row.Cells["SubjektText"].Value+=sub.Ime;
		}

		private void cmdNewAutor_Click(object sender, System.EventArgs e)
		{
			// -1 is the starting value passed to the chooser. When Choose returns true, the
			// variable holds the chosen ID.
			int SV_id = -1;
			int counter = 0;
			if(_subjektiController.Choose(ref SV_id,library))
			{
				Library.SubjektiSvojstvaRow sv = BazaPjesamaModule.Data.DataAccess.CreateSubjektDjela(library,CurrentDjelo,SV_id);
				// Counts the new row's position among the song's authors. That position is used
				// as the grid row index to activate its role cell and open the role drop-down.
				foreach(Library.SubjektiSvojstvaRow r in CurrentDjelo.GetSubjektiSvojstvaRows())
					if(r==sv) break;
					else counter++;
				grdAutori.Rows[counter].Cells["SvojstvoID"].Activate();
				// The cell enters edit mode first so that its editor can open the drop-down.
				grdAutori.PerformAction(UltraGridAction.EnterEditMode,false,false);
				grdAutori.Rows[counter].Cells["SvojstvoID"].Column.Editor.DropDown();
			}
		}

		private void cmdDeleteAutor_Click(object sender, System.EventArgs e)
		{

			// Position is -1 when there are no holder rows.
			if(_cmAutori.Position>-1)
			{
				BazaPjesamaModule.Data.DataAccess.DeleteSubjektDjelaByRow(CurrentSubjektSvojstvo);
				// Refresh makes the grid drop the deleted row.
				_cmAutori.Refresh();
			}
		}

		//klik sa strelicu otvori sve albume
		private void cmbAlbum_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The built-in drop-down is cancelled and a one-shot 1 ms timer is started instead.
			// The timer is synchronised to this form, so the chooser opens on the UI thread only
			// after this event has returned.
			timer.Start();
			// Cancelling stops the combo's own list from opening.
			e.Cancel=true;
	
		}

		/// <summary>
		/// Opens the album chooser, seeded with the current album, or with -1 when the work has
		/// none. The ID is written back only if the chooser returns true.
		/// </summary>
		private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			int id;
			if(CurrentDjelo.IsIzdanjeIDNull())
				id=-1;
			else
				id=CurrentDjelo.IzdanjeID;

			if(_izdanjaController.Choose(ref id,library))
			{
				CurrentDjelo.IzdanjeID=id;
				// Refresh pushes the new IzdanjeID to the bound album combo.
				_cmDjelo.Refresh();
			}
		}


		private BazaPjesamaModule.Library.DjeloRow CurrentDjelo
		{
			// The current row is the one at the currency manager's position.
			get{return library.Djelo[_cmDjelo.Position];}
		}

		private BazaPjesamaModule.Library.SubjektiSvojstvaRow CurrentSubjektSvojstvo
		{
			// Current is a DataRowView of the holder row, and it fails when Position is -1.
			get{return (BazaPjesamaModule.Library.SubjektiSvojstvaRow)((DataRowView)_cmAutori.Current).Row;}
		}

		public bool ReadOnlyMode
		{
			// Applies at once and also stores the value for Load.
			set
			{
				_readOnlyMode=value;
				SetReadOnlyMode(_readOnlyMode);
			}
			get{return _readOnlyMode;}
		}

		private void DjeloForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Pressing Insert on the rights tab adds a holder.
			if((e.KeyCode==Keys.Insert) && (ultraTabControl1.SelectedTab.Key.Equals("prava")))
				cmdNewAutor.PerformClick();
		}



	}
}
