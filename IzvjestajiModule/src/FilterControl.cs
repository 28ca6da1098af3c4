/*
 * Collects report filter settings in a Windows Forms user control: a mode picked in the option set
 * (title, author or editor), a date range, and either a granularity or a top-list length. When the
 * mode changes, the option handler switches the tab page, records the mode and clears any picked
 * item; in author mode it also reloads the Svojstva list. Opening the read-only item combo runs a
 * modal Choose dialog instead, which fills dsLibrary and itemID, and the combo text is built from
 * the returned row. GetFilter then turns this shared state into a filter object according to
 * FilterType, and SetFilter restores a saved top-list filter. FilterType is not set here, so until
 * the host sets it, it holds the enum's first value, TopLista.
 */
using System;
using BazaPjesamaModule;
using BazaPjesamaModule.Controllers;

namespace IzvjestajiModule
{
	public class FilterControl : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbNaslovAutor;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGranulacija;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo calDo;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo calOd;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipUrednika;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbTipAutora;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optNaslovAutor;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTop;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.Misc.UltraLabel lblTop;
		/// <summary>
		/// Holds the chooser's result; it is cleared before each Choose so that row 0 of the
		/// relevant table is the pick.
		/// </summary>
		private Library dsLibrary;
		/// <summary>
		/// Data source of cmbTipAutora through its Svojstva table, filled by GetAutorTypes.
		/// </summary>
		private EmitiranjaDS dsEmitiranja;
		private System.ComponentModel.Container components = null;
			
		/// <summary>
		/// Key of the item picked through the chooser, or -1 when none is picked; every mode switch
		/// resets it to -1, and a cancelled choice restores the previous key.
		/// </summary>
		private int itemID = -1;
		private bool _handlingOptChange = false;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpFilterDjelo;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpFilterAutor;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpFilterUrednik;
		/// <summary>
		/// The three pages match the three option items, and only code selects the page;
		/// cmbNaslovAutor is a shared control, so the same picker shows on every page.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabFilter;
		private Infragistics.Win.Misc.UltraLabel lblDjelo;
		private Infragistics.Win.Misc.UltraLabel lblAutor;
		private Infragistics.Win.Misc.UltraLabel lblAutor2;


