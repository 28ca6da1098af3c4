namespace IzvjestajiModule
{
    partial class EmitiranjaSingleForm
    {
        private Infragistics.Win.UltraWinGrid.UltraGrid grdResults;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabResults;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpChart;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabpShared;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpGrid;
        private EmitiranjaDS dsEmitiranja;
        private Infragistics.Win.Misc.UltraButton btnGO;
        private Dundas.Charting.WinControl.Chart chtSingle;
        private FilterControl ctlFilter;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpReport;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crw;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.ComponentModel.IContainer components;

        public EmitiranjaSingleForm()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend3 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series5 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series6 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title2 = new Dundas.Charting.WinControl.Title();
            Dundas.Charting.WinControl.CommandUIItem commandUIItem2 = new Dundas.Charting.WinControl.CommandUIItem("SaveImage", "");
            Dundas.Charting.WinControl.CommandUIItem commandUIItem4 = new Dundas.Charting.WinControl.CommandUIItem("Copy", "");
            Dundas.Charting.WinControl.CommandUIItem commandUIItem5 = new Dundas.Charting.WinControl.CommandUIItem("Print", "");
            Dundas.Charting.WinControl.CommandUIItem commandUIItem6 = new Dundas.Charting.WinControl.CommandUIItem("PrintPreview", "");
            Dundas.Charting.WinControl.CommandUIItem commandUIItem8 = new Dundas.Charting.WinControl.CommandUIItem("Separator", "");
            Dundas.Charting.WinControl.CommandUIItem commandUIItem9 = new Dundas.Charting.WinControl.CommandUIItem("ToggleLegend", "");
            Dundas.Charting.WinControl.CommandUIItem commandUIItem29 = new Dundas.Charting.WinControl.CommandUIItem("Toggle3D", "");
            Dundas.Charting.WinControl.CommandUIItem commandUIItem32 = new Dundas.Charting.WinControl.CommandUIItem("Separator", "");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmitiranjaSingleForm));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GetEmitiranjaSingle", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Datum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BrojIzvodjenja");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Urednik");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabpChart = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chtSingle = new Dundas.Charting.WinControl.Chart();
            this.tabpGrid = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdResults = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsEmitiranja = new IzvjestajiModule.EmitiranjaDS();
            this.tabpReport = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.crw = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.tabResults = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabpShared = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnGO = new Infragistics.Win.Misc.UltraButton();
            this.ctlFilter = new IzvjestajiModule.FilterControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tabpChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chtSingle)).BeginInit();
            this.tabpGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmitiranja)).BeginInit();
            this.tabpReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabResults)).BeginInit();
            this.tabResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabpChart
            // 
            this.tabpChart.Controls.Add(this.chtSingle);
            this.tabpChart.Location = new System.Drawing.Point(1, 23);
            this.tabpChart.Name = "tabpChart";
            this.tabpChart.Size = new System.Drawing.Size(556, 330);
            // 
            // chtSingle
            // 
            chartArea1.CursorX.UserEnabled = true;
            chartArea1.CursorX.UserSelection = true;
            chartArea1.Name = "Default";
            this.chtSingle.ChartAreas.Add(chartArea1);
            this.chtSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Alignment = System.Drawing.StringAlignment.Center;
            legend3.Docking = Dundas.Charting.WinControl.LegendDocking.Bottom;
            legend3.LegendStyle = Dundas.Charting.WinControl.LegendStyle.Table;
            legend3.Name = "Default";
            this.chtSingle.Legends.Add(legend3);
            this.chtSingle.Location = new System.Drawing.Point(0, 0);
            this.chtSingle.Name = "chtSingle";
            this.chtSingle.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
            series5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series5.CustomAttributes = "LabelStyle=Top";
            series5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            series5.Name = "Series1";
            series5.ShadowOffset = 1;
            series5.ShowLabelAsValue = true;
            series5.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Double;
            series5.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Double;
            series6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series6.CustomAttributes = "LabelStyle=Top";
            series6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            series6.Name = "Series2";
            series6.ShadowOffset = 1;
            series6.ShowLabelAsValue = true;
            series6.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Double;
            series6.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Double;
            this.chtSingle.Series.Add(series5);
            this.chtSingle.Series.Add(series6);
            this.chtSingle.Size = new System.Drawing.Size(556, 330);
            this.chtSingle.TabIndex = 0;
            title2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chtSingle.Titles.Add(title2);
            this.chtSingle.UI.Toolbar.AllowMouseMoving = false;
            this.chtSingle.UI.Toolbar.BorderColor = System.Drawing.Color.Transparent;
            this.chtSingle.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Empty;
            this.chtSingle.UI.Toolbar.Enabled = true;
            commandUIItem2.CommandName = "SaveImage";
            commandUIItem4.CommandName = "Copy";
            commandUIItem5.CommandName = "Print";
            commandUIItem6.CommandName = "PrintPreview";
            commandUIItem8.CommandName = "Separator";
            commandUIItem9.CommandName = "ToggleLegend";
            commandUIItem29.CommandName = "Toggle3D";
            commandUIItem32.CommandName = "Separator";
            this.chtSingle.UI.Toolbar.Items.Add(commandUIItem2);
            this.chtSingle.UI.Toolbar.Items.Add(commandUIItem4);
            this.chtSingle.UI.Toolbar.Items.Add(commandUIItem5);
            this.chtSingle.UI.Toolbar.Items.Add(commandUIItem6);
            this.chtSingle.UI.Toolbar.Items.Add(commandUIItem8);
            this.chtSingle.UI.Toolbar.Items.Add(commandUIItem9);
            this.chtSingle.UI.Toolbar.Items.Add(commandUIItem29);
            this.chtSingle.UI.Toolbar.Items.Add(commandUIItem32);
            // 
            // tabpGrid
            // 
            this.tabpGrid.Controls.Add(this.grdResults);
            this.tabpGrid.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpGrid.Name = "tabpGrid";
            this.tabpGrid.Size = new System.Drawing.Size(556, 354);
            // 
            // grdResults
            // 
            this.grdResults.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdResults.DataMember = "GetEmitiranjaSingle";
            this.grdResults.DataSource = this.dsEmitiranja;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.grdResults.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Broj Izvođenja";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn4,
            ultraGridColumn5});
            appearance14.BorderColor = System.Drawing.Color.White;
            ultraGridBand1.Override.CellAppearance = appearance14;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance15.BorderColor = System.Drawing.Color.White;
            ultraGridBand1.Override.RowAppearance = appearance15;
            this.grdResults.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance16.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            this.grdResults.DisplayLayout.Override.CellAppearance = appearance16;
            appearance17.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            this.grdResults.DisplayLayout.Override.RowAppearance = appearance17;
            appearance18.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdResults.DisplayLayout.Override.SelectedCellAppearance = appearance18;
            appearance19.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdResults.DisplayLayout.Override.SelectedRowAppearance = appearance19;
            this.grdResults.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grdResults.Location = new System.Drawing.Point(0, 0);
            this.grdResults.Name = "grdResults";
            this.grdResults.Size = new System.Drawing.Size(556, 354);
            this.grdResults.TabIndex = 19;
            this.grdResults.Text = "EMITIRANJA SINGLE";
            // 
            // dsEmitiranja
            // 
            this.dsEmitiranja.DataSetName = "dsEmitiranja";
            this.dsEmitiranja.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // tabpReport
            // 
            this.tabpReport.Controls.Add(this.crw);
            this.tabpReport.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpReport.Name = "tabpReport";
            this.tabpReport.Size = new System.Drawing.Size(556, 354);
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
            this.crw.Size = new System.Drawing.Size(556, 354);
            this.crw.TabIndex = 0;
            // 
            // tabResults
            // 
            this.tabResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabResults.Controls.Add(this.tabpShared);
            this.tabResults.Controls.Add(this.tabpGrid);
            this.tabResults.Controls.Add(this.tabpChart);
            this.tabResults.Controls.Add(this.tabpReport);
            this.tabResults.Location = new System.Drawing.Point(4, 120);
            this.tabResults.Name = "tabResults";
            this.tabResults.SharedControlsPage = this.tabpShared;
            this.tabResults.Size = new System.Drawing.Size(560, 356);
            this.tabResults.TabIndex = 22;
            ultraTab1.TabPage = this.tabpChart;
            ultraTab1.Text = "Grafikon";
            ultraTab2.TabPage = this.tabpGrid;
            ultraTab2.Text = "Tablica";
            ultraTab3.TabPage = this.tabpReport;
            ultraTab3.Text = "Report";
            this.tabResults.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tabResults.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabResults_SelectedTabChanged);
            // 
            // tabpShared
            // 
            this.tabpShared.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpShared.Name = "tabpShared";
            this.tabpShared.Size = new System.Drawing.Size(556, 330);
            // 
            // btnGO
            // 
            this.btnGO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnGO.Location = new System.Drawing.Point(452, 80);
            this.btnGO.Name = "btnGO";
            this.btnGO.Size = new System.Drawing.Size(108, 36);
            this.btnGO.TabIndex = 25;
            this.btnGO.Text = "Prikaži";
            this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // ctlFilter
            // 
            this.ctlFilter.DoDatuma = new System.DateTime(2005, 5, 17, 0, 0, 0, 0);
            this.ctlFilter.FilterByType = IzvjestajiModule.FilterControl.Filter_By_Type.Naslov;
            this.ctlFilter.FilterType = IzvjestajiModule.FilterControl.Filter_Type.EmitiranjaSingle;
            this.ctlFilter.ItemID = -1;
            this.ctlFilter.ItemText = "";
            this.ctlFilter.Location = new System.Drawing.Point(0, 24);
            this.ctlFilter.Name = "ctlFilter";
            this.ctlFilter.OdDatuma = new System.DateTime(2005, 5, 17, 0, 0, 0, 0);
            this.ctlFilter.Size = new System.Drawing.Size(444, 92);
            this.ctlFilter.TabIndex = 26;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraLabel1.Location = new System.Drawing.Point(4, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(560, 23);
            this.ultraLabel1.TabIndex = 32;
            this.ultraLabel1.Text = "Pregled emitiranja";
            // 
            // EmitiranjaSingleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(568, 482);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ctlFilter);
            this.Controls.Add(this.btnGO);
            this.Controls.Add(this.tabResults);
            this.Name = "EmitiranjaSingleForm";
            this.Text = "Emitiranja";
            this.Load += new System.EventHandler(this.EmitiranjaSingleForm_Load);
            this.tabpChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtSingle)).EndInit();
            this.tabpGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmitiranja)).EndInit();
            this.tabpReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabResults)).EndInit();
            this.tabResults.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
