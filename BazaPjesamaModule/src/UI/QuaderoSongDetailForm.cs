/*
 * Shows one song and its release in three tabs of editors and grids, all bound to the dataset that
 * InitializeComponent creates in the library field. Binding paths pick the table each control
 * follows: Djelo for the basic tab, Izdanja and Izdavaci for the album tab, and SubjektiSvojstva
 * for the rights tab. Picking rows in the song grid raises OnSongChanged with the picked DjeloID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;

namespace BazaPjesamaModule.UI
{
	/// <summary>
	/// Detail window for one song. Every editor and grid binds to the library dataset, so all tabs
	/// follow the same current rows of its tables.
	/// </summary>
	public class QuaderoSongDetailForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Listeners get the whole dataset and the DjeloID of the first selected row in the song
		/// grid.
		/// </summary>
		public delegate void SongChanged(Library library, int DjeloID);
		/// <summary>
		/// Raised only from the song grid's selection handler, and only when at least one row is
		/// selected and a listener is attached.
		/// </summary>
		public event SongChanged OnSongChanged;

		private System.ComponentModel.Container components = null;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;

		public Library izdanje;
		/// <summary>
		/// Its DataMember walks relations from the current Izdanja row to its Djelo rows and then
		/// to their SubjektiSvojstva rows. New rows are added through a template row shown on top.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid2;
		/// <summary>
		/// Controls bind to this instance in InitializeComponent. Assigning a new dataset here
		/// later leaves them bound to the old one, so fill it in place instead.
		/// </summary>
		public Library library;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabBasic;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtISWC;
		private Infragistics.Win.Misc.UltraLabel lblISWC;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtZanr;
		private Infragistics.Win.Misc.UltraLabel lblZanr;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrajanje;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNaziv;
		private Infragistics.Win.Misc.UltraLabel lblTrajanje;
		private Infragistics.Win.Misc.UltraLabel lblNaziv;
		/// <summary>
		/// Bound to the Djelo table, with the DjeloID and IzdanjeID columns hidden. Its child band
		/// of SubjektiSvojstva rows is hidden too.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSongs;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtISRC;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtKatBroj;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGodina;
		/// <summary>
		/// Bound to Izdavaci.Naziv rather than to a relation from Izdanja. It therefore shows the
		/// current row of the Izdavaci table, not a publisher looked up through the shown release.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtIzdavac;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAlbum;
		private Infragistics.Win.Misc.UltraLabel lblISRC;
		private Infragistics.Win.Misc.UltraLabel lblKatBroj;
		private Infragistics.Win.Misc.UltraLabel lblGodina;
		private Infragistics.Win.Misc.UltraLabel lblIzdavac;
		private Infragistics.Win.Misc.UltraLabel lblAlbum;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabRights;
		/// <summary>
		/// Shows the whole SubjektiSvojstva table as cards, with all three of its columns hidden.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grdRights;
		private Infragistics.Win.Misc.UltraButton cmdAddRights;
		/// <summary>
		/// Holds all three tab pages and is anchored on every side, so it resizes with the form.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabAlbum;

		public QuaderoSongDetailForm()
		{
			// Creates the library dataset and all bindings, so library is non-null once the
			// constructor returns.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose call, not from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the form's own handle cleanup always
			// happens.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Djelo", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NazivDjela");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zanr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISWC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdanjeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Izvodjac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBRDjela");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Djelo_SubjektiSvojstva");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Djelo_SubjektiSvojstva", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiSvojstva", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiSvojstva", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.tabBasic = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtISWC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.library = new Library();
			this.lblISWC = new Infragistics.Win.Misc.UltraLabel();
			this.txtZanr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblZanr = new Infragistics.Win.Misc.UltraLabel();
			this.txtTrajanje = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtNaziv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblTrajanje = new Infragistics.Win.Misc.UltraLabel();
			this.lblNaziv = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grdSongs = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.txtISRC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtKatBroj = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtGodina = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtIzdavac = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtAlbum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblISRC = new Infragistics.Win.Misc.UltraLabel();
			this.lblKatBroj = new Infragistics.Win.Misc.UltraLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblGodina = new Infragistics.Win.Misc.UltraLabel();
			this.lblIzdavac = new Infragistics.Win.Misc.UltraLabel();
			this.lblAlbum = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.tabRights = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.grdRights = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraGrid2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cmdAddRights = new Infragistics.Win.Misc.UltraButton();
			this.tabAlbum = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.tabBasic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtISWC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.library)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZanr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTrajanje)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdSongs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtISRC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKatBroj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGodina)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIzdavac)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAlbum)).BeginInit();
			this.tabRights.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdRights)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabAlbum)).BeginInit();
			this.tabAlbum.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabBasic
			// 
			this.tabBasic.Controls.Add(this.txtISWC);
			this.tabBasic.Controls.Add(this.lblISWC);
			this.tabBasic.Controls.Add(this.txtZanr);
			this.tabBasic.Controls.Add(this.lblZanr);
			this.tabBasic.Controls.Add(this.txtTrajanje);
			this.tabBasic.Controls.Add(this.txtNaziv);
			this.tabBasic.Controls.Add(this.lblTrajanje);
			this.tabBasic.Controls.Add(this.lblNaziv);
			this.tabBasic.Location = new System.Drawing.Point(-10000, -10000);
			this.tabBasic.Name = "tabBasic";
			this.tabBasic.Size = new System.Drawing.Size(700, 406);
			// 
			// txtISWC
			// 
			this.txtISWC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Djelo.ISWC"));
			this.txtISWC.Location = new System.Drawing.Point(76, 76);
			this.txtISWC.Name = "txtISWC";
			this.txtISWC.Size = new System.Drawing.Size(192, 22);
			this.txtISWC.TabIndex = 9;
			this.txtISWC.Text = "ultraTextEditor5";
			// 
			// library
			// 
			this.library.DataSetName = "Library";
			this.library.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// lblISWC
			// 
			this.lblISWC.Location = new System.Drawing.Point(8, 80);
			this.lblISWC.Name = "lblISWC";
			this.lblISWC.Size = new System.Drawing.Size(64, 23);
			this.lblISWC.TabIndex = 8;
			this.lblISWC.Text = "ISWC:";
			// 
			// txtZanr
			// 
			this.txtZanr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Djelo.Zanr"));
			this.txtZanr.Location = new System.Drawing.Point(76, 52);
			this.txtZanr.Name = "txtZanr";
			this.txtZanr.Size = new System.Drawing.Size(192, 22);
			this.txtZanr.TabIndex = 7;
			this.txtZanr.Text = "ultraTextEditor4";
			// 
			// lblZanr
			// 
			this.lblZanr.Location = new System.Drawing.Point(8, 56);
			this.lblZanr.Name = "lblZanr";
			this.lblZanr.Size = new System.Drawing.Size(64, 23);
			this.lblZanr.TabIndex = 6;
			this.lblZanr.Text = "Žanr:";
			// 
			// txtTrajanje
			// 
			this.txtTrajanje.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Djelo.Trajanje"));
			this.txtTrajanje.Location = new System.Drawing.Point(76, 28);
			this.txtTrajanje.Name = "txtTrajanje";
			this.txtTrajanje.Size = new System.Drawing.Size(192, 22);
			this.txtTrajanje.TabIndex = 5;
			this.txtTrajanje.Text = "ultraTextEditor3";
			// 
			// txtNaziv
			// 
			this.txtNaziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Djelo.NazivDjela"));
			this.txtNaziv.Location = new System.Drawing.Point(76, 4);
			this.txtNaziv.Name = "txtNaziv";
			this.txtNaziv.Size = new System.Drawing.Size(192, 22);
			this.txtNaziv.TabIndex = 3;
			this.txtNaziv.Text = "ultraTextEditor1";
			// 
			// lblTrajanje
			// 
			this.lblTrajanje.Location = new System.Drawing.Point(8, 32);
			this.lblTrajanje.Name = "lblTrajanje";
			this.lblTrajanje.Size = new System.Drawing.Size(64, 23);
			this.lblTrajanje.TabIndex = 2;
			this.lblTrajanje.Text = "Trajanje:";
			// 
			// lblNaziv
			// 
			this.lblNaziv.Location = new System.Drawing.Point(8, 8);
			this.lblNaziv.Name = "lblNaziv";
			this.lblNaziv.Size = new System.Drawing.Size(64, 23);
			this.lblNaziv.TabIndex = 0;
			this.lblNaziv.Text = "Naziv:";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.grdSongs);
			this.ultraTabPageControl2.Controls.Add(this.txtISRC);
			this.ultraTabPageControl2.Controls.Add(this.txtKatBroj);
			this.ultraTabPageControl2.Controls.Add(this.txtGodina);
			this.ultraTabPageControl2.Controls.Add(this.txtIzdavac);
			this.ultraTabPageControl2.Controls.Add(this.txtAlbum);
			this.ultraTabPageControl2.Controls.Add(this.lblISRC);
			this.ultraTabPageControl2.Controls.Add(this.lblKatBroj);
			this.ultraTabPageControl2.Controls.Add(this.label3);
			this.ultraTabPageControl2.Controls.Add(this.label2);
			this.ultraTabPageControl2.Controls.Add(this.lblGodina);
			this.ultraTabPageControl2.Controls.Add(this.lblIzdavac);
			this.ultraTabPageControl2.Controls.Add(this.lblAlbum);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(700, 406);
			// 
			// grdSongs
			// 
			this.grdSongs.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdSongs.DataMember = "Djelo";
			this.grdSongs.DataSource = this.library;
			ultraGridColumn7.Header.VisiblePosition = 0;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn8.Header.Caption = "Naziv djela";
			ultraGridColumn8.Header.VisiblePosition = 1;
			ultraGridColumn9.Header.VisiblePosition = 2;
			ultraGridColumn10.Header.Caption = "Žanr";
			ultraGridColumn10.Header.VisiblePosition = 3;
			ultraGridColumn11.Header.VisiblePosition = 4;
			ultraGridColumn12.Header.VisiblePosition = 5;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn13.Header.Caption = "Izvođač";
			ultraGridColumn13.Header.VisiblePosition = 6;
			ultraGridColumn14.Header.Caption = "RBR djela";
			ultraGridColumn14.Header.VisiblePosition = 7;
			ultraGridColumn15.Header.VisiblePosition = 8;
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn7,
															 ultraGridColumn8,
															 ultraGridColumn9,
															 ultraGridColumn10,
															 ultraGridColumn11,
															 ultraGridColumn12,
															 ultraGridColumn13,
															 ultraGridColumn14,
															 ultraGridColumn15});
			ultraGridColumn16.Header.VisiblePosition = 0;
			ultraGridColumn17.Header.Caption = "Svojstvo ID";
			ultraGridColumn17.Header.VisiblePosition = 1;
			ultraGridColumn18.Header.VisiblePosition = 2;
			ultraGridColumn18.Hidden = true;
			ultraGridBand3.Columns.AddRange(new object[] {
															 ultraGridColumn16,
															 ultraGridColumn17,
															 ultraGridColumn18});
			ultraGridBand3.Hidden = true;
			this.grdSongs.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.grdSongs.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.grdSongs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdSongs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grdSongs.Location = new System.Drawing.Point(8, 132);
			this.grdSongs.Name = "grdSongs";
			this.grdSongs.Size = new System.Drawing.Size(684, 268);
			this.grdSongs.TabIndex = 26;
			this.grdSongs.Text = "ultraGrid3";
			this.grdSongs.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(grdSongs_AfterSelectChange);
			// 
			// txtISRC
			// 
			this.txtISRC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdanja.ISRC"));
			this.txtISRC.Location = new System.Drawing.Point(112, 100);
			this.txtISRC.Name = "txtISRC";
			this.txtISRC.Size = new System.Drawing.Size(192, 22);
			this.txtISRC.TabIndex = 25;
			this.txtISRC.Text = "ultraTextEditor10";
			// 
			// txtKatBroj
			// 
			this.txtKatBroj.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdanja.KataloskiBroj"));
			this.txtKatBroj.Location = new System.Drawing.Point(112, 76);
			this.txtKatBroj.Name = "txtKatBroj";
			this.txtKatBroj.Size = new System.Drawing.Size(192, 22);
			this.txtKatBroj.TabIndex = 24;
			this.txtKatBroj.Text = "ultraTextEditor9";
			// 
			// txtGodina
			// 
			this.txtGodina.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdanja.GodinaIzdanja"));
			this.txtGodina.Location = new System.Drawing.Point(112, 52);
			this.txtGodina.Name = "txtGodina";
			this.txtGodina.Size = new System.Drawing.Size(192, 22);
			this.txtGodina.TabIndex = 23;
			this.txtGodina.Text = "ultraTextEditor8";
			// 
			// txtIzdavac
			// 
			this.txtIzdavac.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdavaci.Naziv"));
			this.txtIzdavac.Location = new System.Drawing.Point(112, 28);
			this.txtIzdavac.Name = "txtIzdavac";
			this.txtIzdavac.ReadOnly = true;
			this.txtIzdavac.Size = new System.Drawing.Size(192, 22);
			this.txtIzdavac.TabIndex = 22;
			this.txtIzdavac.Text = "ultraTextEditor7";
			// 
			// txtAlbum
			// 
			this.txtAlbum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdanja.Naziv"));
			this.txtAlbum.Location = new System.Drawing.Point(112, 4);
			this.txtAlbum.Name = "txtAlbum";
			this.txtAlbum.ReadOnly = true;
			this.txtAlbum.Size = new System.Drawing.Size(192, 22);
			this.txtAlbum.TabIndex = 21;
			this.txtAlbum.Text = "ultraTextEditor6";
			// 
			// lblISRC
			// 
			this.lblISRC.Location = new System.Drawing.Point(8, 104);
			this.lblISRC.Name = "lblISRC";
			this.lblISRC.TabIndex = 20;
			this.lblISRC.Text = "ISRC:";
			// 
			// lblKatBroj
			// 
			this.lblKatBroj.Location = new System.Drawing.Point(8, 80);
			this.lblKatBroj.Name = "lblKatBroj";
			this.lblKatBroj.TabIndex = 19;
			this.lblKatBroj.Text = "Kataloški broj:";
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.IndianRed;
			this.label3.Location = new System.Drawing.Point(428, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 96);
			this.label3.TabIndex = 18;
			this.label3.Text = "ako trebaju još neki podaci za album, to će mi morati reći drugari glazbeni urednici";
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.IndianRed;
			this.label2.Location = new System.Drawing.Point(308, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 96);
			this.label2.TabIndex = 17;
			this.label2.Text = "tu je mali popisić pjesama na albumu, sa našom pjesmom boldanom da se istaknuto vidi";
			// 
			// lblGodina
			// 
			this.lblGodina.Location = new System.Drawing.Point(8, 56);
			this.lblGodina.Name = "lblGodina";
			this.lblGodina.TabIndex = 3;
			this.lblGodina.Text = "Godina:";
			// 
			// lblIzdavac
			// 
			this.lblIzdavac.Location = new System.Drawing.Point(8, 32);
			this.lblIzdavac.Name = "lblIzdavac";
			this.lblIzdavac.TabIndex = 2;
			this.lblIzdavac.Text = "Izdavač:";
			// 
			// lblAlbum
			// 
			this.lblAlbum.Location = new System.Drawing.Point(8, 8);
			this.lblAlbum.Name = "lblAlbum";
			this.lblAlbum.TabIndex = 1;
			this.lblAlbum.Text = "Naziv albuma:";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(572, 8);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(120, 120);
			this.ultraLabel4.TabIndex = 0;
			this.ultraLabel4.Text = "thumbnail albuma";
			// 
			// tabRights
			// 
			this.tabRights.Controls.Add(this.label4);
			this.tabRights.Controls.Add(this.label5);
			this.tabRights.Controls.Add(this.label8);
			this.tabRights.Controls.Add(this.label7);
			this.tabRights.Controls.Add(this.label6);
			this.tabRights.Controls.Add(this.grdRights);
			this.tabRights.Controls.Add(this.ultraGrid2);
			this.tabRights.Controls.Add(this.cmdAddRights);
			this.tabRights.Location = new System.Drawing.Point(-10000, -10000);
			this.tabRights.Name = "tabRights";
			this.tabRights.Size = new System.Drawing.Size(700, 406);
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.IndianRed;
			this.label4.Location = new System.Drawing.Point(456, 232);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 48);
			this.label4.TabIndex = 17;
			this.label4.Text = "tu treba nakrcati sve žive podatke koji quadero mogu zanimati";
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.IndianRed;
			this.label5.Location = new System.Drawing.Point(576, 304);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 104);
			this.label5.TabIndex = 18;
			this.label5.Text = "to bi vjerojatno bile atribut kontrole ali posebnog tipa, jer bi se za pjesmu upisiivalo samo ono što je bitno, tj. neke se ne bi ni pojavljivale...";
			// 
			// label8
			// 
			this.label8.ForeColor = System.Drawing.Color.IndianRed;
			this.label8.Location = new System.Drawing.Point(460, 320);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 72);
			this.label8.TabIndex = 24;
			this.label8.Text = "desni izgleda bolje za to, ali lijevi se može bindati na podatke.  trebat će vidj" +
				"eti što & kako";
			this.label8.UseMnemonic = false;
			// 
			// label7
			// 
			this.label7.ForeColor = System.Drawing.Color.IndianRed;
			this.label7.Location = new System.Drawing.Point(460, 256);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(108, 80);
			this.label7.TabIndex = 22;
			this.label7.Text = "na početku bi se pojavila samo tri osnovna svojstva, a upotrebom ovog gumba bi s" +
				"e dodavala nova";
			// 
			// label6
			// 
			this.label6.ForeColor = System.Drawing.Color.IndianRed;
			this.label6.Location = new System.Drawing.Point(560, 236);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(136, 80);
			this.label6.TabIndex = 20;
			this.label6.Text = "enivej, trebalo bi napaviti neki card view, u kojem bi se kao kartice pojavljival" +
				"a svojstva, a kao grid u kartici imena za ta svojstva";
			// 
			// grdRights
			// 
			this.grdRights.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdRights.DataMember = "SubjektiSvojstva";
			this.grdRights.DataSource = this.library;
			ultraGridColumn19.Header.VisiblePosition = 1;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.Header.VisiblePosition = 2;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn21.Header.VisiblePosition = 0;
			ultraGridColumn21.Hidden = true;
			ultraGridBand4.CardView = true;
			ultraGridBand4.Columns.AddRange(new object[] {
															 ultraGridColumn19,
															 ultraGridColumn20,
															 ultraGridColumn21});
			this.grdRights.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.grdRights.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdRights.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grdRights.Location = new System.Drawing.Point(12, 8);
			this.grdRights.Name = "grdRights";
			this.grdRights.Size = new System.Drawing.Size(680, 188);
			this.grdRights.TabIndex = 27;
			this.grdRights.Text = "ultraGrid4";
			// 
			// ultraGrid2
			// 
			this.ultraGrid2.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraGrid2.DataMember = "Izdanja.IzdanjaDjelo.Djelo_SubjektiSvojstva";
			this.ultraGrid2.DataSource = this.library;
			ultraGridColumn22.Header.VisiblePosition = 0;
			ultraGridColumn22.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn23.Header.VisiblePosition = 1;
			ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn24.Header.VisiblePosition = 2;
			ultraGridColumn24.Hidden = true;
			ultraGridBand5.Columns.AddRange(new object[] {
															 ultraGridColumn22,
															 ultraGridColumn23,
															 ultraGridColumn24});
			this.ultraGrid2.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
			this.ultraGrid2.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTop;
			this.ultraGrid2.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid2.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid2.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid2.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid2.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid2.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.ultraGrid2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
			this.ultraGrid2.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
			this.ultraGrid2.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ultraGrid2.Location = new System.Drawing.Point(12, 204);
			this.ultraGrid2.Name = "ultraGrid2";
			this.ultraGrid2.Size = new System.Drawing.Size(440, 184);
			this.ultraGrid2.TabIndex = 26;
			this.ultraGrid2.Text = "ultraGrid2";
			// 
			// cmdAddRights
			// 
			this.cmdAddRights.Location = new System.Drawing.Point(548, 204);
			this.cmdAddRights.Name = "cmdAddRights";
			this.cmdAddRights.Size = new System.Drawing.Size(144, 32);
			this.cmdAddRights.TabIndex = 25;
			this.cmdAddRights.Text = "Ubaci/dodaj subjekta";
			this.cmdAddRights.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// tabAlbum
			// 
			this.tabAlbum.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabAlbum.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabAlbum.Controls.Add(this.tabBasic);
			this.tabAlbum.Controls.Add(this.ultraTabPageControl2);
			this.tabAlbum.Controls.Add(this.tabRights);
			this.tabAlbum.Location = new System.Drawing.Point(8, 8);
			this.tabAlbum.Name = "tabAlbum";
			this.tabAlbum.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabAlbum.Size = new System.Drawing.Size(704, 432);
			this.tabAlbum.TabIndex = 18;
			ultraTab1.TabPage = this.tabBasic;
			ultraTab1.Text = "osnovni podaci";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "podaci o albumu";
			ultraTab3.TabPage = this.tabRights;
			ultraTab3.Text = "autorska prava";
			this.tabAlbum.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																							   ultraTab1,
																							   ultraTab2,
																							   ultraTab3});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(700, 406);
			// 
			// QuaderoSongDetailForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(720, 450);
			this.Controls.Add(this.tabAlbum);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Name = "QuaderoSongDetailForm";
			this.Text = "QuaderoSongDetailForm";
			this.Load += new System.EventHandler(this.frmQuaderoSongDetail_Load);
			this.tabBasic.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtISWC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.library)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZanr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTrajanje)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdSongs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtISRC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKatBroj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGodina)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIzdavac)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAlbum)).EndInit();
			this.tabRights.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdRights)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabAlbum)).EndInit();
			this.tabAlbum.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	



		private void frmQuaderoSongDetail_Load(object sender, System.EventArgs e)
		{
		
		}

		private void ultraButton2_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("otvara se prozor u kojem se može izabrati ili upisati novi subjekt");
		}

		private void grdSongs_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// Selection can become empty, for example when it is cleared. Then no event is raised.
			if (grdSongs.Selected.Rows.Count == 0)
				return;
			// Cells[0] is the hidden DjeloID column, the first one added to the Djelo band. The
			// unboxing cast needs a non-null int value, and only the first of several selected
			// rows is reported.
			if (OnSongChanged != null)
				OnSongChanged(library, (int)grdSongs.Selected.Rows[0].Cells[0].Value);
		}

	}
}
