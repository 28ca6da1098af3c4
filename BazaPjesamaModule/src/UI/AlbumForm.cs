/*
 * A dialog that edits one album and its list of tracks, all held in the typed DataSet library. The
 * header editors are bound to the Izdanja table through _cm, and the grid shows the Djelo rows
 * sorted by RBRDjela. To add or edit a track, the album, track, publisher and lookup rows are
 * merged into a DjeloForm's own library, and that copy is merged back when the dialog returns OK.
 * The publisher is picked through IzdavaciController from a one-shot timer, which takes the place
 * of the combo's own list. Numbering, moving and deleting tracks are done by DataAccess, keyed on
 * RBRDjela.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Timers;
using BazaPjesamaModule.Controllers;
using BazaPjesamaModule.Data;
using BelveTro;
using BelveTro.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace BazaPjesamaModule.UI
{
	public class AlbumForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private UltraTabPageControl tabAlbum;
		/// <summary>
		/// Position picks the album row that CurrentIzdanje returns, and EndCurrentEdit commits
		/// whatever the bound header editors hold.
		/// </summary>
		private CurrencyManager _cm;
		/// <summary>
		/// Must be assigned before the publisher combo is opened, because timer_Elapsed calls
		/// Choose on it.
		/// </summary>
		public IController IzdavaciController;
		private IController _djelaController;
		private UltraButton cmdCancel;
		private UltraButton cmdSave;
		/// <summary>
		/// Every binding on the form reads from this DataSet, and the track dialogs get copies of
		/// its rows through Merge.
		/// </summary>
		public Library library;
		private UltraTabControl tabMain;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Panel panel1;
		private UltraTextEditor txtGodina;
		private UltraLabel ultraLabel5;
		private UltraLabel ultraLabel4;
		private UltraTextEditor txtISRC;
		private UltraLabel ultraLabel3;
		private UltraTextEditor txtKataloskiBroj;
		private UltraLabel ultraLabel2;
		private UltraTextEditor txtNaziv;
		private UltraLabel ultraLabel1;
		private UltraLabel line;
		private UltraGrid grdDjela;
		private UltraCombo cmbIzdavac;
		private UltraButton cmdDodajDjelo;
		private UltraButton cmdIzmjeniDjelo;
		private Label label1;
		private UltraButton cmdDelete;
		private UltraButton cmdUp;
		private UltraButton cmdDown;
		private UltraButton cmdRBR;
		/// <summary>
		/// One-shot timer with a 1 ms interval, synchronized to this form, used only to open the
		/// publisher chooser.
		/// </summary>
		private System.Timers.Timer timer;
		/// <summary>
		/// Kept so that Load can apply the mode again after the controls are laid out.
		/// </summary>
		private bool _readOnlyMode = false;

		private System.ComponentModel.Container components = null;

		public AlbumForm()
		{
			_djelaController = BazaPjesamaModule.Controllers.Djela.GetController(Context.Connection);

			InitializeComponent();

			// This must follow InitializeComponent, because that is where library is created and
			// bound.
			_cm = (CurrencyManager)BindingContext[library, "Izdanja"];
		}

		/// <summary>
		/// The setter applies the mode at once; the controls already exist because the constructor
		/// ran InitializeComponent.
		/// </summary>
		public bool ReadOnlyMode
		{
			get { return _readOnlyMode; }
			set 
			{ 
				_readOnlyMode = value;
				SetReadOnlyMode(_readOnlyMode);
			}
		}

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
		/// <summary>
		/// Binds the header editors to Izdanja columns and the grid to Djelo, with RBRDjela sorted
		/// ascending and FormatedTrajanje as the visible duration column, and wires up every
		/// handler below.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Djelo", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NazivDjela");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zanr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISWC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdanjeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Izvodjac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBRDjela", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Djelo_SubjektiSvojstva");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Djelo_SubjektiSvojstva", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FormatedTrajanje", 0);
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Izdavaci", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdavacID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Adresa");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdavaciIzdanja");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("IzdavaciIzdanja", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdanjeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KataloskiBroj");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISRC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GodinaIzdanja");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdavacID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdanjaDjelo");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("IzdanjaDjelo", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NazivDjela");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zanr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISWC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IzdanjeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Izvodjac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBRDjela");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Djelo_SubjektiSvojstva");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Djelo_SubjektiSvojstva", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.tabAlbum = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdRBR = new Infragistics.Win.Misc.UltraButton();
			this.cmdDown = new Infragistics.Win.Misc.UltraButton();
			this.cmdUp = new Infragistics.Win.Misc.UltraButton();
			this.cmdDelete = new Infragistics.Win.Misc.UltraButton();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdIzmjeniDjelo = new Infragistics.Win.Misc.UltraButton();
			this.cmdDodajDjelo = new Infragistics.Win.Misc.UltraButton();
			this.grdDjela = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.library = new BazaPjesamaModule.Library();
			this.cmbIzdavac = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.line = new Infragistics.Win.Misc.UltraLabel();
			this.txtGodina = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.txtISRC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtKataloskiBroj = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNaziv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.cmdSave = new Infragistics.Win.Misc.UltraButton();
			this.tabMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.timer = new System.Timers.Timer();
			this.tabAlbum.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDjela)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.library)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbIzdavac)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGodina)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtISRC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKataloskiBroj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.tabMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timer)).BeginInit();
			this.SuspendLayout();
			// 
			// tabAlbum
			// 
			this.tabAlbum.Controls.Add(this.panel1);
			this.tabAlbum.Location = new System.Drawing.Point(1, 23);
			this.tabAlbum.Name = "tabAlbum";
			this.tabAlbum.Size = new System.Drawing.Size(672, 390);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.cmdRBR);
			this.panel1.Controls.Add(this.cmdDown);
			this.panel1.Controls.Add(this.cmdUp);
			this.panel1.Controls.Add(this.cmdDelete);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cmdIzmjeniDjelo);
			this.panel1.Controls.Add(this.cmdDodajDjelo);
			this.panel1.Controls.Add(this.grdDjela);
			this.panel1.Controls.Add(this.cmbIzdavac);
			this.panel1.Controls.Add(this.line);
			this.panel1.Controls.Add(this.txtGodina);
			this.panel1.Controls.Add(this.ultraLabel5);
			this.panel1.Controls.Add(this.ultraLabel4);
			this.panel1.Controls.Add(this.txtISRC);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.txtKataloskiBroj);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.txtNaziv);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(672, 390);
			this.panel1.TabIndex = 0;
			// 
			// cmdRBR
			// 
			this.cmdRBR.Location = new System.Drawing.Point(584, 124);
			this.cmdRBR.Name = "cmdRBR";
			this.cmdRBR.Size = new System.Drawing.Size(80, 24);
			this.cmdRBR.TabIndex = 73;
			this.cmdRBR.Text = "Složi RBR";
			this.cmdRBR.Click += new System.EventHandler(this.cmdRBR_Click);
			// 
			// cmdDown
			// 
			this.cmdDown.Location = new System.Drawing.Point(584, 264);
			this.cmdDown.Name = "cmdDown";
			this.cmdDown.Size = new System.Drawing.Size(80, 24);
			this.cmdDown.TabIndex = 72;
			this.cmdDown.Text = "Dolje";
			this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
			// 
			// cmdUp
			// 
			this.cmdUp.Location = new System.Drawing.Point(584, 236);
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.Size = new System.Drawing.Size(80, 24);
			this.cmdUp.TabIndex = 71;
			this.cmdUp.Text = "Gore";
			this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
			// 
			// cmdDelete
			// 
			this.cmdDelete.Location = new System.Drawing.Point(584, 208);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(80, 24);
			this.cmdDelete.TabIndex = 70;
			this.cmdDelete.Text = "Obriši";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 108);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(124, 16);
			this.label1.TabIndex = 69;
			this.label1.Text = "Popis djela na albumu:";
			// 
			// cmdIzmjeniDjelo
			// 
			this.cmdIzmjeniDjelo.Location = new System.Drawing.Point(584, 180);
			this.cmdIzmjeniDjelo.Name = "cmdIzmjeniDjelo";
			this.cmdIzmjeniDjelo.Size = new System.Drawing.Size(80, 24);
			this.cmdIzmjeniDjelo.TabIndex = 6;
			this.cmdIzmjeniDjelo.Text = "Izmjeni";
			this.cmdIzmjeniDjelo.Click += new System.EventHandler(this.cmdIzmjeniDjelo_Click);
			// 
			// cmdDodajDjelo
			// 
			this.cmdDodajDjelo.Location = new System.Drawing.Point(584, 152);
			this.cmdDodajDjelo.Name = "cmdDodajDjelo";
			this.cmdDodajDjelo.Size = new System.Drawing.Size(80, 24);
			this.cmdDodajDjelo.TabIndex = 5;
			this.cmdDodajDjelo.Text = "Dodaj";
			this.cmdDodajDjelo.Click += new System.EventHandler(this.cmdDodajDjelo_Click);
			// 
			// grdDjela
			// 
			this.grdDjela.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdDjela.DataMember = "Djelo";
			this.grdDjela.DataSource = this.library;
			this.grdDjela.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn11.Header.VisiblePosition = 0;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn11.Width = 46;
			ultraGridColumn12.Header.Caption = "Naziv djela";
			ultraGridColumn12.Header.VisiblePosition = 2;
			ultraGridColumn12.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn12.Width = 283;
			ultraGridColumn13.Header.VisiblePosition = 3;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn13.Width = 51;
			ultraGridColumn14.Header.VisiblePosition = 4;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn14.Width = 95;
			ultraGridColumn15.Header.VisiblePosition = 5;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn15.Width = 117;
			ultraGridColumn16.Header.VisiblePosition = 6;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn16.Width = 97;
			ultraGridColumn17.Header.VisiblePosition = 7;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn17.Width = 178;
			ultraGridColumn18.Header.Caption = "RBR";
			ultraGridColumn18.Header.VisiblePosition = 8;
			ultraGridColumn18.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
			ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn18.Width = 186;
			ultraGridColumn19.Header.VisiblePosition = 9;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn20.CellAppearance = appearance5;
			ultraGridColumn20.Header.Caption = "Trajanje";
			ultraGridColumn20.Header.VisiblePosition = 1;
			ultraGridColumn20.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(69, 0);
			ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn20.Width = 97;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn11,
															 ultraGridColumn12,
															 ultraGridColumn13,
															 ultraGridColumn14,
															 ultraGridColumn15,
															 ultraGridColumn16,
															 ultraGridColumn17,
															 ultraGridColumn18,
															 ultraGridColumn19,
															 ultraGridColumn20});
			ultraGridBand1.UseRowLayout = true;
			ultraGridColumn27.Header.VisiblePosition = 0;
			ultraGridColumn27.Width = 257;
			ultraGridColumn28.Header.VisiblePosition = 1;
			ultraGridColumn28.Width = 271;
			ultraGridColumn29.Header.VisiblePosition = 2;
			ultraGridColumn29.Hidden = true;
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn27,
															 ultraGridColumn28,
															 ultraGridColumn29});
			ultraGridBand2.Hidden = true;
			this.grdDjela.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdDjela.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.grdDjela.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Horizontal;
			this.grdDjela.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Horizontal;
			this.grdDjela.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.grdDjela.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.grdDjela.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grdDjela.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdDjela.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdDjela.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdDjela.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdDjela.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.grdDjela.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grdDjela.Location = new System.Drawing.Point(8, 124);
			this.grdDjela.Name = "grdDjela";
			this.grdDjela.Size = new System.Drawing.Size(568, 256);
			this.grdDjela.TabIndex = 7;
			this.grdDjela.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdDjela_InitializeRow);
			this.grdDjela.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.grdDjela_AfterSelectChange);
			// 
			// library
			// 
			this.library.DataSetName = "Library";
			this.library.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// cmbIzdavac
			// 
			this.cmbIzdavac.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbIzdavac.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbIzdavac.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.library, "Izdanja.IzdavacID"));
			this.cmbIzdavac.DataMember = "Izdavaci";
			this.cmbIzdavac.DataSource = this.library;
			ultraGridColumn21.Header.VisiblePosition = 3;
			ultraGridColumn22.Header.VisiblePosition = 0;
			ultraGridColumn23.Header.VisiblePosition = 1;
			ultraGridColumn24.Header.VisiblePosition = 2;
			ultraGridBand3.AddButtonCaption = "Izdanja";
			ultraGridBand3.Columns.AddRange(new object[] {
															 ultraGridColumn21,
															 ultraGridColumn22,
															 ultraGridColumn23,
															 ultraGridColumn24});
			ultraGridColumn30.Header.VisiblePosition = 0;
			ultraGridColumn31.Header.VisiblePosition = 1;
			ultraGridColumn32.Header.VisiblePosition = 2;
			ultraGridColumn33.Header.VisiblePosition = 3;
			ultraGridColumn34.Header.VisiblePosition = 4;
			ultraGridColumn35.Header.VisiblePosition = 5;
			ultraGridColumn36.Header.VisiblePosition = 6;
			ultraGridBand4.Columns.AddRange(new object[] {
															 ultraGridColumn30,
															 ultraGridColumn31,
															 ultraGridColumn32,
															 ultraGridColumn33,
															 ultraGridColumn34,
															 ultraGridColumn35,
															 ultraGridColumn36});
			ultraGridColumn37.Header.VisiblePosition = 0;
			ultraGridColumn38.Header.VisiblePosition = 1;
			ultraGridColumn39.Header.VisiblePosition = 2;
			ultraGridColumn40.Header.VisiblePosition = 3;
			ultraGridColumn41.Header.VisiblePosition = 4;
			ultraGridColumn42.Header.VisiblePosition = 5;
			ultraGridColumn43.Header.VisiblePosition = 6;
			ultraGridColumn44.Header.VisiblePosition = 7;
			ultraGridColumn45.Header.VisiblePosition = 8;
			ultraGridBand5.Columns.AddRange(new object[] {
															 ultraGridColumn37,
															 ultraGridColumn38,
															 ultraGridColumn39,
															 ultraGridColumn40,
															 ultraGridColumn41,
															 ultraGridColumn42,
															 ultraGridColumn43,
															 ultraGridColumn44,
															 ultraGridColumn45});
			ultraGridColumn46.Header.VisiblePosition = 0;
			ultraGridColumn47.Header.VisiblePosition = 1;
			ultraGridColumn48.Header.VisiblePosition = 2;
			ultraGridColumn48.Hidden = true;
			ultraGridBand6.Columns.AddRange(new object[] {
															 ultraGridColumn46,
															 ultraGridColumn47,
															 ultraGridColumn48});
			this.cmbIzdavac.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.cmbIzdavac.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.cmbIzdavac.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
			this.cmbIzdavac.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
			this.cmbIzdavac.DisplayMember = "Naziv";
			this.cmbIzdavac.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbIzdavac.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmbIzdavac.Location = new System.Drawing.Point(92, 36);
			this.cmbIzdavac.Name = "cmbIzdavac";
			this.cmbIzdavac.Size = new System.Drawing.Size(264, 22);
			this.cmbIzdavac.TabIndex = 1;
			this.cmbIzdavac.ValueMember = "IzdavacID";
			this.cmbIzdavac.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbIzdavac_BeforeDropDown);
			// 
			// line
			// 
			this.line.BackColor = System.Drawing.Color.Black;
			this.line.Location = new System.Drawing.Point(8, 96);
			this.line.Name = "line";
			this.line.Size = new System.Drawing.Size(656, 1);
			this.line.TabIndex = 68;
			this.line.Text = "ultraLabel7";
			// 
			// txtGodina
			// 
			this.txtGodina.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdanja.GodinaIzdanja"));
			this.txtGodina.Location = new System.Drawing.Point(92, 64);
			this.txtGodina.Name = "txtGodina";
			this.txtGodina.Size = new System.Drawing.Size(88, 22);
			this.txtGodina.TabIndex = 2;
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Location = new System.Drawing.Point(8, 68);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(84, 17);
			this.ultraLabel5.TabIndex = 36;
			this.ultraLabel5.Text = "Godina:";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(8, 40);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(84, 17);
			this.ultraLabel4.TabIndex = 34;
			this.ultraLabel4.Text = "Izdavač:";
			// 
			// txtISRC
			// 
			this.txtISRC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdanja.ISRC"));
			this.txtISRC.Location = new System.Drawing.Point(488, 36);
			this.txtISRC.Name = "txtISRC";
			this.txtISRC.Size = new System.Drawing.Size(176, 22);
			this.txtISRC.TabIndex = 4;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Location = new System.Drawing.Point(404, 40);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(84, 18);
			this.ultraLabel3.TabIndex = 32;
			this.ultraLabel3.Text = "ISRC:";
			// 
			// txtKataloskiBroj
			// 
			this.txtKataloskiBroj.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdanja.KataloskiBroj"));
			this.txtKataloskiBroj.Location = new System.Drawing.Point(488, 8);
			this.txtKataloskiBroj.Name = "txtKataloskiBroj";
			this.txtKataloskiBroj.Size = new System.Drawing.Size(176, 22);
			this.txtKataloskiBroj.TabIndex = 3;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(404, 12);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(84, 18);
			this.ultraLabel2.TabIndex = 30;
			this.ultraLabel2.Text = "Kataloški broj:";
			// 
			// txtNaziv
			// 
			this.txtNaziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdanja.Naziv"));
			this.txtNaziv.Location = new System.Drawing.Point(92, 8);
			this.txtNaziv.Name = "txtNaziv";
			this.txtNaziv.Size = new System.Drawing.Size(264, 22);
			this.txtNaziv.TabIndex = 0;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(82, 17);
			this.ultraLabel1.TabIndex = 28;
			this.ultraLabel1.Text = "Naziv:";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(604, 428);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Odustani";
			// 
			// cmdSave
			// 
			this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdSave.Location = new System.Drawing.Point(516, 428);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(80, 24);
			this.cmdSave.TabIndex = 1;
			this.cmdSave.Text = "Snimi";
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// tabMain
			// 
			this.tabMain.BackColor = System.Drawing.Color.Transparent;
			this.tabMain.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabMain.Controls.Add(this.tabAlbum);
			this.tabMain.Location = new System.Drawing.Point(8, 8);
			this.tabMain.Name = "tabMain";
			this.tabMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabMain.Size = new System.Drawing.Size(676, 416);
			this.tabMain.TabIndex = 0;
			ultraTab1.TabPage = this.tabAlbum;
			ultraTab1.Text = "Detalji o albumu";
			this.tabMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																							  ultraTab1});
			this.tabMain.TabStop = false;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(672, 390);
			// 
			// timer
			// 
			this.timer.AutoReset = false;
			this.timer.Interval = 1;
			this.timer.SynchronizingObject = this;
			this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Elapsed);
			// 
			// AlbumForm
			// 
			this.AcceptButton = this.cmdSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
			this.BackgroundColor2 = System.Drawing.Color.LightBlue;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(690, 460);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "AlbumForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FireStat - Album";
			this.Load += new System.EventHandler(this.AlbumForm_Load);
			this.tabAlbum.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdDjela)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.library)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbIzdavac)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGodina)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtISRC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKataloskiBroj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Activating the first track gives Edit a row to act on as soon as the form opens.
		/// </summary>
		private void AlbumForm_Load(object sender, System.EventArgs e)
		{
			if (grdDjela.Rows.Count > 0)
			{
				grdDjela.ActiveRow = grdDjela.Rows[0];
				grdDjela.ActiveRow.Selected = true;
			}

			// Applied again on Load, because ReadOnlyMode may have been set before the form was
			// shown.
			SetReadOnlyMode(_readOnlyMode);
		}

		/// <summary>
		/// Only the five header editors, Add, Edit and Save change here; Delete, Up, Down and Složi
		/// RBR keep their own state.
		/// </summary>
		private void SetReadOnlyMode(bool ReadOnly)
		{
			txtNaziv.ReadOnly = ReadOnly;
			cmbIzdavac.ReadOnly = ReadOnly;
			txtGodina.ReadOnly = ReadOnly;
			txtKataloskiBroj.ReadOnly = ReadOnly;
			txtISRC.ReadOnly = ReadOnly;
			cmdDodajDjelo.Enabled = !ReadOnly;
			cmdIzmjeniDjelo.Enabled = !ReadOnly;
			// In read-only mode Save is hidden and Cancel stays, so the dialog can only be closed
			// without committing.
			cmdSave.Visible = !ReadOnly;
		}

		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			// Commits the edit in progress before the OK DialogResult closes the form.
			_cm.EndCurrentEdit();
		}

		private void cmbIzdavac_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The native drop-down is cancelled and the publisher chooser is opened from a
			// one-shot timer instead, so it runs after this event has returned.
			timer.Start();
			e.Cancel = true;
		}

		/// <summary>
		/// SynchronizingObject is this form, so this runs on the UI thread. -1 is passed to the
		/// chooser when the album has no publisher yet.
		/// </summary>
		private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			int id = CurrentIzdanje.IsIzdavacIDNull() ? -1 : CurrentIzdanje.IzdavacID;
			// id is passed by ref, and the album is updated only when Choose returns true; on
			// false the old publisher stays.
			if(IzdavaciController.Choose(ref id, library))
			{
				CurrentIzdanje.IzdavacID = id;
				// Refresh pushes the new IzdavacID back into the bound combo.
				_cm.Refresh();
			}
		}

		/// <summary>
		/// Trajanje must hold an int; a DBNull duration leaves FormatedTrajanje empty.
		/// </summary>
		private void grdDjela_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			if (!(e.Row.Cells["Trajanje"].Value is DBNull))
				e.Row.Cells["FormatedTrajanje"].Value = BelveTro.Common.Formatter.FormatDuration((int)e.Row.Cells["Trajanje"].Value);
		}

		#region Album
		/// <summary>
		/// This is the album row at the currency manager's position in Izdanja.
		/// </summary>
		private Library.IzdanjaRow CurrentIzdanje
		{
			get { return library.Izdanja[_cm.Position];}
		}

		private void cmdDodajDjelo_Click(object sender, System.EventArgs e)
		{
			// Pending edits in the bound album fields are committed before CurrentIzdanje is read
			// and copied.
			_cm.EndCurrentEdit();

			// The track row is added to this form's data before the dialog opens, so it carries
			// the album's IzdanjeID into the dialog's copy.
			Library.DjeloRow newDjelo = library.Djelo.NewDjeloRow();
			newDjelo.IzdanjeID = CurrentIzdanje.IzdanjeID;
			library.Djelo.AddDjeloRow(newDjelo);

			DjeloForm form = new DjeloForm(null, BazaPjesamaModule.Controllers.Subjekti.GetController(Context.Connection));
			// Only the album's own publisher row is copied, and only when the album has one.
			if (!CurrentIzdanje.IsIzdavacIDNull())
				form.library.Merge(library.Izdavaci.Select("IzdavacID="+CurrentIzdanje.IzdavacID));
			form.library.Merge(new DataRow[] { CurrentIzdanje });
			form.library.Merge(new DataRow[] { newDjelo });
			form.library.Merge(library.Svojstva);
			if (form.ShowDialog()==DialogResult.OK)
			{
				// Only newDjelo was merged into the dialog's Djelo table, so index 0 is taken as
				// the track. newDjelo is also in this form's table with no number yet; DataTable
				// sorting puts nulls lowest, so in descending order it is last and comes first
				// only when no track has a number.
				Library.DjeloRow noviDjelo = form.library.Djelo[0];
				// The new track gets the highest existing RBRDjela plus one. For example, tracks
				// numbered 1 to 4 give 5. If the top row has no number, it gets 1.
				if (((Library.DjeloRow)library.Djelo.Select("","RBRDjela DESC")[0]).IsRBRDjelaNull())
					noviDjelo.RBRDjela = 1;
				else
					noviDjelo.RBRDjela = ((Library.DjeloRow)library.Djelo.Select("","RBRDjela DESC")[0]).RBRDjela + 1;

				// Merging the dialog's copy brings the edited track and any rows it added back
				// into this form's data.
				library.Merge(form.library);
				// Data is reloaded first, then InitializeRow is fired, so FormatedTrajanje is
				// recalculated for every row.
				grdDjela.Rows.Refresh(RefreshRow.ReloadData);
				grdDjela.Rows.Refresh(RefreshRow.FireInitializeRow);
				// Setting the sort indicator again keeps the grid ordered by track number after
				// the reload.
				grdDjela.DisplayLayout.Bands[0].Columns["RBRDjela"].SortIndicator = SortIndicator.Ascending;
			}
			else
				// A cancelled song leaves no empty row on the album.
				library.Djelo.RemoveDjeloRow(newDjelo);
		}

		/// <summary>
		/// With no active row, nothing happens.
		/// </summary>
		private void cmdIzmjeniDjelo_Click(object sender, System.EventArgs e)
		{
			if (grdDjela.ActiveRow != null)
			{
				DjeloForm form = new DjeloForm(null, BazaPjesamaModule.Controllers.Subjekti.GetController(Context.Connection));
				if (!CurrentIzdanje.IsIzdavacIDNull())
					form.library.Merge(library.Izdavaci.Select("IzdavacID="+CurrentIzdanje.IzdavacID));
				form.library.Merge(new DataRow[] { CurrentIzdanje });
				// The track is found by the DjeloID of the active grid row, and the first match is
				// used.
				form.library.Merge(new DataRow[] { (Library.DjeloRow)library.Djelo.Select("DjeloID="+grdDjela.ActiveRow.Cells["DjeloID"].Value)[0] });
				form.library.Merge(library.Svojstva);
				// The subjects linked to this track are copied first, and then the link rows
				// themselves.
				Library.SubjektiSvojstvaRow[] svalidPerformers = (Library.SubjektiSvojstvaRow[])library.SubjektiSvojstva.Select("DjeloID="+grdDjela.ActiveRow.Cells["DjeloID"].Value);
				// Each link row brings its subject row along, so the dialog can show the subjects'
				// details.
				foreach (Library.SubjektiSvojstvaRow validPerformer in svalidPerformers)
				{
					form.library.Merge(library.Subjekti.Select("SubjektID="+validPerformer.SubjektID));
				}
				form.library.Merge(svalidPerformers);
				if (form.ShowDialog()==DialogResult.OK)
				{
					library.Merge(form.library);
					grdDjela.Rows.Refresh(RefreshRow.ReloadData);
					grdDjela.Rows.Refresh(RefreshRow.FireInitializeRow);
				}
			}
		}

		/// <summary>
		/// DataAccess.CreateRBR rewrites the track numbers in library; the grid is reloaded and
		/// sorted again so it follows the new numbers.
		/// </summary>
		private void cmdRBR_Click(object sender, System.EventArgs e)
		{
			DataAccess.CreateRBR(library);
			grdDjela.Rows.Refresh(RefreshRow.ReloadData);
			grdDjela.Rows.Refresh(RefreshRow.FireInitializeRow);
			grdDjela.DisplayLayout.Bands[0].Columns["RBRDjela"].SortIndicator = SortIndicator.Ascending;
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			if (grdDjela.Selected.Rows.Count == 0)
				return;

			// Rows are found by track number, not by DjeloID. Only rows still in Added state are
			// removed. The selection is walked from its end and each number read when its row is
			// reached, as a deletion renumbers the rows after it.
			for (int i = grdDjela.Selected.Rows.Count-1; i>=0; i--)
			{
				// The cast needs a number in every selected track's RBRDjela cell.
				int rbr = (int)grdDjela.Selected.Rows[i].Cells["RBRDjela"].Value;
				Library.DjeloRow rDjelo = null;
				// The first row with that number is taken, so two tracks that share a number
				// resolve to the same row.
				rDjelo = (Library.DjeloRow)library.Djelo.Select("RBRDjela="+rbr)[0];

				// Tracks that are already saved are skipped without any message.
				if (rDjelo.RowState == DataRowState.Added)
					DataAccess.DeleteRow(library, rbr);
			}

			grdDjela.Rows.Refresh(RefreshRow.ReloadData);
			grdDjela.Rows.Refresh(RefreshRow.FireInitializeRow);
		}

		private void cmdUp_Click(object sender, System.EventArgs e)
		{
			if (grdDjela.Selected.Rows.Count > 0)
			{
				// The range runs from the first selected row's track number to the last one's.
				int start = (int)grdDjela.Selected.Rows[0].Cells["RBRDjela"].Value;
				int end = (int)grdDjela.Selected.Rows[grdDjela.Selected.Rows.Count-1].Cells["RBRDjela"].Value;
				// The grid is not reloaded here; setting the sort indicator again makes it reorder
				// by the changed numbers.
				DataAccess.MoveDjeloUp(library, start, end);
				grdDjela.DisplayLayout.Bands[0].Columns["RBRDjela"].SortIndicator = SortIndicator.Ascending;
			}
		}

		/// <summary>
		/// Works like cmdUp_Click, with the same range taken from the first and last selected rows,
		/// but moves the tracks down.
		/// </summary>
		private void cmdDown_Click(object sender, System.EventArgs e)
		{
			if (grdDjela.Selected.Rows.Count > 0)
			{
				int start = (int)grdDjela.Selected.Rows[0].Cells["RBRDjela"].Value;
				int end = (int)grdDjela.Selected.Rows[grdDjela.Selected.Rows.Count-1].Cells["RBRDjela"].Value;
				DataAccess.MoveDjeloDown(library, start, end);
				grdDjela.DisplayLayout.Bands[0].Columns["RBRDjela"].SortIndicator = SortIndicator.Ascending;
			}
		}

		/// <summary>
		/// With an empty selection, Delete keeps whatever state it had before.
		/// </summary>
		private void grdDjela_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			if (grdDjela.Selected.Rows.Count > 0)
			{
				// Delete is allowed only when every selected track is still in Added state,
				// meaning it has not been saved yet.
				bool canDelete = true;
				//find if any of the selected djelas does not exist in external dacabse
				for (int i=0; i<grdDjela.Selected.Rows.Count; i++)
				{
					Library.DjeloRow rDjelo = null;
					// Looked up by DjeloID, so the check does not depend on the track numbers,
					// which the move and delete handlers change.
					rDjelo = (Library.DjeloRow)library.Djelo.Select("DjeloID="+grdDjela.Selected.Rows[i].Cells["DjeloID"].Value)[0];

					if(rDjelo.RowState != DataRowState.Added)
					{
						canDelete = false;
						break;
					}
				}
				if(canDelete == true)
					cmdDelete.Enabled = true;
				else
					cmdDelete.Enabled = false;
			}
		}
		#endregion
	}
}
