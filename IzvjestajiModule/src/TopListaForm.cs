/*
 * Lets the user set a filter, fetch a top list into one shared typed dataset, and view it either
 * in a grid or as a Crystal report. btnGo_Click reads the filter, shows either the title grid or
 * the author grid, fills the dataset and rebuilds the report when the Report tab is open;
 * otherwise SetReport runs when that tab is selected. A right-click on a row stores the row's id
 * and text on the filter control, and the context menu item passes these, with the filter, to the
 * main form. The form is also the draw filter of both grids, painting the background image after
 * each grid draws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using CrystalDecisions.CrystalReports.Engine;

namespace IzvjestajiModule
{
	/// <summary>
	/// Summary description for TopListaForm.
	/// </summary>
	public class TopListaForm : System.Windows.Forms.Form, Infragistics.Win.IUIElementDrawFilter
	{
		/// <summary>
		/// Built when the form is constructed, so BelveTro.Context.Connection is read before the
		/// constructor body runs; btnGo_Click and GetAutorTypes use this instance.
		/// </summary>
		private DataAccess da = new DataAccess(BelveTro.Context.Connection);
		private Infragistics.Win.Misc.UltraButton btnGo;
        private TopListaDS dsTopLista;
        private UltraGrid grdResultsNaziv;
        private UltraGrid grdResultsAutor;
        private ContextMenu contextMenu;
        private MenuItem ctxmnuPregled;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpTablica;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpReport;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabTopLista;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crw;
		private FilterControl ctlFilter;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		/// <summary>
		/// Set by the constructor and used only by ctxmnuPregled_Click.
		/// </summary>
		private MainForm fMain;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The main form is stored before InitializeComponent, so it is set before any
		/// designer-wired handler can fire.
		/// </summary>
		public TopListaForm(MainForm frmMain)
		{
			fMain = frmMain;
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
			// The components container is disposed only on an explicit Dispose; base.Dispose then
			// releases the form and its child controls.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TopListaForm));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TopListaPoNaslovu", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Rbr");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NazivDjela");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Izvodjac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BrojIzvodjenja");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TopListaPoAutoru", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Rbr");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BrojIzvodjenja");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.tabpTablica = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grdResultsNaziv = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.ctxmnuPregled = new System.Windows.Forms.MenuItem();
			this.dsTopLista = new IzvjestajiModule.TopListaDS();
			this.grdResultsAutor = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.tabpReport = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.crw = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnGo = new Infragistics.Win.Misc.UltraButton();
			this.tabTopLista = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ctlFilter = new IzvjestajiModule.FilterControl();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.tabpTablica.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdResultsNaziv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTopLista)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdResultsAutor)).BeginInit();
			this.tabpReport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabTopLista)).BeginInit();
			this.tabTopLista.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabpTablica
			// 
			this.tabpTablica.Controls.Add(this.grdResultsNaziv);
			this.tabpTablica.Controls.Add(this.grdResultsAutor);
			this.tabpTablica.Location = new System.Drawing.Point(1, 23);
			this.tabpTablica.Name = "tabpTablica";
			this.tabpTablica.Size = new System.Drawing.Size(556, 318);
			// 
			// grdResultsNaziv
			// 
			this.grdResultsNaziv.ContextMenu = this.contextMenu;
			this.grdResultsNaziv.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdResultsNaziv.DataMember = "TopListaPoNaslovu";
			this.grdResultsNaziv.DataSource = this.dsTopLista;
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			this.grdResultsNaziv.DisplayLayout.Appearance = appearance1;
			this.grdResultsNaziv.DisplayLayout.AutoFitColumns = true;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn1.CellAppearance = appearance2;
			ultraGridColumn1.Header.Caption = "Rank";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 38;
			ultraGridColumn2.Header.Caption = "Naziv Djela";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 217;
			ultraGridColumn3.Header.Caption = "Izva\u0111a\u010D";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 210;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn4.CellAppearance = appearance3;
			ultraGridColumn4.Header.Caption = "Izvo\u0111jenja";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 89;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn5.Width = 55;
			ultraGridBand1.Columns.AddRange(new object[] {
																																		 ultraGridColumn1,
																																		 ultraGridColumn2,
																																		 ultraGridColumn3,
																																		 ultraGridColumn4,
																																		 ultraGridColumn5});
			appearance4.BorderColor = System.Drawing.Color.White;
			ultraGridBand1.Override.CellAppearance = appearance4;
			ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance5.BorderColor = System.Drawing.Color.White;
			ultraGridBand1.Override.RowAppearance = appearance5;
			this.grdResultsNaziv.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdResultsNaziv.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.grdResultsNaziv.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
			appearance6.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			this.grdResultsNaziv.DisplayLayout.Override.CellAppearance = appearance6;
			appearance7.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			this.grdResultsNaziv.DisplayLayout.Override.RowAppearance = appearance7;
			this.grdResultsNaziv.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdResultsNaziv.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			appearance8.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
			this.grdResultsNaziv.DisplayLayout.Override.SelectedCellAppearance = appearance8;
			appearance9.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
			this.grdResultsNaziv.DisplayLayout.Override.SelectedRowAppearance = appearance9;
			this.grdResultsNaziv.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdResultsNaziv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdResultsNaziv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grdResultsNaziv.Location = new System.Drawing.Point(0, 0);
			this.grdResultsNaziv.Name = "grdResultsNaziv";
			this.grdResultsNaziv.Size = new System.Drawing.Size(556, 318);
			this.grdResultsNaziv.TabIndex = 8;
			this.grdResultsNaziv.Text = "TOP LISTA PO NASLOVU";
			this.grdResultsNaziv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdResultsNaziv_MouseDown);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																								this.ctxmnuPregled});
			// 
			// ctxmnuPregled
			// 
			this.ctxmnuPregled.Index = 0;
			this.ctxmnuPregled.Text = "Pregled izvo\u0111enja";
			this.ctxmnuPregled.Click += new System.EventHandler(this.ctxmnuPregled_Click);
			// 
			// dsTopLista
			// 
			this.dsTopLista.DataSetName = "TopListaDS";
			this.dsTopLista.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// grdResultsAutor
			// 
			this.grdResultsAutor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grdResultsAutor.ContextMenu = this.contextMenu;
			this.grdResultsAutor.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdResultsAutor.DataMember = "TopListaPoAutoru";
			this.grdResultsAutor.DataSource = this.dsTopLista;
			this.grdResultsAutor.DisplayLayout.AutoFitColumns = true;
			ultraGridBand2.AddButtonCaption = "TopListaPoNaslovu";
			appearance10.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn6.CellAppearance = appearance10;
			ultraGridColumn6.Header.Caption = "Rank";
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Width = 32;
			ultraGridColumn7.Header.VisiblePosition = 1;
			ultraGridColumn7.Width = 440;
			appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn8.CellAppearance = appearance11;
			ultraGridColumn8.Header.Caption = "Izvo\u0111jenja";
			ultraGridColumn8.Header.VisiblePosition = 2;
			ultraGridColumn8.Width = 74;
			ultraGridColumn9.Header.VisiblePosition = 3;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn9.Width = 59;
			ultraGridBand2.Columns.AddRange(new object[] {
																																		 ultraGridColumn6,
																																		 ultraGridColumn7,
																																		 ultraGridColumn8,
																																		 ultraGridColumn9});
			appearance12.BorderColor = System.Drawing.Color.White;
			ultraGridBand2.Override.CellAppearance = appearance12;
			ultraGridBand2.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance13.BorderColor = System.Drawing.Color.White;
			ultraGridBand2.Override.RowAppearance = appearance13;
			this.grdResultsAutor.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.grdResultsAutor.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.grdResultsAutor.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
			this.grdResultsAutor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdResultsAutor.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.grdResultsAutor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdResultsAutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grdResultsAutor.Location = new System.Drawing.Point(4, 4);
			this.grdResultsAutor.Name = "grdResultsAutor";
			this.grdResultsAutor.Size = new System.Drawing.Size(548, 312);
			this.grdResultsAutor.TabIndex = 27;
			this.grdResultsAutor.Text = "TOP LISTA PO AUTORIMA";
			this.grdResultsAutor.Visible = false;
			this.grdResultsAutor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdResultsAutor_MouseDown);
			// 
			// tabpReport
			// 
			this.tabpReport.Controls.Add(this.crw);
			this.tabpReport.Location = new System.Drawing.Point(-10000, -10000);
			this.tabpReport.Name = "tabpReport";
			this.tabpReport.Size = new System.Drawing.Size(556, 322);
			// 
			// crw
			// 
			this.crw.ActiveViewIndex = -1;
			this.crw.DisplayGroupTree = false;
			this.crw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crw.Location = new System.Drawing.Point(0, 0);
			this.crw.Name = "crw";
			this.crw.ReportSource = null;
			this.crw.ShowGroupTreeButton = false;
			this.crw.ShowRefreshButton = false;
			this.crw.Size = new System.Drawing.Size(556, 322);
			this.crw.TabIndex = 0;
			// 
			// btnGo
			// 
			this.btnGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.btnGo.Location = new System.Drawing.Point(452, 80);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(108, 36);
			this.btnGo.TabIndex = 26;
			this.btnGo.Text = "Prika\u017Ei";
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// tabTopLista
			// 
			this.tabTopLista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabTopLista.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabTopLista.Controls.Add(this.tabpTablica);
			this.tabTopLista.Controls.Add(this.tabpReport);
			this.tabTopLista.HotTrack = true;
			this.tabTopLista.Location = new System.Drawing.Point(4, 120);
			this.tabTopLista.Name = "tabTopLista";
			this.tabTopLista.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabTopLista.Size = new System.Drawing.Size(560, 344);
			this.tabTopLista.TabIndex = 29;
			ultraTab1.TabPage = this.tabpTablica;
			ultraTab1.Text = "Tablica";
			ultraTab2.TabPage = this.tabpReport;
			ultraTab2.Text = "Report";
			this.tabTopLista.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																																													 ultraTab1,
																																													 ultraTab2});
			this.tabTopLista.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabTopLista_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(556, 318);
			// 
			// ctlFilter
			// 
			this.ctlFilter.DoDatuma = new System.DateTime(2005, 5, 17, 0, 0, 0, 0);
			this.ctlFilter.FilterByType = IzvjestajiModule.FilterControl.Filter_By_Type.Naslov;
			this.ctlFilter.FilterType = IzvjestajiModule.FilterControl.Filter_Type.TopLista;
			this.ctlFilter.ItemID = -1;
			this.ctlFilter.ItemText = "";
			this.ctlFilter.Location = new System.Drawing.Point(0, 24);
			this.ctlFilter.Name = "ctlFilter";
			this.ctlFilter.OdDatuma = new System.DateTime(2005, 5, 17, 0, 0, 0, 0);
			this.ctlFilter.Size = new System.Drawing.Size(444, 92);
			this.ctlFilter.TabIndex = 30;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ultraLabel1.Location = new System.Drawing.Point(4, 4);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(560, 23);
			this.ultraLabel1.TabIndex = 31;
			this.ultraLabel1.Text = "Top Lista";
			// 
			// TopListaForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(568, 470);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ctlFilter);
			this.Controls.Add(this.tabTopLista);
			this.Controls.Add(this.btnGo);
			this.Name = "TopListaForm";
			this.Text = "Top Lista";
			this.Load += new System.EventHandler(this.TopListaForm_Load);
			this.tabpTablica.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdResultsNaziv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTopLista)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdResultsAutor)).EndInit();
			this.tabpReport.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabTopLista)).EndInit();
			this.tabTopLista.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnGo_Click(object sender, EventArgs e)
		{
			// The Urednik choice is refused before any filter is built, so no fetch happens and
			// the grids keep their previous rows.
			if(ctlFilter.FilterByType == FilterControl.Filter_By_Type.Urednik)
			{
				MessageBox.Show("Nije podržano", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// A direct cast: GetFilter must return a TopListaFilter or null, and any other type
			// throws InvalidCastException.
			TopListaFilter tf = (TopListaFilter)ctlFilter.GetFilter() ;

			// A null filter ends the click with no fetch and no change to grid visibility.
			if(tf == null)
			{
				return;
			}

			// Both grids share dsTopLista through different tables, so only the grid for the
			// chosen list type is shown.
			switch(tf.TipTopListe)
			{
				// There is no default case, so any other list type leaves both grids as they were.
				case TopListaFilter.Tip_TopListe.PoNaslovu:
					grdResultsNaziv.Visible = true;
					grdResultsAutor.Visible = false;
					break;
				case TopListaFilter.Tip_TopListe.PoAutoru:
					grdResultsNaziv.Visible = false;
					grdResultsAutor.Visible = true;
					break;
			}

			// Fills the dataset that both the grids and the report read.
			da.GetTopLista(  dsTopLista, tf );		
			
			// When the Report tab is not showing, the report is built later by
			// tabTopLista_SelectedTabChanged.
			if(tabTopLista.SelectedTab == tabpReport.Tab)
			{
				SetReport();
			}
		}

		private void GetAutorTypes()
		{
			// Fills dsTopLista through the same data access object that fetches the top list.
			da.GetSvojstva(dsTopLista); 
		}

		private void grdResultsNaziv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the right button is handled; left clicks keep the grid's normal row selection.
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				//Select the row in which the mouse pointer is
				
				Infragistics.Win.UIElement element = grdResultsNaziv.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));
				// GetContext gives null when the click is on a header or on empty space, which
				// disables the menu item.
				Infragistics.Win.UltraWinGrid.UltraGridRow row = (UltraGridRow)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));

				if (row != null)
				{
					// Clearing first leaves exactly one selected row, the clicked one, when the
					// menu opens.
					grdResultsNaziv.Selected.Rows.Clear();
					row.Selected = true;
					grdResultsNaziv.ActiveRow = row;
					// The chosen item is kept on the filter control so ctxmnuPregled_Click can
					// read it later.
					ctlFilter.ItemID = int.Parse(row.Cells["DjeloID"].Value.ToString());
					// For a title A performed by B, ItemText becomes "A - B".
					ctlFilter.ItemText = row.Cells["NazivDjela"].Value.ToString() + " - " + 
										 row.Cells["Izvodjac"].Value.ToString();
					ctxmnuPregled.Enabled = true;
				}
				else
				{
					// ItemID and ItemText still hold the last clicked row, so disabling the item
					// keeps those stale values from being sent.
					ctxmnuPregled.Enabled = false;
				}
			}
		}

		private void grdResultsAutor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				//Select the row in which the mouse pointer is
				
				Infragistics.Win.UIElement element = grdResultsAutor.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));
				// As in the title grid, this gives null for a header or empty space.
				Infragistics.Win.UltraWinGrid.UltraGridRow row = (UltraGridRow)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));

				if (row != null)
				{
					grdResultsAutor.Selected.Rows.Clear();
					row.Selected = true;
					grdResultsAutor.ActiveRow = row;
					// The author grid keys on SubjektID and shows only Naziv, with no performer
					// part.
					ctlFilter.ItemID = int.Parse(row.Cells["SubjektID"].Value.ToString());
					ctlFilter.ItemText = row.Cells["Naziv"].Value.ToString();
					ctxmnuPregled.Enabled = true;
				}
				else
				{
					ctxmnuPregled.Enabled = false;
				}
			}
		}

		private void ctxmnuPregled_Click(object sender, System.EventArgs e)
		{
			// Passes the current filter together with the item chosen by the last right-click on a
			// row.
			fMain.OpenEmitiranjaSingle(ctlFilter.GetFilter(),
								  ctlFilter.ItemID,
								  ctlFilter.ItemText);
		}

		private void tabTopLista_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// Only entering the Report tab rebuilds; going back to Tablica leaves the viewer's
			// report as it was.
			if(e.Tab == tabpReport.Tab)
			{
				SetReport();
			}
		}

		/// <summary>
		/// Builds a new report document on every call, bound to the whole dataset, and replaces the
		/// viewer's source.
		/// </summary>
		private void SetReport()
		{
			
			// The report type and dates are read from the filter control as it stands now, not
			// from the filter used by the last fetch.
			TopListaFilter tf = (TopListaFilter)ctlFilter.GetFilter();

			if(tf == null)
			{
				return;
			}

			switch(tf.TipTopListe)
			{
				case TopListaFilter.Tip_TopListe.PoNaslovu:
					// Both report classes get the same dataset and read their own table from it.
					rptTopListaPoNaslovu rptDoc = new rptTopListaPoNaslovu() ;
					rptDoc.SetDataSource(dsTopLista);
					// These parameter names must match those defined in the report.
					rptDoc.SetParameterValue("Postaja", BelveTro.ActiveCompany.Name);
					rptDoc.SetParameterValue("OdDatuma", ctlFilter.OdDatuma);
					rptDoc.SetParameterValue("DoDatuma", ctlFilter.DoDatuma);
					crw.ReportSource = rptDoc;
					break;
				case TopListaFilter.Tip_TopListe.PoAutoru:
					rptTopListaPoAutoru rpt2Doc = new rptTopListaPoAutoru() ;
					rpt2Doc.SetDataSource(dsTopLista);
					rpt2Doc.SetParameterValue("Postaja", BelveTro.ActiveCompany.Name);
					rpt2Doc.SetParameterValue("OdDatuma", ctlFilter.OdDatuma);
					rpt2Doc.SetParameterValue("DoDatuma", ctlFilter.DoDatuma);
					crw.ReportSource = rpt2Doc;
					break;
			}
		}
		#region Postavke form-e
		/// <summary>
		/// Runs after a grid element is drawn and paints its background image near the bottom-right
		/// corner. With the grid 556 wide and a 100-wide image, x = 556 - 100 - 125 = 331. It
		/// returns true only when it drew; otherwise normal drawing stands.
		/// </summary>
		public bool DrawElement(Infragistics.Win.DrawPhase drawPhase,
			ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			// The element-type check keeps rows and cells from drawing the image, and the null
			// check skips grids with no background image.
			if(drawParams.Element is Infragistics.Win.UltraWinGrid.UltraGridUIElement && drawParams.AppearanceData.ImageBackground != null)
			{
			
				Graphics graphics = drawParams.Graphics;
				Image Logo = drawParams.AppearanceData.ImageBackground;
				// The y position follows the same rule: a grid 318 high and a 100-high image give
				// y = 318 - 100 - 85 = 133.
				graphics.DrawImage(Logo, drawParams.Element.Rect.Width - drawParams.AppearanceData.ImageBackground.Width - 125 , drawParams.Element.Rect.Height - drawParams.AppearanceData.ImageBackground.Height - 85);

				return true;
			}

			return false;
		}

		public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams  drawParams)
		{
			// Only the after-draw phase is filtered, so the image lands on top of the already
			// painted grid.
			return Infragistics.Win.DrawPhase.AfterDrawElement;
		}
		
		#endregion
		
		private void TopListaForm_Load(object sender, System.EventArgs e)
		{
			// Only grdResultsNaziv gets a background image in the designer, so the filter draws
			// nothing on grdResultsAutor.
			grdResultsAutor.DrawFilter = this;
			grdResultsNaziv.DrawFilter = this;
			
		}


	}
}
