/*
 * Builds a report from a date range and one filter: an agency, a client or a spot. It can also be
 * limited to the active radio station. The opt radio set decides which combo is enabled and which
 * ID slot the shared itemID fills in btnGetData_Click. The combos never open their own lists: each
 * BeforeDropDown handler asks its controller's Choose for an ID and shows the matching name from
 * dsReklame. The station choice is saved to company parameters on change and restored on load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using BelveTro.UI;
using BelveTro;
using Infragistics.Win.UltraWinGrid;
using ReklameModule.Data;

namespace ReklameModule.UI
{
	public class DokazniceForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		/// <summary>
		/// Each Choose call in the dropdown handlers is given dsReklame, and the chosen row is then
		/// looked up there by ID.
		/// </summary>
		private ReklameModule.Controllers.Agencije agencijeController = new ReklameModule.Controllers.Agencije(BelveTro.Context.Connection);
		private ReklameModule.Controllers.Klijenti klijentiController = new ReklameModule.Controllers.Klijenti(BelveTro.Context.Connection);
		private ReklameModule.Controllers.Spotovi spotoviController = new ReklameModule.Controllers.Spotovi(BelveTro.Context.Connection);
		private ReklameModule.Data.Reklame dsReklame = new ReklameModule.Data.Reklame();
		private Infragistics.Win.UltraWinEditors.UltraOptionSet opt;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAgencija;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbKlijent;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSpot;
		/// <summary>
		/// All three pickers share this value, and -1 is the value for no selection.
		/// btnGetData_Click routes it to the agency, client or spot filter according to opt.
		/// </summary>
		private int itemID = -1;
		private Infragistics.Win.Misc.UltraButton btnGetData;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdLista;
		private ReklameModule.Data.DokazniceDS dsDokaznice;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dteFrom;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dteTo;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crw;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optCompany;
		private BelveTro.UI.RoundedGroupBox roundedGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DokazniceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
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
		private void InitializeComponent() {
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BrowseSpotovi", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlaybackTime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Length");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotTitle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotDuration");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AgencyID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Agency");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 0");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 2");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 3");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 4");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 5");
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.crw = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grdLista = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsDokaznice = new ReklameModule.Data.DokazniceDS();
			this.cmbAgencija = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbKlijent = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbSpot = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.dteFrom = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.dteTo = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.opt = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.btnGetData = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.optCompany = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.roundedGroupBox1 = new BelveTro.UI.RoundedGroupBox();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdLista)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDokaznice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbAgencija)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbKlijent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSpot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.opt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optCompany)).BeginInit();
			this.roundedGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.crw);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(628, 408);
			// 
			// crw
			// 
			this.crw.ActiveViewIndex = -1;
			this.crw.BackColor = System.Drawing.Color.White;
			this.crw.DisplayGroupTree = false;
			this.crw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crw.Location = new System.Drawing.Point(0, 0);
			this.crw.Name = "crw";
			this.crw.ReportSource = null;
			this.crw.ShowGroupTreeButton = false;
			this.crw.Size = new System.Drawing.Size(628, 408);
			this.crw.TabIndex = 1;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.grdLista);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(628, 408);
			// 
			// grdLista
			// 
			this.grdLista.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdLista.DataMember = "BrowseSpotovi";
			this.grdLista.DataSource = this.dsDokaznice;
			this.grdLista.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn33.Header.VisiblePosition = 0;
			ultraGridColumn33.Hidden = true;
			ultraGridColumn34.Header.Caption = "Emitirano";
			ultraGridColumn34.Header.VisiblePosition = 1;
			ultraGridColumn34.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn34.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn34.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn34.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn35.Header.Caption = "Trajanje";
			ultraGridColumn35.Header.VisiblePosition = 2;
			ultraGridColumn35.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn35.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn35.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn36.Header.VisiblePosition = 3;
			ultraGridColumn36.Hidden = true;
			ultraGridColumn37.Header.Caption = "Naslov spota";
			ultraGridColumn37.Header.VisiblePosition = 4;
			ultraGridColumn37.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn37.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn37.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn38.Header.Caption = "Trajanje spota";
			ultraGridColumn38.Header.VisiblePosition = 5;
			ultraGridColumn38.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn38.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn38.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn38.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn39.Header.VisiblePosition = 6;
			ultraGridColumn39.Hidden = true;
			ultraGridColumn40.Header.VisiblePosition = 7;
			ultraGridColumn40.Hidden = true;
			ultraGridColumn41.Header.Caption = "Klijent";
			ultraGridColumn41.Header.VisiblePosition = 8;
			ultraGridColumn41.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn41.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn41.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn41.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn42.Header.Caption = "Agencija";
			ultraGridColumn42.Header.VisiblePosition = 9;
			ultraGridColumn42.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn42.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn42.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn42.RowLayoutColumnInfo.SpanY = 2;
			ultraGridBand3.Columns.AddRange(new object[] {
        ultraGridColumn33,
        ultraGridColumn34,
        ultraGridColumn35,
        ultraGridColumn36,
        ultraGridColumn37,
        ultraGridColumn38,
        ultraGridColumn39,
        ultraGridColumn40,
        ultraGridColumn41,
        ultraGridColumn42});
			ultraGridBand3.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridBand3.UseRowLayout = true;
			this.grdLista.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.grdLista.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grdLista.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grdLista.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grdLista.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grdLista.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grdLista.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdLista.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdLista.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdLista.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdLista.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.grdLista.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdLista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grdLista.Location = new System.Drawing.Point(0, 0);
			this.grdLista.Name = "grdLista";
			this.grdLista.Size = new System.Drawing.Size(628, 408);
			this.grdLista.TabIndex = 14;
			// 
			// dsDokaznice
			// 
			this.dsDokaznice.DataSetName = "dsDokaznice";
			this.dsDokaznice.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// cmbAgencija
			// 
			this.cmbAgencija.Location = new System.Drawing.Point(88, 12);
			this.cmbAgencija.Name = "cmbAgencija";
			this.cmbAgencija.Size = new System.Drawing.Size(252, 22);
			this.cmbAgencija.TabIndex = 1;
			this.cmbAgencija.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbAgencija_BeforeDropDown);
			// 
			// cmbKlijent
			// 
			this.cmbKlijent.Enabled = false;
			this.cmbKlijent.Location = new System.Drawing.Point(88, 36);
			this.cmbKlijent.Name = "cmbKlijent";
			this.cmbKlijent.Size = new System.Drawing.Size(252, 22);
			this.cmbKlijent.TabIndex = 3;
			this.cmbKlijent.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbKlijent_BeforeDropDown);
			// 
			// cmbSpot
			// 
			this.cmbSpot.Enabled = false;
			this.cmbSpot.Location = new System.Drawing.Point(88, 60);
			this.cmbSpot.Name = "cmbSpot";
			this.cmbSpot.Size = new System.Drawing.Size(252, 22);
			this.cmbSpot.TabIndex = 5;
			this.cmbSpot.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbSpot_BeforeDropDown);
			// 
			// ultraLabel4
			// 
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel4.Appearance = appearance6;
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(88, 88);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(32, 20);
			this.ultraLabel4.TabIndex = 6;
			this.ultraLabel4.Text = "Od:";
			// 
			// dteFrom
			// 
			dateButton3.Caption = "Today";
			this.dteFrom.DateButtons.Add(dateButton3);
			this.dteFrom.Location = new System.Drawing.Point(116, 88);
			this.dteFrom.Name = "dteFrom";
			this.dteFrom.NonAutoSizeHeight = 21;
			this.dteFrom.Size = new System.Drawing.Size(88, 21);
			this.dteFrom.TabIndex = 7;
			this.dteFrom.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// dteTo
			// 
			dateButton4.Caption = "Today";
			this.dteTo.DateButtons.Add(dateButton4);
			this.dteTo.Location = new System.Drawing.Point(252, 88);
			this.dteTo.Name = "dteTo";
			this.dteTo.NonAutoSizeHeight = 21;
			this.dteTo.Size = new System.Drawing.Size(88, 21);
			this.dteTo.TabIndex = 9;
			this.dteTo.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraLabel7.Location = new System.Drawing.Point(520, 20);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(112, 60);
			this.ultraLabel7.TabIndex = 12;
			this.ultraLabel7.Text = "tu ide kontrola s kojom se biraju sati u danu koje treba filtrirati";
			this.ultraLabel7.Visible = false;
			// 
			// opt
			// 
			this.opt.BackColor = System.Drawing.Color.Transparent;
			this.opt.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.opt.CheckedIndex = 0;
			this.opt.ItemAppearance = appearance4;
			valueListItem3.DataValue = "agencija";
			valueListItem3.DisplayText = "Agencija:";
			valueListItem4.DataValue = "klijent";
			valueListItem4.DisplayText = "Naručitelj:";
			valueListItem8.DataValue = "spot";
			valueListItem8.DisplayText = "Reklama:";
			this.opt.Items.Add(valueListItem3);
			this.opt.Items.Add(valueListItem4);
			this.opt.Items.Add(valueListItem8);
			this.opt.ItemSpacingVertical = 9;
			this.opt.Location = new System.Drawing.Point(12, 12);
			this.opt.Name = "opt";
			this.opt.Size = new System.Drawing.Size(76, 68);
			this.opt.TabIndex = 13;
			this.opt.Text = "Agencija:";
			this.opt.ValueChanged += new System.EventHandler(this.opt_ValueChanged);
			// 
			// ultraLabel1
			// 
			appearance23.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel1.Appearance = appearance23;
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(224, 88);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(32, 20);
			this.ultraLabel1.TabIndex = 15;
			this.ultraLabel1.Text = "Do:";
			// 
			// btnGetData
			// 
			this.btnGetData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGetData.Location = new System.Drawing.Point(560, 92);
			this.btnGetData.Name = "btnGetData";
			this.btnGetData.TabIndex = 16;
			this.btnGetData.Text = "Dohvati";
			this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Location = new System.Drawing.Point(8, 120);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(628, 408);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.WindowsXPCommandButtons;
			this.ultraTabControl1.TabIndex = 17;
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "tab2";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "tab1";
			ultraTab1.Visible = false;
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab1});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(628, 408);
			// 
			// optCompany
			// 
			this.optCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.optCompany.BackColor = System.Drawing.Color.White;
			this.optCompany.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optCompany.CheckedIndex = 1;
			this.optCompany.ItemAppearance = appearance7;
			valueListItem5.DataValue = "all";
			valueListItem5.DisplayText = "Sve radio stanice";
			valueListItem6.DataValue = "current";
			valueListItem6.DisplayText = "Trenutni radio";
			this.optCompany.Items.Add(valueListItem5);
			this.optCompany.Items.Add(valueListItem6);
			this.optCompany.ItemSpacingVertical = 9;
			this.optCompany.Location = new System.Drawing.Point(8, 16);
			this.optCompany.Name = "optCompany";
			this.optCompany.Size = new System.Drawing.Size(128, 48);
			this.optCompany.TabIndex = 18;
			this.optCompany.Text = "Trenutni radio";
			this.optCompany.ValueChanged += new System.EventHandler(this.optCompany_ValueChanged);
			// 
			// roundedGroupBox1
			// 
			this.roundedGroupBox1.BackColor = System.Drawing.Color.White;
			this.roundedGroupBox1.Controls.Add(this.optCompany);
			this.roundedGroupBox1.FilletRadius = 8;
			this.roundedGroupBox1.Location = new System.Drawing.Point(348, 12);
			this.roundedGroupBox1.Name = "roundedGroupBox1";
			this.roundedGroupBox1.Size = new System.Drawing.Size(144, 72);
			this.roundedGroupBox1.TabIndex = 19;
			this.roundedGroupBox1.TabStop = false;
			this.roundedGroupBox1.Text = "Prikaz za:";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ultraLabel6.Location = new System.Drawing.Point(524, 8);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(96, 16);
			this.ultraLabel6.TabIndex = 11;
			this.ultraLabel6.Text = "Odabir sati:";
			this.ultraLabel6.Visible = false;
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Hand;
			ultraGridBand4.ColHeadersVisible = false;
			ultraGridColumn86.Header.Caption = "";
			ultraGridColumn86.Header.VisiblePosition = 0;
			ultraGridColumn86.Width = 16;
			ultraGridColumn87.Header.Caption = "";
			ultraGridColumn87.Header.VisiblePosition = 1;
			ultraGridColumn87.Width = 16;
			ultraGridColumn88.Header.Caption = "";
			ultraGridColumn88.Header.VisiblePosition = 2;
			ultraGridColumn88.Width = 16;
			ultraGridColumn89.Header.Caption = "";
			ultraGridColumn89.Header.VisiblePosition = 3;
			ultraGridColumn89.Width = 16;
			ultraGridColumn90.Header.Caption = "";
			ultraGridColumn90.Header.VisiblePosition = 4;
			ultraGridColumn90.Width = 16;
			ultraGridColumn91.Header.Caption = "";
			ultraGridColumn91.Header.VisiblePosition = 5;
			ultraGridColumn91.Width = 16;
			ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91});
			this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
			this.ultraGrid1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ultraGrid1.Location = new System.Drawing.Point(520, 36);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(100, 76);
			this.ultraGrid1.TabIndex = 10;
			this.ultraGrid1.Visible = false;
			// 
			// DokazniceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(644, 534);
			this.Controls.Add(this.roundedGroupBox1);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.btnGetData);
			this.Controls.Add(this.ultraGrid1);
			this.Controls.Add(this.opt);
			this.Controls.Add(this.ultraLabel7);
			this.Controls.Add(this.ultraLabel6);
			this.Controls.Add(this.dteTo);
			this.Controls.Add(this.dteFrom);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.cmbSpot);
			this.Controls.Add(this.cmbKlijent);
			this.Controls.Add(this.cmbAgencija);
			this.Controls.Add(this.ultraLabel1);
			this.Name = "DokazniceForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dokaznice";
			this.Load += new System.EventHandler(this.DokazniceForm_Load);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdLista)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDokaznice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbAgencija)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbKlijent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSpot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.opt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.optCompany)).EndInit();
			this.roundedGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void DokazniceForm_Load(object sender, System.EventArgs e)
		{
			//Load saved parameter
			if(ActiveCompany.Parameters.GetValue("DokazniceOption", typeof(int)) != null) 
			{
				// A stored -1 falls back to index 1, the current-station item, the same as when
				// nothing has been saved.
				int optCheck = (int)ActiveCompany.Parameters.GetValue("DokazniceOption", typeof(int));
				if(optCheck == -1) 
				{
					optCheck = 1;
				}
				optCompany.CheckedIndex = optCheck;
			} 
			else 
			{
				optCompany.CheckedIndex = 1;
			}
			// Only the caption changes. The item's DataValue stays "current", which
			// btnGetData_Click compares against.
			optCompany.Items[1].DisplayText = BelveTro.ActiveCompany.Name;
		}

		private void cmbAgencija_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// itemID goes in by ref. The name is looked up and shown only when Choose returns
			// true.
			if(agencijeController.Choose(ref itemID, dsReklame))
			{
				cmbAgencija.Text = dsReklame.AGENCIJE.FindByAgencyID(itemID).Agency;
			}
			// Cancelling every time keeps the editor's own list closed, so this handler is the
			// only way the text gets set.
			e.Cancel = true;
		}

		private void cmbKlijent_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(klijentiController.Choose(ref itemID, dsReklame))
			{
				cmbKlijent.Text = dsReklame.KLIJENTI.FindByClientID(itemID).ClientName;
			}
			e.Cancel = true;
		}

		private void cmbSpot_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(spotoviController.Choose(ref itemID, dsReklame))
			{
				cmbSpot.Text = dsReklame.SPOTOVI.FindBySpotID(itemID).SpotTitle;
			}
			e.Cancel = true;
		}

		private void optCompany_ValueChanged(object sender, System.EventArgs e)
		{
			// This stores the index that DokazniceForm_Load reads back the next time the form
			// opens.
			ActiveCompany.Parameters.SetValue("DokazniceOption", optCompany.CheckedIndex);
		}

		private void opt_ValueChanged(object sender, System.EventArgs e)
		{
			switch (opt.CheckedItem.DataValue.ToString())
			{
				case "agencija":
					cmbAgencija.Enabled = true;
					cmbKlijent.Enabled = false;
					cmbSpot.Enabled = false;
					break;
				case "klijent":
					cmbAgencija.Enabled = false;
					cmbKlijent.Enabled = true;
					cmbSpot.Enabled = false;
					break;
				case "spot":
					cmbAgencija.Enabled = false;
					cmbKlijent.Enabled = false;
					cmbSpot.Enabled = true;
					break;
			}

			// Resetting stops an ID chosen for one kind being sent as another. For example, agency
			// ID 7 would otherwise become spotID 7 after switching to "spot".
			itemID = -1;
			cmbAgencija.Text = "";
			cmbKlijent.Text = "";
			cmbSpot.Text = "";
		}

		private void btnGetData_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Every ID starts at -1, and only the one matching opt receives itemID. With "klijent"
			// checked and itemID 12, clientID is 12 and the others stay -1.
			int companyID = -1;
			int spotID = -1;
			int clientID = -1;
			int agencyID = -1;

			//Gets company ID
			if (optCompany.CheckedItem.DataValue.ToString() == "current") 
			{
				companyID = ActiveCompany.CompanyID;
			}
			else 
			{
				companyID = -1;
			}
			
			switch (opt.CheckedItem.DataValue.ToString())
			{
				case "agencija":
					agencyID = itemID;
					break;
				case "klijent":
					clientID = itemID;
					break;
				case "spot":
					spotID = itemID;
					break;
			}

			Data.DataAccess dc = new Data.DataAccess(Context.Connection);
			// This fills dsDokaznice, which both the grdLista on the hidden tab and the report
			// read.
			dc.GetBrowseSpotovi(dsDokaznice, (DateTime)dteFrom.Value, (DateTime)dteTo.Value, companyID, spotID, agencyID, clientID);

			rptDokaznice rptDokaz = new rptDokaznice();
			rptDokaz.SetDataSource(dsDokaznice);

			if (optCompany.CheckedItem.DataValue.ToString() == "current") 
			{
				rptDokaz.SetParameterValue("MasterCompany", ActiveCompany.Name);
			}
			else
			{
				rptDokaz.SetParameterValue("MasterCompany", "Sve radio stanice");
			}

			// opt_ValueChanged empties all three texts, so only the currently active filter's name
			// can appear in the report.
			rptDokaz.SetParameterValue("Agencija", cmbAgencija.Text);
			rptDokaz.SetParameterValue("Tvrtka", cmbKlijent.Text);
			rptDokaz.SetParameterValue("Spot", cmbSpot.Text);
			// Dates are passed as day.month.year text. For example, 9 June 2005 becomes
			// "09.06.2005".
			rptDokaz.SetParameterValue("From", ((DateTime)dteFrom.Value).ToString("dd.MM.yyyy"));
			rptDokaz.SetParameterValue("To", ((DateTime)dteTo.Value).ToString("dd.MM.yyyy"));
			crw.ReportSource = rptDokaz;		
			crw.Show();

			this.Cursor = Cursors.Default;

		}
	}
}