	public FilterControl()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();

	}
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
				components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Svojstva", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugcSvojstvoID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.tabpFilterDjelo = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblDjelo = new Infragistics.Win.Misc.UltraLabel();
            this.tabpFilterAutor = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblAutor = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTipAutora = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsEmitiranja = new EmitiranjaDS();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.tabpFilterUrednik = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblAutor2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTipUrednika = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbNaslovAutor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbGranulacija = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.calDo = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.calOd = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.optNaslovAutor = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmbTop = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tabFilter = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.lblTop = new Infragistics.Win.Misc.UltraLabel();
            this.dsLibrary = new BazaPjesamaModule.Library();
            this.tabpFilterDjelo.SuspendLayout();
            this.tabpFilterAutor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipAutora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmitiranja)).BeginInit();
            this.tabpFilterUrednik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipUrednika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNaslovAutor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGranulacija)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optNaslovAutor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFilter)).BeginInit();
            this.tabFilter.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsLibrary)).BeginInit();
            this.SuspendLayout();
            // 
            // tabpFilterDjelo
            // 
            this.tabpFilterDjelo.Controls.Add(this.lblDjelo);
            this.tabpFilterDjelo.Controls.Add(this.cmbNaslovAutor);
            this.tabpFilterDjelo.Location = new System.Drawing.Point(0, 0);
            this.tabpFilterDjelo.Name = "tabpFilterDjelo";
            this.tabpFilterDjelo.Size = new System.Drawing.Size(312, 56);
            // 
            // lblDjelo
            // 
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblDjelo.Appearance = appearance1;
            this.lblDjelo.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblDjelo.Location = new System.Drawing.Point(4, 4);
            this.lblDjelo.Name = "lblDjelo";
            this.lblDjelo.Size = new System.Drawing.Size(60, 21);
            this.lblDjelo.TabIndex = 44;
            this.lblDjelo.Text = "Djelo:";
            // 
            // tabpFilterAutor
            // 
            this.tabpFilterAutor.Controls.Add(this.lblAutor);
            this.tabpFilterAutor.Controls.Add(this.cmbTipAutora);
            this.tabpFilterAutor.Controls.Add(this.ultraLabel4);
            this.tabpFilterAutor.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpFilterAutor.Name = "tabpFilterAutor";
            this.tabpFilterAutor.Size = new System.Drawing.Size(312, 56);
            // 
            // lblAutor
            // 
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblAutor.Appearance = appearance2;
            this.lblAutor.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblAutor.Location = new System.Drawing.Point(4, 4);
            this.lblAutor.Name = "lblAutor";
            this.lblAutor.Size = new System.Drawing.Size(60, 21);
            this.lblAutor.TabIndex = 44;
            this.lblAutor.Text = "Subjekt:";
            // 
            // cmbTipAutora
            // 
            this.cmbTipAutora.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            this.cmbTipAutora.Appearance = appearance3;
            this.cmbTipAutora.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbTipAutora.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbTipAutora.DataMember = "Svojstva";
            this.cmbTipAutora.DataSource = this.dsEmitiranja;
            this.cmbTipAutora.DisplayLayout.AutoFitColumns = true;
            ultraGridBand1.ColHeadersVisible = false;
            ugcSvojstvoID.Header.VisiblePosition = 0;
            ugcSvojstvoID.Hidden = true;
            ugcSvojstvoID.Width = 237;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 225;
            ultraGridBand1.Columns.AddRange(new object[] {
            ugcSvojstvoID,
            ultraGridColumn1});
            appearance4.BorderColor = System.Drawing.Color.White;
            ultraGridBand1.Override.CellAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.White;
            ultraGridBand1.Override.RowAppearance = appearance5;
            this.cmbTipAutora.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbTipAutora.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbTipAutora.DisplayMember = "Naziv";
            this.cmbTipAutora.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbTipAutora.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.cmbTipAutora.Location = new System.Drawing.Point(64, 32);
            this.cmbTipAutora.Name = "cmbTipAutora";
            this.cmbTipAutora.Size = new System.Drawing.Size(244, 21);
            this.cmbTipAutora.TabIndex = 30;
            this.cmbTipAutora.ValueMember = "SvojstvoID";
            // 
            // dsEmitiranja
            // 
            this.dsEmitiranja.DataSetName = "dsEmitiranja";
            this.dsEmitiranja.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // ultraLabel4
            // 
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel4.Appearance = appearance6;
            this.ultraLabel4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel4.Location = new System.Drawing.Point(4, 32);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(60, 21);
            this.ultraLabel4.TabIndex = 37;
            this.ultraLabel4.Text = "Svojstvo:";
            // 
            // tabpFilterUrednik
            // 
            this.tabpFilterUrednik.Controls.Add(this.lblAutor2);
            this.tabpFilterUrednik.Controls.Add(this.ultraLabel1);
            this.tabpFilterUrednik.Controls.Add(this.cmbTipUrednika);
            this.tabpFilterUrednik.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpFilterUrednik.Name = "tabpFilterUrednik";
            this.tabpFilterUrednik.Size = new System.Drawing.Size(312, 56);
            // 
            // lblAutor2
            // 
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblAutor2.Appearance = appearance7;
            this.lblAutor2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblAutor2.Location = new System.Drawing.Point(4, 4);
            this.lblAutor2.Name = "lblAutor2";
            this.lblAutor2.Size = new System.Drawing.Size(60, 21);
            this.lblAutor2.TabIndex = 44;
            this.lblAutor2.Text = "Subjekt:";
            // 
            // ultraLabel1
            // 
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance9;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel1.Location = new System.Drawing.Point(4, 32);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(60, 21);
            this.ultraLabel1.TabIndex = 36;
            this.ultraLabel1.Text = "Vrsta:";
            // 
            // cmbTipUrednika
            // 
            this.cmbTipUrednika.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.TextHAlign = Infragistics.Win.HAlign.Center;
            this.cmbTipUrednika.Appearance = appearance10;
            this.cmbTipUrednika.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            appearance18.BorderColor = System.Drawing.Color.White;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Center;
            this.cmbTipUrednika.ItemAppearance = appearance18;
            valueListItem1.DataValue = "glavni";
            valueListItem1.DisplayText = "Glavni urednik";
            valueListItem2.DataValue = "obicni";
            valueListItem2.DisplayText = "Urednik";
            valueListItem3.DataValue = "oba";
            valueListItem3.DisplayText = "Svi urednici";
            this.cmbTipUrednika.Items.Add(valueListItem1);
            this.cmbTipUrednika.Items.Add(valueListItem2);
            this.cmbTipUrednika.Items.Add(valueListItem3);
            this.cmbTipUrednika.Location = new System.Drawing.Point(64, 32);
            this.cmbTipUrednika.Name = "cmbTipUrednika";
            this.cmbTipUrednika.Nullable = false;
            this.cmbTipUrednika.Size = new System.Drawing.Size(244, 21);
            this.cmbTipUrednika.TabIndex = 33;
            // 
            // cmbNaslovAutor
            // 
            this.cmbNaslovAutor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.White;
            this.cmbNaslovAutor.Appearance = appearance11;
            this.cmbNaslovAutor.Location = new System.Drawing.Point(64, 4);
            this.cmbNaslovAutor.Name = "cmbNaslovAutor";
            this.cmbNaslovAutor.ReadOnly = true;
            this.cmbNaslovAutor.Size = new System.Drawing.Size(244, 21);
            this.cmbNaslovAutor.TabIndex = 41;
            this.cmbNaslovAutor.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbNaslovAutor_BeforeDropDown);
            // 
            // cmbGranulacija
            // 
            appearance12.TextHAlign = Infragistics.Win.HAlign.Center;
            this.cmbGranulacija.Appearance = appearance12;
            this.cmbGranulacija.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            appearance13.BorderColor = System.Drawing.Color.White;
            appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
            this.cmbGranulacija.ItemAppearance = appearance13;
            valueListItem4.DataValue = "";
            valueListItem4.DisplayText = "Mjesecu";
            valueListItem5.DataValue = "";
            valueListItem5.DisplayText = "Tjednu";
            valueListItem6.DataValue = "";
            valueListItem6.DisplayText = "Danu";
            this.cmbGranulacija.Items.Add(valueListItem4);
            this.cmbGranulacija.Items.Add(valueListItem5);
            this.cmbGranulacija.Items.Add(valueListItem6);
            this.cmbGranulacija.Location = new System.Drawing.Point(324, 64);
            this.cmbGranulacija.Name = "cmbGranulacija";
            this.cmbGranulacija.Nullable = false;
            this.cmbGranulacija.Size = new System.Drawing.Size(112, 21);
            this.cmbGranulacija.TabIndex = 39;
            // 
            // ultraLabel5
            // 
            appearance15.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel5.Appearance = appearance15;
            this.ultraLabel5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel5.Location = new System.Drawing.Point(260, 64);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(64, 21);
            this.ultraLabel5.TabIndex = 40;
            this.ultraLabel5.Text = "Podjela po:";
            // 
            // calDo
            // 
            appearance16.TextHAlign = Infragistics.Win.HAlign.Center;
            this.calDo.Appearance = appearance16;
            this.calDo.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.calDo.DateButtons.Add(dateButton1);
            this.calDo.Location = new System.Drawing.Point(160, 64);
            this.calDo.Name = "calDo";
            this.calDo.NonAutoSizeHeight = 23;
            this.calDo.Size = new System.Drawing.Size(88, 21);
            this.calDo.TabIndex = 35;
            // 
            // calOd
            // 
            appearance17.TextHAlign = Infragistics.Win.HAlign.Center;
            this.calOd.Appearance = appearance17;
            this.calOd.BackColor = System.Drawing.SystemColors.Window;
            dateButton2.Caption = "Today";
            this.calOd.DateButtons.Add(dateButton2);
            this.calOd.Location = new System.Drawing.Point(32, 64);
            this.calOd.Name = "calOd";
            this.calOd.NonAutoSizeHeight = 23;
            this.calOd.Size = new System.Drawing.Size(88, 21);
            this.calOd.TabIndex = 34;
            // 
            // ultraLabel3
            // 
            appearance19.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance19;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel3.Location = new System.Drawing.Point(4, 64);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(28, 21);
            this.ultraLabel3.TabIndex = 32;
            this.ultraLabel3.Text = "Od:";
            // 
            // ultraLabel2
            // 
            appearance20.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance20;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel2.Location = new System.Drawing.Point(132, 64);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(28, 21);
            this.ultraLabel2.TabIndex = 31;
            this.ultraLabel2.Text = "Do:";
            // 
            // optNaslovAutor
            // 
            this.optNaslovAutor.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.optNaslovAutor.CheckedIndex = 0;
            this.optNaslovAutor.ItemAppearance = appearance21;
            this.optNaslovAutor.ItemOrigin = new System.Drawing.Point(5, 5);
            valueListItem7.DataValue = "naslov";
            valueListItem7.DisplayText = "Naslov";
            valueListItem8.DataValue = "autor";
            valueListItem8.DisplayText = "Autor";
            valueListItem9.DataValue = "urednik";
            valueListItem9.DisplayText = "Urednik";
            this.optNaslovAutor.Items.Add(valueListItem7);
            this.optNaslovAutor.Items.Add(valueListItem8);
            this.optNaslovAutor.Items.Add(valueListItem9);
            this.optNaslovAutor.ItemSpacingVertical = 2;
            this.optNaslovAutor.Location = new System.Drawing.Point(4, 4);
            this.optNaslovAutor.Name = "optNaslovAutor";
            this.optNaslovAutor.Size = new System.Drawing.Size(116, 56);
            this.optNaslovAutor.TabIndex = 29;
            this.optNaslovAutor.Text = "Naslov";
            this.optNaslovAutor.TextIndentation = 2;
            this.optNaslovAutor.ValueChanged += new System.EventHandler(this.optNaslovAutor_ValueChanged);
            // 
            // cmbTop
            // 
            appearance22.TextHAlign = Infragistics.Win.HAlign.Center;
            this.cmbTop.Appearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.White;
            appearance23.TextHAlign = Infragistics.Win.HAlign.Center;
            this.cmbTop.ItemAppearance = appearance23;
            valueListItem10.DataValue = "10";
            valueListItem10.DisplayText = "10";
            valueListItem11.DataValue = "20";
            valueListItem11.DisplayText = "20";
            valueListItem12.DataValue = "50";
            valueListItem12.DisplayText = "50";
            valueListItem13.DataValue = "100";
            valueListItem13.DisplayText = "100";
            this.cmbTop.Items.Add(valueListItem10);
            this.cmbTop.Items.Add(valueListItem11);
            this.cmbTop.Items.Add(valueListItem12);
            this.cmbTop.Items.Add(valueListItem13);
            this.cmbTop.Location = new System.Drawing.Point(324, 64);
            this.cmbTop.Name = "cmbTop";
            this.cmbTop.Nullable = false;
            this.cmbTop.Size = new System.Drawing.Size(112, 21);
            this.cmbTop.TabIndex = 43;
            this.cmbTop.Visible = false;
            // 
            // tabFilter
            // 
            this.tabFilter.BackColor = System.Drawing.Color.White;
            this.tabFilter.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabFilter.Controls.Add(this.tabpFilterDjelo);
            this.tabFilter.Controls.Add(this.tabpFilterAutor);
            this.tabFilter.Controls.Add(this.tabpFilterUrednik);
            this.tabFilter.Location = new System.Drawing.Point(128, 4);
            this.tabFilter.Name = "tabFilter";
            this.tabFilter.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.cmbNaslovAutor});
            this.tabFilter.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabFilter.Size = new System.Drawing.Size(312, 56);
            this.tabFilter.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabFilter.TabIndex = 44;
            ultraTab4.TabPage = this.tabpFilterDjelo;
            ultraTab4.Text = "tab1";
            ultraTab5.TabPage = this.tabpFilterAutor;
            ultraTab5.Text = "tab2";
            ultraTab6.TabPage = this.tabpFilterUrednik;
            ultraTab6.Text = "tab3";
            this.tabFilter.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.cmbNaslovAutor);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(312, 56);
            // 
            // lblTop
            // 
            appearance24.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblTop.Appearance = appearance24;
            this.lblTop.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblTop.Location = new System.Drawing.Point(260, 64);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(64, 21);
            this.lblTop.TabIndex = 43;
            this.lblTop.Text = "Top:";
            this.lblTop.Visible = false;
            // 
            // dsLibrary
            // 
            this.dsLibrary.DataSetName = "dsLibrary";
            this.dsLibrary.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // FilterControl
            // 
            this.Controls.Add(this.cmbTop);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.tabFilter);
            this.Controls.Add(this.cmbGranulacija);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.calDo);
            this.Controls.Add(this.calOd);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.optNaslovAutor);
            this.Name = "FilterControl";
            this.Size = new System.Drawing.Size(444, 92);
            this.Load += new System.EventHandler(this.FilterControl_Load);
            this.tabpFilterDjelo.ResumeLayout(false);
            this.tabpFilterAutor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipAutora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmitiranja)).EndInit();
            this.tabpFilterUrednik.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipUrednika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNaslovAutor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGranulacija)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optNaslovAutor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFilter)).EndInit();
            this.tabFilter.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsLibrary)).EndInit();
            this.ResumeLayout(false);

		}
	#endregion

		private void FilterControl_Load(object sender, System.EventArgs e)
		{
			// Sets the defaults: the first editor role, the first granularity (Mjesecu) and the
			// second list length (20).
			cmbTipUrednika.SelectedIndex = 0;
			cmbGranulacija.SelectedIndex = 0;
			cmbTop.SelectedIndex = 1;
		}

		private void optNaslovAutor_ValueChanged(object sender, System.EventArgs e)
		{
			// Clearing the text and switching tabs below can raise events while the handler is
			// running. This flag turns any nested call into a no-op until the switch has finished.
			if (_handlingOptChange) return;

			_handlingOptChange = true;

			// Clearing the pick here stops a key chosen in one mode, such as a work, from being
			// sent later as another mode's key, such as a subject.
			cmbNaslovAutor.Text = "";
			itemID = -1;

			// The cases match the DataValue strings given to the option items in
			// InitializeComponent.
			switch (optNaslovAutor.CheckedItem.DataValue.ToString())
			{
				case "naslov":
					tabFilter.SelectedTab = tabpFilterDjelo.Tab;
					_filterByType = Filter_By_Type.Naslov;
					break;
				case "autor":
					tabFilter.SelectedTab = tabpFilterAutor.Tab;
					_filterByType = Filter_By_Type.Autor;
					// Svojstva is reloaded on every switch to Autor, before the preselection below
					// that reads it. For example, 4 rows give Math.Min(9, 3) = 3, the last row; an
					// empty table gives index -1.
					GetAutorTypes();
					// Preselects the tenth row of the freshly loaded Svojstva table, or its last
					// row when there are fewer. Row order comes from GetSvojstva.
					this.cmbTipAutora.Rows[Math.Min(9, this.cmbTipAutora.Rows.Count - 1)].Selected = true;

					break;
				case "urednik":
					tabFilter.SelectedTab = tabpFilterUrednik.Tab;
					// Editor mode loads nothing, because cmbTipUrednika has fixed designer items.
					_filterByType = Filter_By_Type.Urednik;
					
					
					break;
			}

			// This re-applies visibility for the current FilterType after the tab switch.
			SetVisibleControls();

			_handlingOptChange = false;
		}

		/// <summary>
		/// Called from the option handler and from both property setters, so visibility follows the
		/// current FilterType.
		/// </summary>
		private void SetVisibleControls()
		{
			// The top-list length shows only for TopLista, and the item picker is hidden there
			// because a top list covers every item.
			lblTop.Visible = _filterType == Filter_Type.TopLista;
			cmbTop.Visible = _filterType == Filter_Type.TopLista;

			if (_filterType == Filter_Type.TopLista)
			{
				lblAutor.Visible = false;
				lblAutor2.Visible = false;
				lblDjelo.Visible = false;
				cmbNaslovAutor.Visible = false;
			}
			else
			{
				lblAutor.Visible = true;
				lblAutor2.Visible = true ;
				lblDjelo.Visible = true;
				cmbNaslovAutor.Visible = true;
			}
		}

		/// <summary>
		/// Replaces the drop-down with a modal chooser. On success, Choose fills dsLibrary and sets
		/// itemID to the picked key; otherwise itemID keeps its previous value.
		/// </summary>
		private void cmbNaslovAutor_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int prevID = itemID;
			switch (_filterByType)
			{
				case Filter_By_Type.Naslov:
					// itemID is passed by ref starting at 0, and Choose writes the picked key back
					// into it.
					itemID = 0;
					dsLibrary.Clear();
					Djela djela = new Djela(BelveTro.Context.Connection);
					if (djela.Choose(ref itemID, dsLibrary))
					{
						SetDjeloText();
					}
					else
					{
						itemID = prevID;
					}
					break;
				// Author and editor modes use the same Subjekti chooser and text builder; only
				// GetFilter treats their keys differently.
				case Filter_By_Type.Autor:
					itemID = 0;
					dsLibrary.Clear();
					Subjekti subjekti = new Subjekti(BelveTro.Context.Connection);
					if (subjekti.Choose(ref itemID, dsLibrary))
					{
						SetAutorUrednikText();
					}
					else
					{
						itemID = prevID;
					}
					break;
				case Filter_By_Type.Urednik:
					itemID = 0;
					dsLibrary.Clear();
					Subjekti autor = new Subjekti(BelveTro.Context.Connection);
					if (autor.Choose(ref itemID, dsLibrary))
					{
						SetAutorUrednikText();
					}
					else
					{
						itemID = prevID;
					}
					break;
			}
			
            // otkazuje se ugradjeni izbor
			e.Cancel = true;
		}
 
		#region Svojstva
		/// <summary>
		/// Selects which filter GetFilter builds; setting it also updates which controls are
		/// visible.
		/// </summary>
		public Filter_Type FilterType
		{
			get
			{
				return _filterType;
			}
			set
			{
				_filterType = value;
				SetVisibleControls();
			}
		}

		/// <summary>
		/// Unlike picking an option in the UI, this setter does not move the option set, switch the
		/// tab or clear itemID.
		/// </summary>
		public Filter_By_Type FilterByType
		{
			get
			{
				return _filterByType;
			}
			set
			{
				_filterByType = value;
				SetVisibleControls();
			}
		}

		/// <summary>
		/// Returns a TopListaFilter, an EmitiranjaSingleFilter or null, so callers must check and
		/// cast. The date casts assume both calendars hold a date.
		/// </summary>
		public object GetFilter()
		{
			object Filter = null;

			switch (_filterType)
			{
				case Filter_Type.TopLista:
					TopListaFilter TF = new TopListaFilter();
					TF.CompanyID = BelveTro.ActiveCompany.CompanyID;
					TF.DatumOd = (DateTime)calOd.Value;
					TF.DatumDo = (DateTime)calDo.Value;
					// cmbTop has no DropDownList style, so any typed text reaches int.Parse and a
					// non-number throws. The Load handler starts it at 20.
					TF.Top = int.Parse(cmbTop.Value.ToString());
					// Editor mode has no case here, so TipTopListe keeps whatever value
					// TopListaFilter starts with.
					switch (_filterByType)
					{
						case Filter_By_Type.Naslov:
							TF.TipTopListe = TopListaFilter.Tip_TopListe.PoNaslovu;
							break;
						case Filter_By_Type.Autor:
							TF.TipTopListe = TopListaFilter.Tip_TopListe.PoAutoru;
							// cmbTipAutora is bound to SvojstvoID, so this is that row's key. If
							// no row is selected, Value is null and the call throws.
							TF.TipAutoraID = int.Parse(cmbTipAutora.Value.ToString());
							break;
					}
					Filter = TF;
					break;
				case Filter_Type.EmitiranjaSingle:
					// -1 means no item has been picked since the last mode switch, and the caller
					// gets null instead of a filter. TopLista does not need an item, so it skips
					// this check.
					if (itemID == -1) return null;
					EmitiranjaSingleFilter ESF = new EmitiranjaSingleFilter();
					ESF.CompanyID = BelveTro.ActiveCompany.CompanyID;
					ESF.DatumOd = (DateTime)calOd.Value;
					ESF.DatumDo = (DateTime) calDo.Value;
					// Granularity is the combo's index because every granularity item carries an
					// empty DataValue: Mjesecu, Tjednu and Danu are the enum's 0, 1 and 2, so
					// reordering the designer items changes the meaning.
					ESF.TipGranulacije = (EmitiranjaSingleFilter.Tip_Granulacije)cmbGranulacija.SelectedIndex;
					switch (_filterByType)
					{
						case Filter_By_Type.Naslov:
							ESF.TipEmitiranjaSingle = EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoNaslovu;
							ESF.DjeloID = itemID;
							break;
						case Filter_By_Type.Autor:
							ESF.TipEmitiranjaSingle = EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoAutoru;
							// This is the SvojstvoID key of the selected Svojstva row, as in the
							// top-list branch.
							ESF.TipAutoraID = int.Parse(this.cmbTipAutora.Value.ToString());
							ESF.AutorID = itemID;
							break;
						case Filter_By_Type.Urednik:
							ESF.TipEmitiranjaSingle = EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoUredniku;
							// Maps the editor combo's DataValue strings to Filter.Tip_Urednika.
							// For example, "Svi urednici" carries "oba" and falls to the default
							// case, which gives Svi.
							switch (cmbTipUrednika.Value.ToString())
							{
								case "glavni":
									ESF.TipUrednikaID = (int)IzvjestajiModule.Filter.Tip_Urednika.GlavniUrednik;
									break;
								case "obicni":
									ESF.TipUrednikaID = (int)IzvjestajiModule.Filter.Tip_Urednika.Urednik;
									break;
								default:
									ESF.TipUrednikaID = (int)IzvjestajiModule.Filter.Tip_Urednika.Svi;
									break;
							}
							// In editor mode itemID is a subject key returned by Subjekti.Choose.
							ESF.UrednikID = itemID;
							break;
					}
					Filter = ESF;
					break;

				// For these two types only the itemID check runs; when an item is set, null is
				// still returned.
				case Filter_Type.EmitiranjaMulti:
					if (itemID == -1) return null;
					break;
				case Filter_Type.Cross:
					if (itemID == -1) return null;
					break;
			}

			return Filter;
		}

		public void SetFilter(object Filter, int ItemID, string ItemText)
		{
			// Only an exact TopListaFilter type is restored. Any other filter is ignored, and a
			// null Filter throws.
			if (Filter.GetType() == typeof (TopListaFilter))
			{
				TopListaFilter TF = (TopListaFilter) Filter;
				calDo.Value = TF.DatumDo;
				calOd.Value = TF.DatumOd; 
				if (TF.TipTopListe == TopListaFilter.Tip_TopListe.PoNaslovu)
				{
					// The option set's handler switches the tab, the type and the Svojstva list.
					optNaslovAutor.CheckedIndex = 0;
				}
				else
				{
					optNaslovAutor.CheckedIndex = 1;
				}
				// These assignments must follow the CheckedIndex change, because the option
				// handler clears the text and itemID and, for index 1, preselects a Svojstva row;
				// set earlier, they would be overwritten.
				cmbTipAutora.Value = TF.TipAutoraID;
				cmbNaslovAutor.Text = ItemText;
				itemID = ItemID;
			}
		}

		/// <summary>
		/// Setting this changes only the key, not the displayed text, so set ItemText with it.
		/// </summary>
		public int ItemID
		{
			get
			{
				return itemID;
			}
			set
			{
				itemID = value;
			}
		}

		/// <summary>
		/// This is the display text built by SetDjeloText or SetAutorUrednikText, not a key.
		/// </summary>
		public string ItemText
		{
			get
			{
				return cmbNaslovAutor.Text;
			}
			set
			{
				cmbNaslovAutor.Text = value;
			}
		}

		/// <summary>
		/// Returns the display text, for example "Mjesecu"; for granularity the text and the index
		/// are the only distinguishing data, since every item's DataValue is empty.
		/// </summary>
		public string PodjelaText
		{
			get
			{
				return cmbGranulacija.Text;
			}
		}

		public string TipAutoraText
		{
			get
			{
				return cmbTipAutora.Text;
			}
		}

		public string TipUrednikaText
		{
			get
			{
				return cmbTipUrednika.Text;
			}
		}

		/// <summary>
		/// Like GetFilter, the getter casts the calendar value and assumes it holds a date.
		/// </summary>
		public DateTime OdDatuma
		{
			get
			{
				return (DateTime) calOd.Value;
			}
			set
			{
				calOd.Value = value;
			}
		}

		public DateTime DoDatuma
		{
			get
			{
				return (DateTime) calDo.Value;
			}
			set
			{
				calDo.Value = value;
			}
		}
		#endregion

		/// <summary>
		/// TopLista is value 0 and is therefore what the uninitialized _filterType field holds.
		/// </summary>
		public enum Filter_Type {TopLista, EmitiranjaSingle, EmitiranjaMulti, Cross};
		public enum Filter_By_Type {Naslov, Autor, Urednik};

		private FilterControl.Filter_Type _filterType;
		private FilterControl.Filter_By_Type _filterByType;

		/// <summary>
		/// Fills the Svojstva table that cmbTipAutora is bound to, using a new DataAccess on the
		/// shared connection.
		/// </summary>
		private void GetAutorTypes()
		{
			DataAccess da = new DataAccess(BelveTro.Context.Connection);
			da.GetSvojstva(dsEmitiranja);
		}

		private void SetDjeloText()
		{
			// Reads the first row only. Choose is expected to leave exactly the picked row in the
			// cleared dsLibrary; an empty table throws.
			Library.DjeloRow rw = (Library.DjeloRow) dsLibrary.Djelo.Rows[0];
			// Builds the text as "title - performer", falling back to whichever part is non-empty.
			if (rw.NazivDjela != null && rw.NazivDjela != "")
			{
				cmbNaslovAutor.Text = rw.NazivDjela;
			}
			else
			{
				cmbNaslovAutor.Text = "";
			}
			// For example, title "X" and performer "Y" give "X - Y"; an empty title gives just
			// "Y", and both empty leave the text empty.
			if (rw.Izvodjac != null && rw.Izvodjac != "")
			{
				if (cmbNaslovAutor.Text != "")
				{
					cmbNaslovAutor.Text += " - " + rw.Izvodjac;
				}
				else
				{
					cmbNaslovAutor.Text = rw.Izvodjac;
				}
			}
		}

		/// <summary>
		/// Builds the text as "surname name (stage name)", dropping empty parts. With only a stage
		/// name present, the text is that name without brackets.
		/// </summary>
		private void SetAutorUrednikText()
		{
			// Like SetDjeloText, this relies on Choose leaving the picked subject as row 0 of the
			// cleared table. For example, Prezime "A", Ime "B" and UmjetnickoIme "C" give "A B
			// (C)".
			Library.SubjektiRow rw = (Library.SubjektiRow) dsLibrary.Subjekti.Rows[0];
			if (rw.Prezime != null && rw.Prezime != "")
			{
				cmbNaslovAutor.Text = rw.Prezime;
			}
			else
			{
				cmbNaslovAutor.Text = "";
			}
			if (rw.Ime != null && rw.Ime != "")
			{
				if (cmbNaslovAutor.Text != "")
				{
					cmbNaslovAutor.Text += " " + rw.Ime;
				}
				else
				{
					cmbNaslovAutor.Text = rw.Ime;
				}
			}
			if (rw.UmjetnickoIme != null && rw.UmjetnickoIme != "")
			{
				if (cmbNaslovAutor.Text != "")
				{
					cmbNaslovAutor.Text += " (" + rw.UmjetnickoIme + ")";
				}
				else
				{
					cmbNaslovAutor.Text = rw.UmjetnickoIme;
				}
			}
		}
	}
}
