/*
 * Edits one show and its ordered song list, both held in an EmisijaData dataset. The header fields
 * are bound to the Emisija table and the songs to grdSinopsis. Load gets the two currency managers
 * that CurrentEmisija, Save and the chooser timer depend on, so none of these can run before Load.
 * Grid InitializeRow fills display-only columns from rows already in the dataset. The insert,
 * delete, move and edit buttons change the dataset through DataAccess, then recalculate start
 * times and reselect or resort rows. The editor combos cancel their own drop-down and start a
 * one-shot timer that opens a subject chooser instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace EmisijeModule.UI
{
	/// <summary>
	/// Besides the data-entry base form, the class implements IUIElementDrawFilter, and Load
	/// installs it as the song grid's draw filter.
	/// </summary>
	public class EmisijaForm : BelveTro.Common.UI.DataEntryBaseForm, Infragistics.Win.IUIElementDrawFilter
	{
		/// <summary>
		/// Currency manager for the StavkaEmisije rows, set in Load; Save commits pending song
		/// edits through it.
		/// </summary>
		private System.Windows.Forms.CurrencyManager _cmDjelaEmisije;
		/// <summary>
		/// Currency manager for the Emisija table, set in Load; its Position picks CurrentEmisija,
		/// and the timer handler refreshes it after a chooser changes an editor ID.
		/// </summary>
		private System.Windows.Forms.CurrencyManager _cmEmisije;
		/// <summary>
		/// One-shot veto for the next close: Save sets it when the name is empty, and the Closing
		/// handler reads and clears it.
		/// </summary>
		private bool _cancelClose = false;
		/// <summary>
		/// Controller used to pick a song on insert and to edit the active song.
		/// </summary>
		private BelveTro.Common.IController _djelaController;
		/// <summary>
		/// Controller used by timer_Elapsed to pick an editor or chief editor.
		/// </summary>
		private BelveTro.Common.IController _subjektiController;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private UltraButton ultraButton6;
        /// <summary>
        /// The dataset that every binding, combo source and InitializeRow lookup reads; it is
        /// public, so code outside the form can reach it.
        /// </summary>
        public EmisijaData emisijaData;
		private UltraButton cmdSave;
		private UltraButton cmdCancel;
		private UltraCombo cmbGlavniUrednik;
		private UltraCombo cmbUrednik;
		private UltraTextEditor txtNaziv;
		private UltraButton cmdInsert;
		private UltraButton cmdDelete;
		private UltraButton cmdDown;
		private UltraButton cmdUp;
		private UltraButton cmdEdit;
		/// <summary>
		/// One-shot timer that only serves to run the subject chooser after a combo's
		/// BeforeDropDown has returned.
		/// </summary>
		private System.Timers.Timer timer;
		/// <summary>
		/// Tells timer_Elapsed which field to fill: true means GlavniUrednikID, false means
		/// UrednikID.
		/// </summary>
		private bool _glavniUrednik = true;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSinopsis;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPocetak;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtZavrsetak;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The controllers are stored before InitializeComponent, but only the button and timer
		/// handlers use them.
		/// </summary>
		public EmisijaForm(BelveTro.Common.IController DjelaController,
						BelveTro.Common.IController SubjektiController)
		{
			this._djelaController = DjelaController;
			this._subjektiController = SubjektiController;
			
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmisijaForm));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("StavkaEmisije", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Izvodjac", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Album", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutorTexta", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutorGlazbe", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PocetakFormat", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TrajanjeFormat", 6);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Subjekti", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Prezime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImeInicijal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UmjetnickoIme");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Svojstvo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektSubjektiSvojstva");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektiEmisija");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektiEmisija1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrezimeIme", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektSubjektiSvojstva", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiEmisija", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Domaca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zavrsetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UrednikID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GlavniUrednikID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaStavkaEmisije");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("EmisijaStavkaEmisije", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiEmisija1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Domaca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zavrsetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UrednikID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GlavniUrednikID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaStavkaEmisije");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("EmisijaStavkaEmisije", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Subjekti", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Prezime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImeInicijal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UmjetnickoIme");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Svojstvo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektSubjektiSvojstva");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektiEmisija");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektiEmisija1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrezimeIme", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektSubjektiSvojstva", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiEmisija", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Domaca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zavrsetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UrednikID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GlavniUrednikID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaStavkaEmisije");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("EmisijaStavkaEmisije", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiEmisija1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Domaca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zavrsetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn122 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UrednikID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn123 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GlavniUrednikID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn124 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn125 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaStavkaEmisije");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("EmisijaStavkaEmisije", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn126 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RBR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn127 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmisijaID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn129 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pocetak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn130 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtZavrsetak = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPocetak = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grdSinopsis = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.emisijaData = new EmisijeModule.UI.EmisijaData();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdDown = new Infragistics.Win.Misc.UltraButton();
            this.cmdUp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
            this.cmdEdit = new Infragistics.Win.Misc.UltraButton();
            this.cmdDelete = new Infragistics.Win.Misc.UltraButton();
            this.cmdInsert = new Infragistics.Win.Misc.UltraButton();
            this.cmbGlavniUrednik = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbUrednik = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtNaziv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.timer = new System.Timers.Timer();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtZavrsetak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPocetak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSinopsis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emisijaData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGlavniUrednik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUrednik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(748, 430);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.txtZavrsetak);
            this.panel1.Controls.Add(this.txtPocetak);
            this.panel1.Controls.Add(this.grdSinopsis);
            this.panel1.Controls.Add(this.ultraCheckEditor1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmdDown);
            this.panel1.Controls.Add(this.cmdUp);
            this.panel1.Controls.Add(this.ultraButton6);
            this.panel1.Controls.Add(this.cmdEdit);
            this.panel1.Controls.Add(this.cmdDelete);
            this.panel1.Controls.Add(this.cmdInsert);
            this.panel1.Controls.Add(this.cmbGlavniUrednik);
            this.panel1.Controls.Add(this.cmbUrednik);
            this.panel1.Controls.Add(this.txtNaziv);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(748, 430);
            this.panel1.TabIndex = 0;
            // 
            // txtZavrsetak
            // 
            this.txtZavrsetak.Location = new System.Drawing.Point(236, 36);
            this.txtZavrsetak.Name = "txtZavrsetak";
            this.txtZavrsetak.ReadOnly = true;
            this.txtZavrsetak.Size = new System.Drawing.Size(84, 22);
            this.txtZavrsetak.TabIndex = 23;
            this.txtZavrsetak.TabStop = false;
            // 
            // txtPocetak
            // 
            this.txtPocetak.Location = new System.Drawing.Point(72, 36);
            this.txtPocetak.Name = "txtPocetak";
            this.txtPocetak.ReadOnly = true;
            this.txtPocetak.Size = new System.Drawing.Size(132, 22);
            this.txtPocetak.TabIndex = 21;
            this.txtPocetak.TabStop = false;
            // 
            // grdSinopsis
            // 
            this.grdSinopsis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSinopsis.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdSinopsis.DataSource = this.emisijaData.StavkaEmisije;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.grdSinopsis.DisplayLayout.Appearance = appearance1;
            this.grdSinopsis.DisplayLayout.AutoFitColumns = true;
            ultraGridBand4.CardSettings.AllowLabelSizing = false;
            ultraGridBand4.CardSettings.AllowSizing = false;
            ultraGridColumn37.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn37.Header.VisiblePosition = 0;
            ultraGridColumn37.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn37.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn37.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(22, 0);
            ultraGridColumn37.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn37.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn37.Width = 55;
            ultraGridColumn38.Header.Enabled = false;
            ultraGridColumn38.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn38.Header.VisiblePosition = 2;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn39.Header.VisiblePosition = 1;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.VisiblePosition = 4;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn40.Width = 76;
            ultraGridColumn41.Header.VisiblePosition = 3;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn41.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn41.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn41.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn41.Width = 48;
            ultraGridColumn42.Header.Caption = "Naziv djela";
            ultraGridColumn42.Header.VisiblePosition = 5;
            ultraGridColumn42.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn42.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn42.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn42.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn42.Width = 85;
            ultraGridColumn43.DefaultCellValue = "\"\"";
            ultraGridColumn43.Header.Caption = "Izvođač";
            ultraGridColumn43.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn43.Header.VisiblePosition = 6;
            ultraGridColumn43.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn43.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn43.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn43.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn43.Width = 85;
            ultraGridColumn44.Header.Caption = "Naziv albuma";
            ultraGridColumn44.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn44.Header.VisiblePosition = 7;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn44.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn44.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn44.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn44.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn44.Width = 85;
            ultraGridColumn45.Header.Caption = "Autor teksta";
            ultraGridColumn45.Header.VisiblePosition = 8;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn45.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn45.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn45.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn45.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn45.Width = 85;
            ultraGridColumn46.Header.Caption = "Autor glazbe";
            ultraGridColumn46.Header.VisiblePosition = 9;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn46.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn46.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn46.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn46.Width = 94;
            ultraGridColumn47.Header.Caption = "Početak";
            ultraGridColumn47.Header.VisiblePosition = 10;
            ultraGridColumn47.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn47.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn47.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn47.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(46, 0);
            ultraGridColumn47.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn47.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn47.Width = 94;
            ultraGridColumn48.Header.Caption = "Trajanje";
            ultraGridColumn48.Header.VisiblePosition = 11;
            ultraGridColumn48.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn48.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(45, 0);
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48});
            ultraGridBand4.Header.Enabled = false;
            ultraGridBand4.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridBand4.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Horizontal;
            ultraGridBand4.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Horizontal;
            ultraGridBand4.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridBand4.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            ultraGridBand4.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            ultraGridBand4.UseRowLayout = true;
            this.grdSinopsis.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grdSinopsis.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Horizontal;
            this.grdSinopsis.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Horizontal;
            this.grdSinopsis.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grdSinopsis.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance4.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.grdSinopsis.DisplayLayout.Override.CellAppearance = appearance4;
            this.grdSinopsis.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdSinopsis.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            this.grdSinopsis.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance5.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.grdSinopsis.DisplayLayout.Override.RowAppearance = appearance5;
            this.grdSinopsis.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdSinopsis.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance6.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdSinopsis.DisplayLayout.Override.SelectedCellAppearance = appearance6;
            appearance7.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdSinopsis.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.grdSinopsis.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdSinopsis.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.grdSinopsis.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdSinopsis.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.grdSinopsis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grdSinopsis.Location = new System.Drawing.Point(8, 96);
            this.grdSinopsis.Name = "grdSinopsis";
            this.grdSinopsis.Size = new System.Drawing.Size(652, 328);
            this.grdSinopsis.TabIndex = 4;
            this.grdSinopsis.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdSinopsis_InitializeRow);
            // 
            // emisijaData
            // 
            this.emisijaData.DataSetName = "EmisijaData";
            this.emisijaData.Locale = new System.Globalization.CultureInfo("hr-HR");
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ultraCheckEditor1.Checked = true;
            this.ultraCheckEditor1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditor1.DataBindings.Add(new System.Windows.Forms.Binding("CheckedValue", this.emisijaData, "Emisija.Domaca"));
            this.ultraCheckEditor1.Location = new System.Drawing.Point(584, 68);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(68, 16);
            this.ultraCheckEditor1.TabIndex = 3;
            this.ultraCheckEditor1.Text = "Domaća:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(212, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 23);
            this.label6.TabIndex = 17;
            this.label6.Text = "do";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 23);
            this.label4.TabIndex = 14;
            this.label4.Text = "Početak:";
            // 
            // cmdDown
            // 
            this.cmdDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDown.Location = new System.Drawing.Point(668, 212);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.TabIndex = 10;
            this.cmdDown.Text = "Dolje";
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdUp.Location = new System.Drawing.Point(668, 188);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.TabIndex = 9;
            this.cmdUp.Text = "Gore";
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // ultraButton6
            // 
            this.ultraButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton6.Location = new System.Drawing.Point(668, 164);
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.TabIndex = 8;
            this.ultraButton6.Text = "Zamijeni";
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.Location = new System.Drawing.Point(668, 140);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.TabIndex = 7;
            this.cmdEdit.Text = "Izmijeni";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelete.Location = new System.Drawing.Point(668, 116);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.TabIndex = 6;
            this.cmdDelete.Text = "Obriši";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdInsert
            // 
            this.cmdInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdInsert.Location = new System.Drawing.Point(668, 92);
            this.cmdInsert.Name = "cmdInsert";
            this.cmdInsert.TabIndex = 5;
            this.cmdInsert.Text = "Ubaci";
            this.cmdInsert.Click += new System.EventHandler(this.cmdInsert_Click);
            // 
            // cmbGlavniUrednik
            // 
            this.cmbGlavniUrednik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbGlavniUrednik.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbGlavniUrednik.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.emisijaData, "Emisija.GlavniUrednikID"));
            this.cmbGlavniUrednik.DataSource = this.emisijaData.Subjekti;
            ultraGridColumn49.Header.VisiblePosition = 0;
            ultraGridColumn50.Header.VisiblePosition = 1;
            ultraGridColumn51.Header.VisiblePosition = 2;
            ultraGridColumn52.Header.VisiblePosition = 3;
            ultraGridColumn53.Header.VisiblePosition = 4;
            ultraGridColumn54.Header.VisiblePosition = 5;
            ultraGridColumn55.Header.VisiblePosition = 6;
            ultraGridColumn56.Header.VisiblePosition = 7;
            ultraGridColumn57.Header.VisiblePosition = 8;
            ultraGridColumn58.Header.Caption = "UnboundColumn1";
            ultraGridColumn58.Header.VisiblePosition = 9;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58});
            ultraGridColumn59.Header.VisiblePosition = 0;
            ultraGridColumn60.Header.VisiblePosition = 1;
            ultraGridColumn61.Header.VisiblePosition = 2;
            ultraGridColumn61.Hidden = true;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61});
            ultraGridColumn62.Header.VisiblePosition = 0;
            ultraGridColumn63.Header.VisiblePosition = 1;
            ultraGridColumn64.Header.VisiblePosition = 2;
            ultraGridColumn65.Header.VisiblePosition = 3;
            ultraGridColumn66.Header.VisiblePosition = 4;
            ultraGridColumn67.Header.VisiblePosition = 5;
            ultraGridColumn68.Header.VisiblePosition = 6;
            ultraGridColumn69.Header.VisiblePosition = 7;
            ultraGridColumn70.Header.VisiblePosition = 8;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70});
            ultraGridColumn71.Header.VisiblePosition = 0;
            ultraGridColumn72.Header.VisiblePosition = 1;
            ultraGridColumn73.Header.VisiblePosition = 2;
            ultraGridColumn74.Header.VisiblePosition = 3;
            ultraGridColumn75.Header.VisiblePosition = 4;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75});
            ultraGridColumn76.Header.VisiblePosition = 0;
            ultraGridColumn77.Header.VisiblePosition = 1;
            ultraGridColumn78.Header.VisiblePosition = 2;
            ultraGridColumn79.Header.VisiblePosition = 3;
            ultraGridColumn80.Header.VisiblePosition = 4;
            ultraGridColumn81.Header.VisiblePosition = 5;
            ultraGridColumn82.Header.VisiblePosition = 6;
            ultraGridColumn83.Header.VisiblePosition = 7;
            ultraGridColumn84.Header.VisiblePosition = 8;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84});
            ultraGridColumn85.Header.VisiblePosition = 0;
            ultraGridColumn86.Header.VisiblePosition = 1;
            ultraGridColumn87.Header.VisiblePosition = 2;
            ultraGridColumn88.Header.VisiblePosition = 3;
            ultraGridColumn89.Header.VisiblePosition = 4;
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89});
            this.cmbGlavniUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.cmbGlavniUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.cmbGlavniUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.cmbGlavniUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.cmbGlavniUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.cmbGlavniUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.cmbGlavniUrednik.DisplayMember = "";
            this.cmbGlavniUrednik.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbGlavniUrednik.Location = new System.Drawing.Point(448, 36);
            this.cmbGlavniUrednik.Name = "cmbGlavniUrednik";
            this.cmbGlavniUrednik.Size = new System.Drawing.Size(204, 22);
            this.cmbGlavniUrednik.TabIndex = 2;
            this.cmbGlavniUrednik.ValueMember = "SubjektID";
            this.cmbGlavniUrednik.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.cmbGlavniUrednik_InitializeRow);
            this.cmbGlavniUrednik.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbGlavniUrednik_BeforeDropDown);
            // 
            // cmbUrednik
            // 
            this.cmbUrednik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbUrednik.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbUrednik.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.emisijaData, "Emisija.UrednikID"));
            this.cmbUrednik.DataSource = this.emisijaData.Subjekti;
            ultraGridColumn90.Header.VisiblePosition = 0;
            ultraGridColumn91.Header.VisiblePosition = 1;
            ultraGridColumn92.Header.VisiblePosition = 2;
            ultraGridColumn93.Header.VisiblePosition = 3;
            ultraGridColumn94.Header.VisiblePosition = 4;
            ultraGridColumn95.Header.VisiblePosition = 5;
            ultraGridColumn96.Header.VisiblePosition = 6;
            ultraGridColumn97.Header.VisiblePosition = 7;
            ultraGridColumn98.Header.VisiblePosition = 8;
            ultraGridColumn99.Header.Caption = "UnboundColumn1";
            ultraGridColumn99.Header.VisiblePosition = 9;
            ultraGridBand11.Columns.AddRange(new object[] {
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94,
            ultraGridColumn95,
            ultraGridColumn96,
            ultraGridColumn97,
            ultraGridColumn98,
            ultraGridColumn99});
            ultraGridColumn100.Header.VisiblePosition = 0;
            ultraGridColumn101.Header.VisiblePosition = 1;
            ultraGridColumn102.Header.VisiblePosition = 2;
            ultraGridColumn102.Hidden = true;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn100,
            ultraGridColumn101,
            ultraGridColumn102});
            ultraGridColumn103.Header.VisiblePosition = 0;
            ultraGridColumn104.Header.VisiblePosition = 1;
            ultraGridColumn105.Header.VisiblePosition = 2;
            ultraGridColumn106.Header.VisiblePosition = 3;
            ultraGridColumn107.Header.VisiblePosition = 4;
            ultraGridColumn108.Header.VisiblePosition = 5;
            ultraGridColumn109.Header.VisiblePosition = 6;
            ultraGridColumn110.Header.VisiblePosition = 7;
            ultraGridColumn111.Header.VisiblePosition = 8;
            ultraGridBand13.Columns.AddRange(new object[] {
            ultraGridColumn103,
            ultraGridColumn104,
            ultraGridColumn105,
            ultraGridColumn106,
            ultraGridColumn107,
            ultraGridColumn108,
            ultraGridColumn109,
            ultraGridColumn110,
            ultraGridColumn111});
            ultraGridColumn112.Header.VisiblePosition = 0;
            ultraGridColumn113.Header.VisiblePosition = 1;
            ultraGridColumn114.Header.VisiblePosition = 2;
            ultraGridColumn115.Header.VisiblePosition = 3;
            ultraGridColumn116.Header.VisiblePosition = 4;
            ultraGridBand14.Columns.AddRange(new object[] {
            ultraGridColumn112,
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115,
            ultraGridColumn116});
            ultraGridColumn117.Header.VisiblePosition = 0;
            ultraGridColumn118.Header.VisiblePosition = 1;
            ultraGridColumn119.Header.VisiblePosition = 2;
            ultraGridColumn120.Header.VisiblePosition = 3;
            ultraGridColumn121.Header.VisiblePosition = 4;
            ultraGridColumn122.Header.VisiblePosition = 5;
            ultraGridColumn123.Header.VisiblePosition = 6;
            ultraGridColumn124.Header.VisiblePosition = 7;
            ultraGridColumn125.Header.VisiblePosition = 8;
            ultraGridBand15.Columns.AddRange(new object[] {
            ultraGridColumn117,
            ultraGridColumn118,
            ultraGridColumn119,
            ultraGridColumn120,
            ultraGridColumn121,
            ultraGridColumn122,
            ultraGridColumn123,
            ultraGridColumn124,
            ultraGridColumn125});
            ultraGridColumn126.Header.VisiblePosition = 0;
            ultraGridColumn127.Header.VisiblePosition = 1;
            ultraGridColumn128.Header.VisiblePosition = 2;
            ultraGridColumn129.Header.VisiblePosition = 3;
            ultraGridColumn130.Header.VisiblePosition = 4;
            ultraGridBand16.Columns.AddRange(new object[] {
            ultraGridColumn126,
            ultraGridColumn127,
            ultraGridColumn128,
            ultraGridColumn129,
            ultraGridColumn130});
            this.cmbUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.cmbUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.cmbUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.cmbUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
            this.cmbUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this.cmbUrednik.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
            this.cmbUrednik.DisplayMember = "";
            this.cmbUrednik.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbUrednik.Location = new System.Drawing.Point(448, 8);
            this.cmbUrednik.Name = "cmbUrednik";
            this.cmbUrednik.Size = new System.Drawing.Size(204, 22);
            this.cmbUrednik.TabIndex = 1;
            this.cmbUrednik.ValueMember = "SubjektID";
            this.cmbUrednik.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.cmbUrednik_InitializeRow);
            this.cmbUrednik.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbUrednik_BeforeDropDown);
            // 
            // txtNaziv
            // 
            this.txtNaziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.emisijaData, "Emisija.Naziv"));
            this.txtNaziv.Location = new System.Drawing.Point(72, 8);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.NullText = "[Unesite naziv...]";
            appearance8.ForeColor = System.Drawing.Color.Gray;
            this.txtNaziv.NullTextAppearance = appearance8;
            this.txtNaziv.Size = new System.Drawing.Size(248, 22);
            this.txtNaziv.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(360, 40);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "Glavni urednik:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(360, 12);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "Urednik:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Naziv:";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTabControl1.BackColor = System.Drawing.Color.Transparent;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(752, 456);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Osnovni podaci";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.ultraTabControl1.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(748, 430);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdSave.Location = new System.Drawing.Point(604, 476);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.TabIndex = 1;
            this.cmdSave.Text = "Snimi";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(688, 476);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Obustavi";
            // 
            // timer
            // 
            this.timer.AutoReset = false;
            this.timer.Interval = 1;
            this.timer.SynchronizingObject = this;
            this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Elapsed);
            // 
            // EmisijaForm
            // 
            this.AcceptButton = this.cmdSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
            this.BackgroundColor2 = System.Drawing.Color.LightBlue;
            this.BackgroundFillAngle = 135;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(772, 510);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "EmisijaForm";
            this.ShowInTaskbar = false;
            this.Text = "Emisija";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EmisijaForm_Closing);
            this.Load += new System.EventHandler(this.EmisijaForm_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtZavrsetak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPocetak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSinopsis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emisijaData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGlavniUrednik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUrednik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timer)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void EmisijaForm_Load(object sender, System.EventArgs e)
		{
			// These managers come from the same BindingContext, data source and member names as
			// the controls' bindings, so they are the managers driving those controls.
			_cmEmisije = (CurrencyManager)BindingContext[emisijaData, "Emisija"];
			_cmDjelaEmisije = (CurrencyManager)BindingContext[emisijaData, "StavkaEmisije"];            
       
			// Pocetak is shown with its date, while Zavrsetak shows only the time.
			txtPocetak.Text = CurrentEmisija.Pocetak.ToString();
			txtZavrsetak.Text = CurrentEmisija.Zavrsetak.ToLongTimeString();			
			// For a newly added show the name box is cleared, which lets the gray NullText prompt
			// show.
			if (CurrentEmisija.RowState == DataRowState.Added)
				txtNaziv.Text = "";

            if (grdSinopsis.Rows.Count > 0)
			{
				grdSinopsis.ActiveRow = this.grdSinopsis.Rows[0];			
			}

			// Both display members point at the unbound PrezimeIme column, which the combos'
			// InitializeRow handlers fill.
			cmbUrednik.DisplayMember = "PrezimeIme";
			cmbGlavniUrednik.DisplayMember = "PrezimeIme";

			// Setting an ascending indicator on RBR sorts the grid rows by RBR.
			grdSinopsis.DisplayLayout.Bands[0].Columns["RBR"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

			if (grdSinopsis.Rows.Count > 0)
			{
				grdSinopsis.ActiveRow = grdSinopsis.Rows[0];
				// Selecting the first row gives Delete, Up and Down, which act on Selected.Rows, a
				// target at once.
				grdSinopsis.Rows[grdSinopsis.ActiveRow.Index].Selected = true;
			}

			// The form acts as the grid's draw filter so the background image can be drawn at a
			// fixed offset.
			this.grdSinopsis.DrawFilter = this;
		}
		
		/// <summary>
		/// Each Select(...)[0] here throws if it finds no row, so the dataset must hold the Djelo
		/// row for every item and Svojstva rows with KOD 'A' and 'C'.
		/// </summary>
		private void grdSinopsis_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)				
		{
			//punjenje ne-uvezanih kolona sa informacijama o djelu emisije
			//izbjegnuti SQL query
			EmisijaData.DjeloRow DjeloRow = (EmisijaData.DjeloRow)this.emisijaData.Djelo.Select("DjeloID = " + e.Row.Cells["DjeloID"].Value)[0];
		
			e.Row.Cells["Naziv"].Value = DjeloRow.NazivDjela;
			if(!DjeloRow.IsIzvodjacNull())
				e.Row.Cells["Izvodjac"].Value = DjeloRow.Izvodjac;
			// The album name comes from the Izdanja row only when the song has an IzdanjeID;
			// otherwise the Album cell keeps its default.
			if(!DjeloRow.IsIzdanjeIDNull())
			{
				EmisijaData.IzdanjaRow IzdanjaRow = (EmisijaData.IzdanjaRow)this.emisijaData.Izdanja.Select("IzdanjeID = " + DjeloRow.IzdanjeID)[0];
				e.Row.Cells["Album"].Value = IzdanjaRow.Naziv;
			}
			// Only the first subject linked with property 'A' is shown as lyricist. Further
			// matches are ignored.
			EmisijaData.SvojstvaRow SvojstvaRow = (EmisijaData.SvojstvaRow)emisijaData.Svojstva.Select("KOD = 'A'")[0];
			EmisijaData.SubjektiSvojstvaRow[] SubjektiSvojstvaRows = (EmisijaData.SubjektiSvojstvaRow[])emisijaData.SubjektiSvojstva.Select("SvojstvoID = " + SvojstvaRow.SvojstvoID + " AND DjeloID = " + DjeloRow.DjeloID);
			if (SubjektiSvojstvaRows.Length > 0)
			{
				EmisijaData.SubjektiRow SubjektiRow = (EmisijaData.SubjektiRow)this.emisijaData.Subjekti.Select("SubjektID = " + SubjektiSvojstvaRows[0].SubjektID)[0];
				// When the surname is empty, only the first name is shown. Otherwise the cell
				// shows "Prezime Ime".
				e.Row.Cells["AutorTexta"].Value = SubjektiRow.Prezime == ""? SubjektiRow.Ime : SubjektiRow.Prezime + " " + SubjektiRow.Ime;
			}

			// Composer lookup: like the lyricist above, only the first subject with property 'C'
			// is used.
			SvojstvaRow = (EmisijaData.SvojstvaRow)emisijaData.Svojstva.Select("KOD = 'C'")[0];
			SubjektiSvojstvaRows = (EmisijaData.SubjektiSvojstvaRow[])emisijaData.SubjektiSvojstva.Select("SvojstvoID = " + SvojstvaRow.SvojstvoID + " AND DjeloID = " + DjeloRow.DjeloID);
			if (SubjektiSvojstvaRows.Length > 0)
			{
				EmisijaData.SubjektiRow SubjektiRow = (EmisijaData.SubjektiRow)this.emisijaData.Subjekti.Select("SubjektID = " + SubjektiSvojstvaRows[0].SubjektID)[0];
				e.Row.Cells["AutorGlazbe"].Value = SubjektiRow.Prezime == ""? SubjektiRow.Ime : SubjektiRow.Prezime + " " + SubjektiRow.Ime;
			}

			// Pocetak is a DateTime, and only the time part after the first space of its string
			// form is kept. This depends on the current culture printing the date and time
			// separated by one space, with no space inside the time part.
			e.Row.Cells["PocetakFormat"].Value =TimeSpan.Parse((e.Row.Cells["Pocetak"].Value.ToString()).Split(' ')[1]).ToString();
            // Trajanje is cast straight to int, so it must be stored as an int.
            e.Row.Cells["TrajanjeFormat"].Value = BelveTro.Common.Formatter.FormatDuration((int)e.Row.Cells["Trajanje"].Value);
		}
		private void cmbUrednik_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			// Fills the unbound PrezimeIme column that Load sets as the display member. The same
			// rule is used for authors in the song grid.
			e.Row.Cells["PrezimeIme"].Value = e.Row.Cells["Prezime"].Value.ToString() == ""? e.Row.Cells["Ime"].Value.ToString() : e.Row.Cells["Prezime"].Value.ToString() + " " + e.Row.Cells["Ime"].Value.ToString();
		}

		private void cmbGlavniUrednik_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			e.Row.Cells["PrezimeIme"].Value = e.Row.Cells["Prezime"].Value.ToString() == ""? e.Row.Cells["Ime"].Value.ToString() : e.Row.Cells["Prezime"].Value.ToString() + " " + e.Row.Cells["Ime"].Value.ToString();
		}
		/// <summary>
		/// Focuses the grid, reapplies the RBR sort, and leaves exactly one row both active and
		/// selected.
		/// </summary>
		private void RefreshSelectedRow(int RBR)
		{
			this.grdSinopsis.Select();
			grdSinopsis.DisplayLayout.Bands[0].Columns["RBR"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;  
			grdSinopsis.Selected.Rows.Clear();
			// RBR here is a grid row index, not an RBR value. It must be less than Rows.Count.
			grdSinopsis.ActiveRow = grdSinopsis.Rows[RBR];
			grdSinopsis.Rows[grdSinopsis.ActiveRow.Index].Selected = true;
		}
		private void cmdInsert_Click(object sender, System.EventArgs e)
		{
			// -1 is passed when no song is preselected; on a successful pick the code uses DjeloID
			// as the chosen song and TempLibrary as its data.
			int DjeloID = -1;
			BazaPjesamaModule.Library TempLibrary = new BazaPjesamaModule.Library();
			//prikazuje dijalog za pjesme (odabir pjesme za emisiju)
			if (_djelaController.Choose(ref DjeloID, TempLibrary))
			{
				EmisijeModule.Data.DataAccess Data = new EmisijeModule.Data.DataAccess(BelveTro.Context.Connection);
				
				int InsertPoint;
				if (this.grdSinopsis.ActiveRow == null)
				{
					// With no active row the new song goes after the last row. With an active row
					// it goes right after that row. For example, with active index 2 InsertPoint
					// is 4, and the new row at index 3 is selected.
					InsertPoint = this.grdSinopsis.Rows.Count +1;
				}
				else
				{
					InsertPoint = this.grdSinopsis.ActiveRow.Index + 2;
				}
				
				// The chosen song's data is merged before the row is inserted, because
				// InitializeRow looks the song up in Djelo.
				this.emisijaData.Merge(TempLibrary, false, MissingSchemaAction.Ignore);				
				// InsertStavkaEmisije gets InsertPoint as the position of the new row in the list.
				Data.InsertStavkaEmisije(this.emisijaData, DjeloID, InsertPoint);
				// Start times are recalculated because every item after the insert point now
				// starts later.
				EmisijeModule.Data.DataAccess.CalculateStartTimes(this.emisijaData);
				// InsertPoint - 1 is the grid index of the new row. For example, with 3 rows and
				// no active row, InsertPoint is 4, so index 3, the new last row, is selected.
				RefreshSelectedRow(InsertPoint - 1);
			}
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			if (this.grdSinopsis.Selected.Rows.Count > 0)
			{
				EmisijeModule.Data.DataAccess TempDataAccess = new EmisijeModule.Data.DataAccess(BelveTro.Context.Connection);
				// The first selected row's RBR is the point at which rows are deleted and later
				// the base for choosing the row to reselect.
				int m_rbr = (int)this.grdSinopsis.Selected.Rows[0].Cells["RBR"].Value;
				if (this.grdSinopsis.Selected.Rows.Count > 1)
				{
					if (MessageBox.Show("Sigurno želite obrisati sve (" + this.grdSinopsis.Selected.Rows.Count.ToString() + ") označene redove?",
										"Upozorenje!", 
										MessageBoxButtons.YesNo, 
										MessageBoxIcon.Warning, 
										MessageBoxDefaultButton.Button1) == DialogResult.No)
					{
						return;
					}
					// Every pass deletes at the same RBR, the first selected one. This removes a
					// run of cnt rows starting there only if the remaining rows shift up to fill
					// that position.
					for (int i = 0, cnt = this.grdSinopsis.Selected.Rows.Count; i < cnt; i++)
					{
						TempDataAccess.DeleteRow(emisijaData, m_rbr);
					}
					// Treating RBR as index plus one, the decremented value is the index of the
					// row that moved into the freed place. Deleting RBR 3 of 5 gives index 2.
					// Deleting RBR 5 of 5 gives 4, which equals the new count, so index 3 is
					// selected.
					m_rbr--;
				}
				else
				{
					TempDataAccess.DeleteRow(emisijaData, m_rbr);
					m_rbr--;
				}
				// When no rows remain, nothing is selected.
				if (grdSinopsis.Rows.Count > 0)
				{
					// After the decrement m_rbr can equal the row count when the deleted rows were
					// at the end. In that case the row before it is selected.
					if (m_rbr == this.grdSinopsis.Rows.Count)
						RefreshSelectedRow(m_rbr-1);
					else
						RefreshSelectedRow(m_rbr);
					// Start times are only recalculated when some rows remain.
					EmisijeModule.Data.DataAccess.CalculateStartTimes(this.emisijaData);
				}
			}		
		}

		private void cmdEdit_Click(object sender, System.EventArgs e)
		{
			if (grdSinopsis.ActiveRow == null)
                return;
			int DjeloID = (int) grdSinopsis.ActiveRow.Cells["DjeloID"].Value;
			// Edit returning true is what triggers reloading the song by ID.
			if (_djelaController.Edit(DjeloID))
			{
				BazaPjesamaModule.Data.DataAccess TempDataAccess = new BazaPjesamaModule.Data.DataAccess(BelveTro.Context.Connection);
				BazaPjesamaModule.Library TempLibrary = new BazaPjesamaModule.Library();
				TempDataAccess.GetDjeloByID(TempLibrary, DjeloID);
				// Merge without preserving changes overwrites the dataset's existing rows that
				// share a key with the reloaded song.
				this.emisijaData.Merge(TempLibrary, false, MissingSchemaAction.Ignore);
				// The first refresh re-runs InitializeRow so the edited song's title, performer
				// and authors are read from the merged data again. The second refresh redraws the
				// rows.
				grdSinopsis.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow);
				grdSinopsis.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.RefreshDisplay);
			}
		}

		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("otvara prozor za pretraživanje varijanti pjesme koja je označena");
		}

        private void cmdUp_Click(object sender, System.EventArgs e)
		{
			if (this.grdSinopsis.Selected.Rows.Count > 0)
			{
				// The first and last selected rows are taken as the RBR bounds of the block to
				// move. This assumes the selection is ordered by RBR and has no gaps.
				int MinSelectedRBR = (int)this.grdSinopsis.Selected.Rows[0].Cells["RBR"].Value;
				// The block bounds come from RBR values, not row indexes.
				int MaxSelectedRBR = (int)this.grdSinopsis.Selected.Rows[this.grdSinopsis.Selected.Rows.Count - 1].Cells["RBR"].Value;

				EmisijeModule.Data.DataAccess.MoveDjeloEmisijeUp(this.emisijaData, MinSelectedRBR, MaxSelectedRBR);
				EmisijeModule.Data.DataAccess.CalculateStartTimes(this.emisijaData);
				// Reapplying the sort makes the grid reorder rows by their new RBR values; the
				// selection itself is not touched.
				grdSinopsis.DisplayLayout.Bands[0].Columns["RBR"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			}
        }

		private void cmdDown_Click(object sender, System.EventArgs e)
		{
			if (this.grdSinopsis.Selected.Rows.Count > 0)
			{
				int MinSelectedRBR = (int)this.grdSinopsis.Selected.Rows[0].Cells["RBR"].Value;
				int MaxSelectedRBR = (int)this.grdSinopsis.Selected.Rows[this.grdSinopsis.Selected.Rows.Count - 1].Cells["RBR"].Value;

				// Same as Up: move the block, recalculate start times, then resort.
				EmisijeModule.Data.DataAccess.MoveDjeloEmisijeDown(this.emisijaData, MinSelectedRBR, MaxSelectedRBR);
				EmisijeModule.Data.DataAccess.CalculateStartTimes(this.emisijaData);
                grdSinopsis.DisplayLayout.Bands[0].Columns["RBR"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			}
		}
				
        private void cmdSave_Click(object sender, System.EventArgs e)
		{
			// Only the name is checked; an empty name blocks saving and keeps the form open.
			if (this.txtNaziv.Text == null || this.txtNaziv.Text == "")
			{
				MessageBox.Show("Morate upisati naziv emisije", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtNaziv.Focus();
				// Save is the dialog's OK button, so the form would close after this click. This
				// flag makes the Closing handler cancel that one close.
				_cancelClose = true;
				return;
			}

			// The pending grid edits and header edits are committed before the dialog returns OK,
			// so the caller reads current values.
			_cmDjelaEmisije.EndCurrentEdit();
			// Song rows are committed before the header row.
			_cmEmisije.EndCurrentEdit();
        }

		private void cmbUrednik_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Tells timer_Elapsed which field to fill. The normal drop-down is cancelled so that
			// only the subject chooser is shown.
			_glavniUrednik = false;
			// The chooser cannot open inside BeforeDropDown, so the timer fires it right after
			// this handler returns.
			timer.Start();
			e.Cancel = true;
		}

		private void cmbGlavniUrednik_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same hand-off as cmbUrednik_BeforeDropDown, but it targets the chief editor field.
			_glavniUrednik = true;
			timer.Start();
			e.Cancel = true;
		}

		/// <summary>
		/// Runs one tick after a combo's BeforeDropDown was cancelled, so the chooser dialog opens
		/// outside the combo's own event. SynchronizingObject is the form, so this runs on the UI
		/// thread, and AutoReset is false, so it fires once per Start.
		/// </summary>
		private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			int SubjektID;
			// Receives the chosen subject's data, which is merged only if a subject was picked.
			BazaPjesamaModule.Library TempLibrary = new BazaPjesamaModule.Library();
			if (_glavniUrednik) //glavni urednik
			{
				if (CurrentEmisija.IsGlavniUrednikIDNull())
				{
					// -1 is passed to the chooser when the show has no chief editor yet.
					SubjektID = -1;
				}
				else
				{
					SubjektID = CurrentEmisija.GlavniUrednikID;
				}

				// Choose returns true on a pick; SubjektID, passed by ref, then holds the chosen
				// subject.
				if (_subjektiController.Choose(ref SubjektID, TempLibrary))
				{
					// The chosen subject is merged into Subjekti first, so the combo can find a
					// row for the new ID. Refresh then pushes the changed row value back to the
					// bound combos.
					emisijaData.Merge(TempLibrary, false, MissingSchemaAction.Ignore);
					CurrentEmisija.GlavniUrednikID = SubjektID;
					this._cmEmisije.Refresh();
				}
			}
			else //urednik
			{
				// Same steps as the chief editor branch, applied to UrednikID.
				if (CurrentEmisija.IsUrednikIDNull())
				{
					SubjektID = -1;
				}
				else
				{
					SubjektID = CurrentEmisija.UrednikID;
				}

				if (_subjektiController.Choose(ref SubjektID, TempLibrary))
				{
					emisijaData.Merge(TempLibrary, false, MissingSchemaAction.Ignore);
					CurrentEmisija.UrednikID = SubjektID;
					this._cmEmisije.Refresh();
				}
			}
		}

		private EmisijaData.EmisijaRow CurrentEmisija
		{
			get
			{
				// The show row is the one at the currency manager's position, so _cmEmisije must
				// already be set from Load.
				return this.emisijaData.Emisija[this._cmEmisije.Position];
			}
		}

		private void EmisijaForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The flag is reset so that Cancel and later closes are not blocked.
			e.Cancel = _cancelClose;
			_cancelClose = false;
		}

		#region IUIElementDrawFilter Members

		public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			// Only the grid's main element with a background image is drawn here; every other
			// element returns false and is drawn normally.
			if (drawParams.Element is Infragistics.Win.UltraWinGrid.UltraGridUIElement && drawParams.AppearanceData.ImageBackground != null)
			{
				Graphics g = drawParams.Graphics;

				Image anImage = drawParams.AppearanceData.ImageBackground;

				// The image is placed 125 px from the right edge and 85 px from the bottom edge of
				// the grid element. For example, a 652-wide grid and a 100-wide image give x =
				// 427.
				int xCoordinate = drawParams.Element.Rect.Width - drawParams.AppearanceData.ImageBackground.Width - 125;
				int yCoordinate = drawParams.Element.Rect.Height - drawParams.AppearanceData.ImageBackground.Height - 85;
                
				g.DrawImage(anImage, xCoordinate, yCoordinate);
				// Returning true skips the grid's own background-image drawing.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the BeforeDrawImageBackground phase is filtered, so DrawElement is called for that
		/// phase alone.
		/// </summary>
		public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			return Infragistics.Win.DrawPhase.BeforeDrawImageBackground;
		}

		#endregion
	}
}
