/*
 * Hosts four lazily built browse forms behind tabs keyed "djela", "albumi", "subjekti" and
 * "izdavaci", plus a hidden "idovi" tab that opens or adds records by a typed ID. The first
 * selection of a tab builds its GenericBrowseForm from a controller fetched in the constructor.
 * ShowTool then sets the per-tab toolbar tools from that form's permission flags. Toolbar clicks
 * arrive through moduleController and are routed by tool key to the matching form field, so a form
 * must exist before its tools are used. The browse forms report back through OnToolChange, which
 * toggles the selected tab's delete tool.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using BazaPjesamaModule.Controllers;
using BazaPjesamaModule.Data;
using BelveTro;
using BelveTro.Common;
using BelveTro.Common.UI;
using BelveTro.UI;
using BazaPjesamaModule.Modules;

namespace BazaPjesamaModule.UI
{
	/// <summary>
	/// Tabbed browser over songs, albums, subjects and publishers with one shared toolbar whose
	/// tools are switched per tab.
	/// </summary>
	public class BazaPjesamaView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the ID returned by the latest Add from any of the four "new" buttons; -1 until one
		/// has run.
		/// </summary>
		int _objectID = -1;
		/// <summary>
		/// One flag per tab, set once its browse form has been created and placed in its panel.
		/// </summary>
		bool _isDjelaControllerLoaded = false;
		bool _isAlbumiControllerLoaded = false;
		bool _isSubjektiControllerLoaded = false;
		bool _isIzdavaciControllerLoaded = false;
		/// <summary>
		/// Controllers kept from construction so each lazily built browse form reuses the same
		/// instance.
		/// </summary>
		IController _djelaController;
		IController _albumiController;
		IController _subjektiController;
		IController _izdavaciController;
		Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabDjela;
		System.Windows.Forms.Panel panel1;
		Infragistics.Win.Misc.UltraButton cmdNewSubjekt;
		Infragistics.Win.Misc.UltraButton cmdOpenSubjekt;
		Infragistics.Win.Misc.UltraButton cmdNewIzdavac;
		Infragistics.Win.Misc.UltraButton cmdOpenIzdavac;
		Infragistics.Win.Misc.UltraButton cmdNewIzdanje;
		Infragistics.Win.Misc.UltraButton cmdOpenIzdanje;
		Infragistics.Win.Misc.UltraButton cmdNewDjelo;
		Infragistics.Win.Misc.UltraButton cmdOpenDjelo;
		/// <summary>
		/// Free text read by the four open handlers on the "idovi" tab and turned into an ID with
		/// int.Parse.
		/// </summary>
		Infragistics.Win.UltraWinEditors.UltraTextEditor txtID;
		Infragistics.Win.Misc.UltraLabel ultraLabel1;
		System.Windows.Forms.Panel panelPjesme;
		Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabOdabir;
		/// <summary>
		/// Its SelectedTabChanged event drives both the lazy building of the browse forms and the
		/// toolbar switching.
		/// </summary>
		Infragistics.Win.UltraWinTabControl.UltraTabControl tabBrowser;
		Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabAlbumi;
		Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabSubjekti;
		Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabIzdavaci;
		System.Windows.Forms.Panel panelAlbumi;
		System.Windows.Forms.Panel panelIzdavaci;
		System.Windows.Forms.Panel panelSubjekti;
		/// <summary>
		/// Null until the matching tab is first selected.
		/// </summary>
		private BelveTro.Common.UI.GenericBrowseForm frmDjela;
		private BelveTro.Common.UI.GenericBrowseForm frmAlbumi;
		private BelveTro.Common.UI.GenericBrowseForm frmSubjekti;
		private BelveTro.Common.UI.GenericBrowseForm frmIzdavaci;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// One manager holds all fourteen ButtonTools; switching tabs only changes their
		/// SharedProps.Visible and never adds or removes tools.
		/// </summary>
		Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BazaPjesamaView_Toolbars_Dock_Area_Left;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BazaPjesamaView_Toolbars_Dock_Area_Right;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BazaPjesamaView_Toolbars_Dock_Area_Top;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BazaPjesamaView_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Receives the toolbar in InitializeComponent and raises ToolClicked, which
		/// moduleController_ToolClicked handles.
		/// </summary>
		private ModuleController moduleController;
		private Hashtable _customTools = new Hashtable();
		public Library library;

		/// <summary>
		/// All four controllers are fetched from Context.Connection up front, before the designer
		/// code runs, so a connection must already exist when the view is created. They are handed
		/// to the browse forms later, on the first visit to each tab.
		/// </summary>
		public BazaPjesamaView()
		{
			// The ID-tab handlers below call GetController again on each click rather than reading
			// these fields.
			_djelaController = Controllers.Djela.GetController(Context.Connection);
			_albumiController = Controllers.Izdanja.GetController(Context.Connection);
			_subjektiController = Controllers.Subjekti.GetController(Context.Connection);
			_izdavaciController = Controllers.Izdavaci.GetController(Context.Connection);
			
			// Runs after the controllers are set, so any tab selection handled once the designer
			// wires tabBrowser_SelectedTabChanged finds them ready.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The toolbar and moduleController were created with this.components as their
			// container, so disposing components also disposes them.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the base Form releases its own handle and child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newPjesma");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BazaPjesamaView));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("editPjesma");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("deletePjesma");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newAlbum");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("editAlbum");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("deleteAlbum");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newSubjekt");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("editSubjekt");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("deleteSubjekt");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newIzdavac");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("editIzdavac");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("deleteIzdavac");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("editSvojstva");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sjedinjavanje");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.tabDjela = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panelPjesme = new System.Windows.Forms.Panel();
			this.tabAlbumi = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panelAlbumi = new System.Windows.Forms.Panel();
			this.tabSubjekti = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panelSubjekti = new System.Windows.Forms.Panel();
			this.tabIzdavaci = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panelIzdavaci = new System.Windows.Forms.Panel();
			this.tabOdabir = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdNewSubjekt = new Infragistics.Win.Misc.UltraButton();
			this.cmdOpenSubjekt = new Infragistics.Win.Misc.UltraButton();
			this.cmdNewIzdavac = new Infragistics.Win.Misc.UltraButton();
			this.cmdOpenIzdavac = new Infragistics.Win.Misc.UltraButton();
			this.cmdNewIzdanje = new Infragistics.Win.Misc.UltraButton();
			this.cmdOpenIzdanje = new Infragistics.Win.Misc.UltraButton();
			this.cmdNewDjelo = new Infragistics.Win.Misc.UltraButton();
			this.cmdOpenDjelo = new Infragistics.Win.Misc.UltraButton();
			this.tabBrowser = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._BazaPjesamaView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BazaPjesamaView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BazaPjesamaView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.moduleController = new BazaPjesamaModule.Modules.ModuleController(this.components);
			this.library = new Library();
			this.tabDjela.SuspendLayout();
			this.tabAlbumi.SuspendLayout();
			this.tabSubjekti.SuspendLayout();
			this.tabIzdavaci.SuspendLayout();
			this.tabOdabir.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabBrowser)).BeginInit();
			this.tabBrowser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolbar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.library)).BeginInit();
			this.SuspendLayout();
			// 
			// tabDjela
			// 
			this.tabDjela.Controls.Add(this.panelPjesme);
			this.tabDjela.Location = new System.Drawing.Point(1, 20);
			this.tabDjela.Name = "tabDjela";
			this.tabDjela.Size = new System.Drawing.Size(782, 517);
			// 
			// panelPjesme
			// 
			this.panelPjesme.BackColor = System.Drawing.Color.White;
			this.panelPjesme.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPjesme.Location = new System.Drawing.Point(0, 0);
			this.panelPjesme.Name = "panelPjesme";
			this.panelPjesme.Size = new System.Drawing.Size(782, 517);
			this.panelPjesme.TabIndex = 0;
			// 
			// tabAlbumi
			// 
			this.tabAlbumi.Controls.Add(this.panelAlbumi);
			this.tabAlbumi.Location = new System.Drawing.Point(-10000, -10000);
			this.tabAlbumi.Name = "tabAlbumi";
			this.tabAlbumi.Size = new System.Drawing.Size(782, 517);
			// 
			// panelAlbumi
			// 
			this.panelAlbumi.BackColor = System.Drawing.Color.White;
			this.panelAlbumi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAlbumi.Location = new System.Drawing.Point(0, 0);
			this.panelAlbumi.Name = "panelAlbumi";
			this.panelAlbumi.Size = new System.Drawing.Size(782, 517);
			this.panelAlbumi.TabIndex = 0;
			// 
			// tabSubjekti
			// 
			this.tabSubjekti.Controls.Add(this.panelSubjekti);
			this.tabSubjekti.Location = new System.Drawing.Point(-10000, -10000);
			this.tabSubjekti.Name = "tabSubjekti";
			this.tabSubjekti.Size = new System.Drawing.Size(782, 517);
			// 
			// panelSubjekti
			// 
			this.panelSubjekti.BackColor = System.Drawing.Color.White;
			this.panelSubjekti.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSubjekti.Location = new System.Drawing.Point(0, 0);
			this.panelSubjekti.Name = "panelSubjekti";
			this.panelSubjekti.Size = new System.Drawing.Size(782, 517);
			this.panelSubjekti.TabIndex = 0;
			// 
			// tabIzdavaci
			// 
			this.tabIzdavaci.Controls.Add(this.panelIzdavaci);
			this.tabIzdavaci.Location = new System.Drawing.Point(-10000, -10000);
			this.tabIzdavaci.Name = "tabIzdavaci";
			this.tabIzdavaci.Size = new System.Drawing.Size(782, 517);
			// 
			// panelIzdavaci
			// 
			this.panelIzdavaci.BackColor = System.Drawing.Color.White;
			this.panelIzdavaci.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelIzdavaci.Location = new System.Drawing.Point(0, 0);
			this.panelIzdavaci.Name = "panelIzdavaci";
			this.panelIzdavaci.Size = new System.Drawing.Size(782, 517);
			this.panelIzdavaci.TabIndex = 0;
			// 
			// tabOdabir
			// 
			this.tabOdabir.Controls.Add(this.panel1);
			this.tabOdabir.Location = new System.Drawing.Point(-10000, -10000);
			this.tabOdabir.Name = "tabOdabir";
			this.tabOdabir.Size = new System.Drawing.Size(782, 517);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.txtID);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Controls.Add(this.cmdNewSubjekt);
			this.panel1.Controls.Add(this.cmdOpenSubjekt);
			this.panel1.Controls.Add(this.cmdNewIzdavac);
			this.panel1.Controls.Add(this.cmdOpenIzdavac);
			this.panel1.Controls.Add(this.cmdNewIzdanje);
			this.panel1.Controls.Add(this.cmdOpenIzdanje);
			this.panel1.Controls.Add(this.cmdNewDjelo);
			this.panel1.Controls.Add(this.cmdOpenDjelo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(782, 517);
			this.panel1.TabIndex = 0;
			// 
			// txtID
			// 
			this.txtID.Location = new System.Drawing.Point(40, 8);
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(152, 21);
			this.txtID.TabIndex = 26;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(32, 16);
			this.ultraLabel1.TabIndex = 25;
			this.ultraLabel1.Text = "ID:";
			// 
			// cmdNewSubjekt
			// 
			this.cmdNewSubjekt.Location = new System.Drawing.Point(328, 104);
			this.cmdNewSubjekt.Name = "cmdNewSubjekt";
			this.cmdNewSubjekt.Size = new System.Drawing.Size(116, 24);
			this.cmdNewSubjekt.TabIndex = 24;
			this.cmdNewSubjekt.Text = "Novi subjekt";
			this.cmdNewSubjekt.Click += new System.EventHandler(this.cmdNewSubjekt_Click);
			// 
			// cmdOpenSubjekt
			// 
			this.cmdOpenSubjekt.Location = new System.Drawing.Point(204, 104);
			this.cmdOpenSubjekt.Name = "cmdOpenSubjekt";
			this.cmdOpenSubjekt.Size = new System.Drawing.Size(116, 24);
			this.cmdOpenSubjekt.TabIndex = 23;
			this.cmdOpenSubjekt.Text = "Otvori subjekt";
			this.cmdOpenSubjekt.Click += new System.EventHandler(this.cmdOpenSubjekt_Click);
			// 
			// cmdNewIzdavac
			// 
			this.cmdNewIzdavac.Location = new System.Drawing.Point(328, 72);
			this.cmdNewIzdavac.Name = "cmdNewIzdavac";
			this.cmdNewIzdavac.Size = new System.Drawing.Size(116, 24);
			this.cmdNewIzdavac.TabIndex = 22;
			this.cmdNewIzdavac.Text = "Novi izdavač";
			this.cmdNewIzdavac.Click += new System.EventHandler(this.cmdNewIzdavac_Click);
			// 
			// cmdOpenIzdavac
			// 
			this.cmdOpenIzdavac.Location = new System.Drawing.Point(204, 72);
			this.cmdOpenIzdavac.Name = "cmdOpenIzdavac";
			this.cmdOpenIzdavac.Size = new System.Drawing.Size(116, 24);
			this.cmdOpenIzdavac.TabIndex = 21;
			this.cmdOpenIzdavac.Text = "Otvori izdavač";
			this.cmdOpenIzdavac.Click += new System.EventHandler(this.cmdOpenIzdavac_Click);
			// 
			// cmdNewIzdanje
			// 
			this.cmdNewIzdanje.Location = new System.Drawing.Point(328, 40);
			this.cmdNewIzdanje.Name = "cmdNewIzdanje";
			this.cmdNewIzdanje.Size = new System.Drawing.Size(116, 24);
			this.cmdNewIzdanje.TabIndex = 20;
			this.cmdNewIzdanje.Text = "Novo izdanje";
			this.cmdNewIzdanje.Click += new System.EventHandler(this.cmdNewIzdanje_Click);
			// 
			// cmdOpenIzdanje
			// 
			this.cmdOpenIzdanje.Location = new System.Drawing.Point(204, 40);
			this.cmdOpenIzdanje.Name = "cmdOpenIzdanje";
			this.cmdOpenIzdanje.Size = new System.Drawing.Size(116, 24);
			this.cmdOpenIzdanje.TabIndex = 19;
			this.cmdOpenIzdanje.Text = "Otvori izdanje";
			this.cmdOpenIzdanje.Click += new System.EventHandler(this.cmdOpenIzdanje_Click);
			// 
			// cmdNewDjelo
			// 
			this.cmdNewDjelo.Location = new System.Drawing.Point(328, 8);
			this.cmdNewDjelo.Name = "cmdNewDjelo";
			this.cmdNewDjelo.Size = new System.Drawing.Size(116, 24);
			this.cmdNewDjelo.TabIndex = 18;
			this.cmdNewDjelo.Text = "Novo djelo";
			this.cmdNewDjelo.Click += new System.EventHandler(this.cmdNewDjelo_Click);
			// 
			// cmdOpenDjelo
			// 
			this.cmdOpenDjelo.Location = new System.Drawing.Point(204, 8);
			this.cmdOpenDjelo.Name = "cmdOpenDjelo";
			this.cmdOpenDjelo.Size = new System.Drawing.Size(116, 24);
			this.cmdOpenDjelo.TabIndex = 17;
			this.cmdOpenDjelo.Text = "Otvori djelo";
			this.cmdOpenDjelo.Click += new System.EventHandler(this.cmdOpenDjelo_Click);
			// 
			// tabBrowser
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.White;
			this.tabBrowser.Appearance = appearance1;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			this.tabBrowser.ClientAreaAppearance = appearance2;
			this.tabBrowser.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabBrowser.Controls.Add(this.tabOdabir);
			this.tabBrowser.Controls.Add(this.tabDjela);
			this.tabBrowser.Controls.Add(this.tabAlbumi);
			this.tabBrowser.Controls.Add(this.tabSubjekti);
			this.tabBrowser.Controls.Add(this.tabIzdavaci);
			this.tabBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabBrowser.HotTrack = true;
			this.tabBrowser.Location = new System.Drawing.Point(0, 0);
			this.tabBrowser.Name = "tabBrowser";
			this.tabBrowser.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabBrowser.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.tabBrowser.Size = new System.Drawing.Size(784, 538);
			this.tabBrowser.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.StateButtons;
			this.tabBrowser.SupportThemes = false;
			this.tabBrowser.TabIndex = 21;
			ultraTab2.Key = "djela";
			ultraTab2.TabPage = this.tabDjela;
			ultraTab2.Text = "Popis pjesama";
			ultraTab3.Key = "albumi";
			ultraTab3.TabPage = this.tabAlbumi;
			ultraTab3.Text = "Popis albuma";
			ultraTab4.Key = "subjekti";
			ultraTab4.TabPage = this.tabSubjekti;
			ultraTab4.Text = "Popis subjekata";
			ultraTab5.Key = "izdavaci";
			ultraTab5.TabPage = this.tabIzdavaci;
			ultraTab5.Text = "Popis izdavača";
			ultraTab6.Key = "idovi";
			ultraTab6.TabPage = this.tabOdabir;
			ultraTab6.Text = "Odabir po ID-u";
			ultraTab6.Visible = false;
			this.tabBrowser.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																								 ultraTab2,
																								 ultraTab3,
																								 ultraTab4,
																								 ultraTab5,
																								 ultraTab6});
			this.tabBrowser.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.tabBrowser.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabBrowser_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(782, 517);
			// 
			// toolbar
			// 
			this.toolbar.DesignerFlags = 1;
			this.toolbar.DockWithinContainer = this;
			this.toolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbar.ShowFullMenusDelay = 500;
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonTool1.SharedProps.Caption = "Dodaj novu pjesmu";
			buttonTool1.SharedProps.Category = "Pjesme";
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool2.SharedProps.Caption = "Izmjeni odabranu pjesmu";
			buttonTool2.SharedProps.Category = "Pjesme";
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance5;
			buttonTool3.SharedProps.Caption = "Obriši odabranu pjesmu";
			buttonTool3.SharedProps.Category = "Pjesme";
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonTool4.SharedProps.Caption = "Dodaj novi album";
			buttonTool4.SharedProps.Category = "Albumi";
			buttonTool4.SharedProps.Visible = false;
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance7;
			buttonTool5.SharedProps.Caption = "Izmjeni odabrani album";
			buttonTool5.SharedProps.Category = "Albumi";
			buttonTool5.SharedProps.Visible = false;
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance8;
			buttonTool6.SharedProps.Caption = "Obriši odabrani album";
			buttonTool6.SharedProps.Category = "Albumi";
			buttonTool6.SharedProps.Visible = false;
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonTool7.SharedProps.Caption = "Dodaj novog subjekta";
			buttonTool7.SharedProps.Category = "Subjekti";
			buttonTool7.SharedProps.Visible = false;
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance10;
			buttonTool8.SharedProps.Caption = "Izmjeni odabrani subjekt";
			buttonTool8.SharedProps.Category = "Subjekti";
			buttonTool8.SharedProps.Visible = false;
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance11;
			buttonTool9.SharedProps.Caption = "Obriši odabrani subjekt";
			buttonTool9.SharedProps.Category = "Subjekti";
			buttonTool9.SharedProps.Visible = false;
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance12;
			buttonTool10.SharedProps.Caption = "Dodaj novog izdavača";
			buttonTool10.SharedProps.Category = "Izdavači";
			buttonTool10.SharedProps.Visible = false;
			appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
			buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance13;
			buttonTool11.SharedProps.Caption = "Izmjeni odabranog izdavača";
			buttonTool11.SharedProps.Category = "Izdavači";
			buttonTool11.SharedProps.Visible = false;
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance14;
			buttonTool12.SharedProps.Caption = "Obriši odabranog izdavača";
			buttonTool12.SharedProps.Category = "Izdavači";
			buttonTool12.SharedProps.Visible = false;
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance15;
			buttonTool13.SharedProps.Caption = "Ažuriranje svojstava";
			buttonTool13.SharedProps.Category = "Baze podataka";
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance16;
			buttonTool14.SharedProps.Caption = "Sjedinjavanje";
			buttonTool14.SharedProps.Category = "Subjekti";
			this.toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							buttonTool1,
																							buttonTool2,
																							buttonTool3,
																							buttonTool4,
																							buttonTool5,
																							buttonTool6,
																							buttonTool7,
																							buttonTool8,
																							buttonTool9,
																							buttonTool10,
																							buttonTool11,
																							buttonTool12,
																							buttonTool13,
																							buttonTool14});
			this._BazaPjesamaView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BazaPjesamaView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._BazaPjesamaView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BazaPjesamaView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BazaPjesamaView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._BazaPjesamaView_Toolbars_Dock_Area_Left.Name = "_BazaPjesamaView_Toolbars_Dock_Area_Left";
			this._BazaPjesamaView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 538);
			this._BazaPjesamaView_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbar;
			// 
			// _BazaPjesamaView_Toolbars_Dock_Area_Right
			// 
			this._BazaPjesamaView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BazaPjesamaView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._BazaPjesamaView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BazaPjesamaView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BazaPjesamaView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(784, 0);
			this._BazaPjesamaView_Toolbars_Dock_Area_Right.Name = "_BazaPjesamaView_Toolbars_Dock_Area_Right";
			this._BazaPjesamaView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 538);
			this._BazaPjesamaView_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbar;
			// 
			// _BazaPjesamaView_Toolbars_Dock_Area_Top
			// 
			this._BazaPjesamaView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BazaPjesamaView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._BazaPjesamaView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BazaPjesamaView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BazaPjesamaView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._BazaPjesamaView_Toolbars_Dock_Area_Top.Name = "_BazaPjesamaView_Toolbars_Dock_Area_Top";
			this._BazaPjesamaView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(784, 0);
			this._BazaPjesamaView_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbar;
			// 
			// _BazaPjesamaView_Toolbars_Dock_Area_Bottom
			// 
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 538);
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom.Name = "_BazaPjesamaView_Toolbars_Dock_Area_Bottom";
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(784, 0);
			this._BazaPjesamaView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbar;
			// 
			// moduleController
			// 
			this.moduleController.Tools = this.toolbar;
			this.moduleController.ToolClicked += new BazaPjesamaModule.Modules.ModuleController.OnToolClicked(this.moduleController_ToolClicked);
			// 
			// library
			// 
			this.library.DataSetName = "Library";
			this.library.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// BazaPjesamaView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(784, 538);
			this.Controls.Add(this.tabBrowser);
			this.Controls.Add(this._BazaPjesamaView_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._BazaPjesamaView_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._BazaPjesamaView_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._BazaPjesamaView_Toolbars_Dock_Area_Bottom);
			this.Name = "BazaPjesamaView";
			this.Text = "BazaPjesamaView";
			this.Load += new System.EventHandler(this.BazaPjesamaView_Load);
			this.tabDjela.ResumeLayout(false);
			this.tabAlbumi.ResumeLayout(false);
			this.tabSubjekti.ResumeLayout(false);
			this.tabIzdavaci.ResumeLayout(false);
			this.tabOdabir.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabBrowser)).EndInit();
			this.tabBrowser.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolbar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.library)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// editSvojstva is shown only to users holding the "stat_svojstva_edit" key. Since ShowTool
		/// never changes it, this choice holds for the life of the form.
		/// </summary>
		private void BazaPjesamaView_Load(object sender, System.EventArgs e)
		{
			if (Context.User.HasKey("stat_svojstva_edit"))
			{
				this.toolbar.Tools["editSvojstva"].SharedProps.Visible = true;
			}
			else
			{
				this.toolbar.Tools["editSvojstva"].SharedProps.Visible = false;
			}
		}

		
		#region cmdOpenSubjekt
		/// <summary>
		/// These open and new buttons sit on the "idovi" tab, which the designer creates hidden.
		/// </summary>
		private void cmdOpenSubjekt_Click(object sender, System.EventArgs e)
		{
			// Only an empty field is rejected. int.Parse throws FormatException for text that is
			// not a whole number, and OverflowException outside the Int32 range, for example
			// "3000000000". The same holds for the other open handlers.
			if (this.txtID.Text == "")
			{
				// Nothing is opened; the handler stops here and txtID keeps its empty text.
				MessageBox.Show("ID polje mora biti popunjeno");
				return;
			}
			// No range check is made here, so 0 or a negative number parsed from txtID is passed
			// to Edit unchanged.
			Subjekti.GetController(Context.Connection).Edit(int.Parse(this.txtID.Text));
		}


		#endregion

		#region cmdNewSubjekt
		/// <summary>
		/// Reads nothing from txtID; Add needs no ID and reports the new one through its out
		/// parameter.
		/// </summary>
		private void cmdNewSubjekt_Click(object sender, System.EventArgs e)
		{
			// The new record's ID overwrites _objectID, as in the other three "new" handlers.
			Subjekti.GetController(Context.Connection).Add(out this._objectID);
		}
		#endregion

		#region cmdOpenIzdavac
		private void cmdOpenIzdavac_Click(object sender, System.EventArgs e)
		{
			if (this.txtID.Text == "")
			{
				MessageBox.Show("ID polje mora biti popunjeno");
				return;
			}
			// This is the same GetController call the constructor makes for the izdavaci tab,
			// repeated on each click.
			Izdavaci.GetController(Context.Connection).Edit(int.Parse(this.txtID.Text));
		}


		#endregion

		#region cmdNewIzdavac
		private void cmdNewIzdavac_Click(object sender, System.EventArgs e)
		{
			// A later "new" click on any of the four buttons replaces this value in _objectID.
			Izdavaci.GetController(Context.Connection).Add(out this._objectID);
		}
		#endregion

		#region cmdOpenIzdanje
		private void cmdOpenIzdanje_Click(object sender, System.EventArgs e)
		{
			if (this.txtID.Text == "")
			{
				MessageBox.Show("ID polje mora biti popunjeno");
				return;
			}
			// Izdanja is the controller type the constructor fetches for the albumi tab, not a
			// separate albums type.
			Izdanja.GetController(Context.Connection).Edit(int.Parse(this.txtID.Text));
		}


		#endregion

		#region cmdNewIzdanje
		private void cmdNewIzdanje_Click(object sender, System.EventArgs e)
		{
			// Fills _objectID through the out parameter, the same way the other three "new"
			// handlers do.
			Izdanja.GetController(Context.Connection).Add(out this._objectID);
		}
		#endregion

		#region cmdOpenDjelo
		private void cmdOpenDjelo_Click(object sender, System.EventArgs e)
		{
			if (this.txtID.Text == "")
			{
				MessageBox.Show("ID polje mora biti popunjeno");
				return;
			}
			// Djela is the controller type behind the djela tab, fetched anew here with the
			// current Context.Connection.
			Djela.GetController(Context.Connection).Edit(int.Parse(this.txtID.Text));
		}


		#endregion

		#region cmdNewDjelo
		private void cmdNewDjelo_Click(object sender, System.EventArgs e)
		{
			// Like the other "new" handlers, it does not refresh or switch to any browse tab
			// afterwards.
			Djela.GetController(Context.Connection).Add(out this._objectID);
		}
		#endregion
		
	

		/// <summary>
		/// The target tool is chosen by the currently selected tab, not by which form raised the
		/// event. Only the "delete" key is handled; other keys and tabs with no case are ignored.
		/// </summary>
		private void GenericBrowse_OnToolChange(bool visible, string key)
		{			
			
			// For example, with the subjekti tab selected, a call of (false, "delete") hides
			// deleteSubjekt and leaves the other three delete tools as they are.
			switch(this.tabBrowser.SelectedTab.Key)
			{
				case "djela":
					switch(key)
					{
						case "delete":
						this.toolbar.Tools["deletePjesma"].SharedProps.Visible = visible;
						break;
					}
					break;
				case "albumi":
					switch(key)
					{
						case "delete":
						this.toolbar.Tools["deleteAlbum"].SharedProps.Visible = visible;
						break;
					}
					break;
				case "subjekti":
					switch(key)
					{
						case "delete":
						this.toolbar.Tools["deleteSubjekt"].SharedProps.Visible = visible;
						break;
					}
					break;
				case "izdavaci":
					switch(key)
					{
						case "delete":
						this.toolbar.Tools["deleteIzdavac"].SharedProps.Visible = visible;
						break;
					}
					break;
			}			
		}

		
		/// <summary>
		/// These keys must match the ButtonTool keys created in InitializeComponent; a key with no
		/// case does nothing.
		/// </summary>
		private void moduleController_ToolClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Each form case needs its form field to be set, which happens only on the first
			// selection of that form's tab; the Pjesme tools and Sjedinjavanje are not hidden by
			// the designer.
			switch(e.Tool.Key)
			{
				case "newPjesma":
					// NoviObject, IzmjeniObject and ObrisiObject are called on the browse form, so
					// the form's own permission and selection handling applies.
					this.frmDjela.NoviObject();
					break;
				case "editPjesma":
					this.frmDjela.IzmjeniObject();
					break;
				case "deletePjesma":
					this.frmDjela.ObrisiObject();
					break;
				case "newAlbum":
					this.frmAlbumi.NoviObject();
					break;
				case "editAlbum":
					this.frmAlbumi.IzmjeniObject();
					break;
				case "deleteAlbum":
					this.frmAlbumi.ObrisiObject();
					break;
				case "newSubjekt":
					this.frmSubjekti.NoviObject();
					break;
				case "editSubjekt":
					this.frmSubjekti.IzmjeniObject();
					break;
				case "deleteSubjekt":
					this.frmSubjekti.ObrisiObject();
					break;
				case "newIzdavac":
					this.frmIzdavaci.NoviObject();
					break;
				case "editIzdavac":
					this.frmIzdavaci.IzmjeniObject();
					break;
				case "deleteIzdavac":
					this.frmIzdavaci.ObrisiObject();
					break;
				case "editSvojstva":
					// Properties are loaded into the dialog's own dataset and written back only
					// when the dialog returns OK; any other result discards the edits.
					SvojstvaForm frmSvojstva = new SvojstvaForm();
					// GetSvojstva fills the dialog's library dataset before ShowDialog, so the
					// dialog opens with the current data already loaded.
					DataAccess data = new DataAccess(Context.Connection);                
					data.GetSvojstva(frmSvojstva.library);

					if (frmSvojstva.ShowDialog() == DialogResult.OK)
					{   
						data.UpdateLibrary(frmSvojstva.library);                 									
					}
					break;
				// The cast needs the subjekti form's controller to be a Subjekti, otherwise it
				// throws InvalidCastException.
				case "Sjedinjavanje":
					((Subjekti)this.frmSubjekti.Controller).MergeSubjekt();
					break;
			}					
		}		

		/// <summary>
		/// Every case sets the visibility of every tab-specific tool, so no tool from the previous
		/// tab stays on screen. A key with no case, such as "idovi", leaves the toolbar as it was.
		/// editSvojstva is never touched here; only the Load handler sets it.
		/// </summary>
		private void ShowTool(string toolKey)
		{
			// The keys are the tab keys from InitializeComponent, so the caller passes the
			// selected tab's key straight in.
			switch(toolKey)
			{
				case "djela":
					// CanNewItem was set from the user's stat_bazapjesama_djelo_new key when
					// frmDjela was built. For example, a user holding only the djelo_edit key sees
					// editPjesma and no other tool from this tab.
					if (this.frmDjela.CanNewItem)
					{
						((ButtonTool)(this.toolbar.Tools["newPjesma"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["newPjesma"])).SharedProps.Visible = false;
					}

					if (this.frmDjela.CanEditItem)
					{
						((ButtonTool)(this.toolbar.Tools["editPjesma"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["editPjesma"])).SharedProps.Visible = false;
					}

					// GenericBrowse_OnToolChange can later change deletePjesma again while this
					// tab stays selected, so this value holds only until the form raises
					// OnToolChange.
					if (this.frmDjela.CanDeleteItem)
					{
						((ButtonTool)(this.toolbar.Tools["deletePjesma"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["deletePjesma"])).SharedProps.Visible = false;
					}

					 
					((ButtonTool)(this.toolbar.Tools["newAlbum"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editAlbum"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteAlbum"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["newSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["Sjedinjavanje"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["newIzdavac"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editIzdavac"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteIzdavac"])).SharedProps.Visible = false;

					break;
				// Each tab's own tools are read from its form, and the tools of the other three
				// tabs are hidden, so the order of the blocks inside a case does not matter.
				case "albumi":
					((ButtonTool)(this.toolbar.Tools["newPjesma"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editPjesma"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deletePjesma"])).SharedProps.Visible = false;

					// frmAlbumi must already be built here; tabBrowser_SelectedTabChanged builds
					// it before calling ShowTool.
					if (this.frmAlbumi.CanNewItem)
					{
						((ButtonTool)(this.toolbar.Tools["newAlbum"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["newAlbum"])).SharedProps.Visible = false;
					}

					if (this.frmAlbumi.CanEditItem)
					{
						((ButtonTool)(this.toolbar.Tools["editAlbum"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["editAlbum"])).SharedProps.Visible = false;
					}

					if (this.frmAlbumi.CanDeleteItem)
					{
						((ButtonTool)(this.toolbar.Tools["deleteAlbum"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["deleteAlbum"])).SharedProps.Visible = false;
					}

					
					((ButtonTool)(this.toolbar.Tools["newSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["Sjedinjavanje"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["newIzdavac"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editIzdavac"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteIzdavac"])).SharedProps.Visible = false;

					break;
				// Sjedinjavanje is set visible in this case with no permission check, and it is
				// the only tool this method shows without reading a Can flag.
				case "subjekti":
					((ButtonTool)(this.toolbar.Tools["newPjesma"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editPjesma"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deletePjesma"])).SharedProps.Visible = false;

					((ButtonTool)(this.toolbar.Tools["newAlbum"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editAlbum"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteAlbum"])).SharedProps.Visible = false;

					if (this.frmSubjekti.CanNewItem)
					{
						((ButtonTool)(this.toolbar.Tools["newSubjekt"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["newSubjekt"])).SharedProps.Visible = false;
					}

					if (this.frmSubjekti.CanEditItem)
					{
						((ButtonTool)(this.toolbar.Tools["editSubjekt"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["editSubjekt"])).SharedProps.Visible = false;
					}

					if (this.frmSubjekti.CanDeleteItem)
					{
						((ButtonTool)(this.toolbar.Tools["deleteSubjekt"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["deleteSubjekt"])).SharedProps.Visible = false;
					}

					((ButtonTool)(this.toolbar.Tools["Sjedinjavanje"])).SharedProps.Visible = true;
					((ButtonTool)(this.toolbar.Tools["newIzdavac"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editIzdavac"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteIzdavac"])).SharedProps.Visible = false;

					break;
				case "izdavaci":
					((ButtonTool)(this.toolbar.Tools["newPjesma"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editPjesma"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deletePjesma"])).SharedProps.Visible = false;

					((ButtonTool)(this.toolbar.Tools["newAlbum"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editAlbum"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteAlbum"])).SharedProps.Visible = false;

					((ButtonTool)(this.toolbar.Tools["newSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["editSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["deleteSubjekt"])).SharedProps.Visible = false;
					((ButtonTool)(this.toolbar.Tools["Sjedinjavanje"])).SharedProps.Visible = false;

					// The izdavaci case hides Sjedinjavanje along with the other subjekti tools,
					// so merging is offered only while the subjekti tab is selected.
					if (this.frmIzdavaci.CanNewItem)
					{
						((ButtonTool)(this.toolbar.Tools["newIzdavac"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["newIzdavac"])).SharedProps.Visible = false;
					}

					if (this.frmIzdavaci.CanEditItem)
					{
						((ButtonTool)(this.toolbar.Tools["editIzdavac"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["editIzdavac"])).SharedProps.Visible = false;
					}

					if (this.frmIzdavaci.CanDeleteItem)
					{
						((ButtonTool)(this.toolbar.Tools["deleteIzdavac"])).SharedProps.Visible = true;
					}
					else
					{   
						((ButtonTool)(this.toolbar.Tools["deleteIzdavac"])).SharedProps.Visible = false;
					}					
					
					break;
			}
		}

		/// <summary>
		/// Each browse form is built the first time its tab is selected, not in the constructor.
		/// Until then frmDjela, frmAlbumi, frmSubjekti and frmIzdavaci stay null, and ShowTool and
		/// moduleController_ToolClicked read them. The flags make sure each form is built and
		/// subscribed to OnToolChange only once. Later visits only move focus to its search box.
		/// </summary>
		private void tabBrowser_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// The "idovi" key has no case, so selecting that tab builds nothing, and ShowTool
			// leaves the toolbar as it was.
			switch(e.Tab.Key)
			{
				case "djela":
					if (!_isDjelaControllerLoaded)
					{
						// The stored _djelaController is passed in, so the form works with the
						// instance fetched in the constructor.
						this.frmDjela = new BelveTro.Common.UI.GenericBrowseForm(this._djelaController);
						// This subscription is made only inside the guarded block, so
						// GenericBrowse_OnToolChange gets one call per change from this form.
						frmDjela.OnToolChange +=new BelveTro.Common.UI.GenericBrowseForm.ToolChange(GenericBrowse_OnToolChange);
						frmDjela.UseAsChooser = false;
						// The permission keys are read once, on the first visit; later visits keep
						// these values for the life of the form.
						frmDjela.CanNewItem = Context.User.HasKey("stat_bazapjesama_djelo_new");
						frmDjela.CanEditItem = Context.User.HasKey("stat_bazapjesama_djelo_edit");
						frmDjela.CanDeleteItem = Context.User.HasKey("stat_bazapjesama_djelo_del");
						// Puts the browse form where panelPjesme sat, filling the djela tab page.
						BelveTro.UI.FormUtils.ReplaceControl(this.panelPjesme, this.frmDjela);

						// Set only after every step above has finished, so if one of them throws,
						// the next selection of this tab builds the form again.
						_isDjelaControllerLoaded = true;
					}
					// Runs on every visit, first or later, so typing can start at once in the
					// search box.
					this.frmDjela.txtTrazilica_SetFocus();
										
					break;

				case "albumi":
					if (!_isAlbumiControllerLoaded)
					{
						this.frmAlbumi = new BelveTro.Common.UI.GenericBrowseForm(this._albumiController);
						frmAlbumi.OnToolChange +=new BelveTro.Common.UI.GenericBrowseForm.ToolChange(GenericBrowse_OnToolChange);
						frmAlbumi.UseAsChooser = false;
						frmAlbumi.CanNewItem = Context.User.HasKey("stat_bazapjesama_album_new");
						frmAlbumi.CanEditItem = Context.User.HasKey("stat_bazapjesama_album_edit");
						frmAlbumi.CanDeleteItem = Context.User.HasKey("stat_bazapjesama_album_del");
						// The albumi form takes panelAlbumi's place in the same way as the djela
						// form does.
						BelveTro.UI.FormUtils.ReplaceControl(this.panelAlbumi, this.frmAlbumi);

						_isAlbumiControllerLoaded = true;
					}
					this.frmAlbumi.txtTrazilica_SetFocus();
															
					break;

				case "subjekti":
					if (!_isSubjektiControllerLoaded)
					{
						// The subjekti form's Controller is the one the Sjedinjavanje case casts
						// to Subjekti.
						this.frmSubjekti = new BelveTro.Common.UI.GenericBrowseForm(this._subjektiController);
						frmSubjekti.OnToolChange +=new BelveTro.Common.UI.GenericBrowseForm.ToolChange(GenericBrowse_OnToolChange);
						frmSubjekti.UseAsChooser = false;
						frmSubjekti.CanNewItem = Context.User.HasKey("stat_bazapjesama_subjekti_new");
						frmSubjekti.CanEditItem = Context.User.HasKey("stat_bazapjesama_subjekti_edit");
						// The subjekti_del key decides CanDeleteItem, which ShowTool reads for
						// deleteSubjekt.
						frmSubjekti.CanDeleteItem = Context.User.HasKey("stat_bazapjesama_subjekti_del");
						BelveTro.UI.FormUtils.ReplaceControl(this.panelSubjekti, this.frmSubjekti);

						_isSubjektiControllerLoaded = true;
					}
					this.frmSubjekti.txtTrazilica_SetFocus();
										
					break;

				case "izdavaci":
					if (!_isIzdavaciControllerLoaded)
					{
						this.frmIzdavaci = new BelveTro.Common.UI.GenericBrowseForm(this._izdavaciController);
						frmIzdavaci.OnToolChange +=new BelveTro.Common.UI.GenericBrowseForm.ToolChange(GenericBrowse_OnToolChange);
						frmIzdavaci.UseAsChooser = false;
						frmIzdavaci.CanNewItem = Context.User.HasKey("stat_bazapjesama_izdavac_new");
						frmIzdavaci.CanEditItem = Context.User.HasKey("stat_bazapjesama_izdavac_edit");
						// A user without izdavac_del gets CanDeleteItem false, and ShowTool then
						// hides deleteIzdavac.
						frmIzdavaci.CanDeleteItem = Context.User.HasKey("stat_bazapjesama_izdavac_del");
						BelveTro.UI.FormUtils.ReplaceControl(this.panelIzdavaci, this.frmIzdavaci);

						_isIzdavaciControllerLoaded = true;
					}
					// The form is known to exist here, either from the block above or from an
					// earlier visit.
					this.frmIzdavaci.txtTrazilica_SetFocus();					
										
					break;
			}

			// This runs after the switch because ShowTool reads CanNewItem, CanEditItem and
			// CanDeleteItem from the form built above. Called first, on a first visit the form
			// would still be null.
			this.ShowTool(e.Tab.Key);
			
		}
		
	}
}
