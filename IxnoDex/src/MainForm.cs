/*
 * Lists the active company's report months in a grid and lets the user create, mail or save two
 * zipped reports per month: an XML document built by QuaderoExport, and a pipe-separated text file
 * built here. MainForm_Load fills dsReporti through da and registers a refresh, and
 * moduleController_ToolClicked sends each toolbar click to one of six actions. Every action works
 * on the grid's active row and looks up that month's Reporti row by ReportMonth, using temporary
 * files in TEMP. The create and send actions save the row, reload dsReporti and call
 * SetButtonsState. InitializeRow then rebuilds the derived text and colour cells, and selRow lets
 * the create actions select the same position again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinToolbars;
using BelveTro;
using Modules;

namespace IxnoDex
{
	/// <summary>
	/// Implements the Infragistics draw filter so that DrawElement can place the grid's background
	/// image itself instead of the centred placement set in InitializeComponent.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form, Infragistics.Win.IUIElementDrawFilter
	{
		/// <summary>
		/// This is the grid's data source. Each create, send and refresh action reloads it through
		/// da.GetReportiData, and the actions find a month's row in it by ReportMonth.
		/// </summary>
		private ReportiDS dsReporti;
		/// <summary>
		/// Every tool action reads the month and song counts from this grid's active row, so an
		/// active row must exist. SetButtonsState hides all tools when there is none.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grdReportiView;
		/// <summary>
		/// This raises ToolClicked for the toolbar tools and CompanyChangedEvent for a company
		/// change. Both handlers are wired in InitializeComponent.
		/// </summary>
		private Modules.ModuleController moduleController;
		/// <summary>
		/// It holds the six tools whose keys moduleController_ToolClicked switches on and whose
		/// visibility SetButtonsState sets.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar;
		/// <summary>
		/// These four dock areas hold the toolbar manager's toolbars along each edge of the form.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Right;
		/// <summary>
		/// Export reuses this for every XML export. It is filled by GetDataForQUADEROExport and
		/// then passed to QuaderoExport.ExportDataToQuadero.
		/// </summary>
		private FireStatExportDS dsFSExport = new FireStatExportDS();
		/// <summary>
		/// The connection is taken from BelveTro.Context when the form is constructed, so the
		/// context must be ready before MainForm is created.
		/// </summary>
		private DataAccess da = new DataAccess(BelveTro.Context.Connection);
		/// <summary>
		/// The value is -1 until MainForm_Load finds at least one row. After that it holds the grid
		/// index of the last selected row.
		/// </summary>
		private int selRow = -1;
		/// <summary>
		/// ExportHUZIP fills this for the chosen month, and each of its GetHUZIPReportData rows
		/// becomes one line of the text file.
		/// </summary>
		private HUZIPReportDS dsHUZIPReport;
		/// <summary>
		/// Both save actions share this dialog and set FileName to the temporary zip's name before
		/// showing it.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The constructor only builds the controls, and data is loaded in MainForm_Load. The da
		/// field initializer runs before this body, so the context connection must already be set.
		/// </summary>
		public MainForm()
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
			// Managed components are released only on an explicit Dispose, not when the finalizer
			// calls with false.
			if( disposing )
			{
				if(components != null)
				{
					// This container owns moduleController and toolbar, both created with it in
					// InitializeComponent, so they are disposed here as well.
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Reporti", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReportID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReportMonth", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TotalSongs");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatorID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatorName");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Created");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderName");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Send");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EditedSongs");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Report");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatorHUZIPID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatorHUZIPName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedHUZIP");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderHUZIPID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderHUZIPName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SendHUZIP");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReportHUZIP");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedString", 0);
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SendString", 1);
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pjesama", 2);
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KreiranoHUZIP", 3);
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PoslanoHUZIP", 4);
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sendmail");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exportHUZIP");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sendmailHUZIP");
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("file_quadero");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("file_huzip");
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			this.grdReportiView = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsReporti = new IxnoDex.ReportiDS();
			this.moduleController = new Modules.ModuleController(this.components);
			this.toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._EmisijaModule_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._EmisijaModule_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._EmisijaModule_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._EmisijaModule_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.dsHUZIPReport = new IxnoDex.HUZIPReportDS();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.grdReportiView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsReporti)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsHUZIPReport)).BeginInit();
			this.SuspendLayout();
			// 
			// grdReportiView
			// 
			this.grdReportiView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.grdReportiView.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdReportiView.DataMember = "Reporti";
			this.grdReportiView.DataSource = this.dsReporti;
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.grdReportiView.DisplayLayout.Appearance = appearance1;
			this.grdReportiView.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 74;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn2.Width = 86;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn3.CellAppearance = appearance2;
			ultraGridColumn3.Header.Caption = "Za mjesec";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(70, 0);
			ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn3.RowLayoutColumnInfo.SpanY = 4;
			ultraGridColumn3.Width = 114;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn4.CellAppearance = appearance3;
			ultraGridColumn4.Header.Caption = "Ukupno";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn4.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(60, 0);
			ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Hidden = true;
			appearance4.FontData.ItalicAsString = "True";
			ultraGridColumn6.CellAppearance = appearance4;
			appearance5.FontData.ItalicAsString = "True";
			ultraGridColumn6.Header.Appearance = appearance5;
			ultraGridColumn6.Header.Caption = "Kreirao QUADERO";
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
			appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn7.CellAppearance = appearance6;
			ultraGridColumn7.Header.Caption = "Kreirano";
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn7.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
			ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn7.Width = 156;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Hidden = true;
			appearance7.FontData.ItalicAsString = "True";
			ultraGridColumn9.CellAppearance = appearance7;
			appearance8.FontData.ItalicAsString = "True";
			ultraGridColumn9.Header.Appearance = appearance8;
			ultraGridColumn9.Header.Caption = "Poslao QUADERO";
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridColumn9.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
			appearance9.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn10.CellAppearance = appearance9;
			ultraGridColumn10.Header.Caption = "Poslano";
			ultraGridColumn10.Header.VisiblePosition = 9;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn10.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
			ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn10.Width = 102;
			appearance10.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn11.CellAppearance = appearance10;
			ultraGridColumn11.Header.Caption = "Obrađenih";
			ultraGridColumn11.Header.VisiblePosition = 10;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn11.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(60, 0);
			ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn12.Header.VisiblePosition = 11;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn13.Header.VisiblePosition = 12;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn14.Header.Caption = "Kreirao HUZIP";
			ultraGridColumn14.Header.VisiblePosition = 14;
			ultraGridColumn14.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn14.RowLayoutColumnInfo.OriginY = 2;
			ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
			appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn15.CellAppearance = appearance11;
			ultraGridColumn15.Header.VisiblePosition = 16;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn15.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn15.RowLayoutColumnInfo.OriginY = 2;
			ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn16.Header.VisiblePosition = 18;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn17.Header.Caption = "Poslao HUZIP";
			ultraGridColumn17.Header.VisiblePosition = 20;
			ultraGridColumn17.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn17.RowLayoutColumnInfo.OriginY = 2;
			ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
			appearance12.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn18.CellAppearance = appearance12;
			ultraGridColumn18.Header.VisiblePosition = 21;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn18.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn18.RowLayoutColumnInfo.OriginY = 2;
			ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn19.Header.VisiblePosition = 19;
			ultraGridColumn19.Hidden = true;
			appearance13.FontData.ItalicAsString = "True";
			appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn20.CellAppearance = appearance13;
			appearance14.FontData.ItalicAsString = "True";
			ultraGridColumn20.Header.Appearance = appearance14;
			ultraGridColumn20.Header.Caption = "Kreirano QUADERO";
			ultraGridColumn20.Header.VisiblePosition = 13;
			ultraGridColumn20.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
			appearance15.FontData.ItalicAsString = "True";
			appearance15.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn21.CellAppearance = appearance15;
			appearance16.FontData.ItalicAsString = "True";
			ultraGridColumn21.Header.Appearance = appearance16;
			ultraGridColumn21.Header.Caption = "Poslano QUADERO";
			ultraGridColumn21.Header.VisiblePosition = 15;
			ultraGridColumn21.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
			appearance17.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance17.TextVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn22.CellAppearance = appearance17;
			ultraGridColumn22.Header.VisiblePosition = 17;
			ultraGridColumn22.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(60, 0);
			ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn22.RowLayoutColumnInfo.SpanY = 4;
			appearance18.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn23.CellAppearance = appearance18;
			ultraGridColumn23.Header.Caption = "Kreirano HUZIP";
			ultraGridColumn23.Header.VisiblePosition = 22;
			ultraGridColumn23.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn23.RowLayoutColumnInfo.OriginY = 2;
			ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
			appearance19.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn24.CellAppearance = appearance19;
			ultraGridColumn24.Header.Caption = "Poslano HUZIP";
			ultraGridColumn24.Header.VisiblePosition = 23;
			ultraGridColumn24.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn24.RowLayoutColumnInfo.OriginY = 2;
			ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5,
															 ultraGridColumn6,
															 ultraGridColumn7,
															 ultraGridColumn8,
															 ultraGridColumn9,
															 ultraGridColumn10,
															 ultraGridColumn11,
															 ultraGridColumn12,
															 ultraGridColumn13,
															 ultraGridColumn14,
															 ultraGridColumn15,
															 ultraGridColumn16,
															 ultraGridColumn17,
															 ultraGridColumn18,
															 ultraGridColumn19,
															 ultraGridColumn20,
															 ultraGridColumn21,
															 ultraGridColumn22,
															 ultraGridColumn23,
															 ultraGridColumn24});
			ultraGridBand1.UseRowLayout = true;
			this.grdReportiView.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdReportiView.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdReportiView.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.grdReportiView.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
			this.grdReportiView.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
			this.grdReportiView.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grdReportiView.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdReportiView.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance20.BorderColor = System.Drawing.Color.Silver;
			this.grdReportiView.DisplayLayout.Override.RowAppearance = appearance20;
			this.grdReportiView.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdReportiView.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
			this.grdReportiView.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdReportiView.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdReportiView.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdReportiView.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdReportiView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.grdReportiView.Location = new System.Drawing.Point(8, 8);
			this.grdReportiView.Name = "grdReportiView";
			this.grdReportiView.Size = new System.Drawing.Size(652, 396);
			this.grdReportiView.TabIndex = 5;
			this.grdReportiView.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.grdReportiView_AfterSelectChange);
			this.grdReportiView.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdReportiView_InitializeRow);
			// 
			// dsReporti
			// 
			this.dsReporti.DataSetName = "dsReporti";
			this.dsReporti.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// moduleController
			// 
			this.moduleController.Tools = this.toolbar;
			this.moduleController.ToolClicked += new Modules.ModuleController.OnToolClicked(this.moduleController_ToolClicked);
			this.moduleController.CompanyChangedEvent += new Modules.ModuleController.OnCompanyChanged(this.moduleController_CompanyChangedEvent);
			// 
			// toolbar
			// 
			this.toolbar.DesignerFlags = 1;
			this.toolbar.DockWithinContainer = this;
			this.toolbar.ShowFullMenusDelay = 500;
			appearance21.Image = resources.GetObject("appearance21.Image");
			buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance21;
			buttonTool1.SharedProps.Caption = "Napravi izvještaj";
			buttonTool1.SharedProps.Category = "Izvještaji za QUADERO";
			buttonTool1.SharedProps.Visible = false;
			appearance22.Image = resources.GetObject("appearance22.Image");
			buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance22;
			buttonTool2.SharedProps.Caption = "Pošalji izvještaj";
			buttonTool2.SharedProps.Category = "Izvještaji za QUADERO";
			buttonTool2.SharedProps.Visible = false;
			appearance23.Image = resources.GetObject("appearance23.Image");
			buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance23;
			buttonTool3.SharedProps.Caption = "Napravi izvještaj";
			buttonTool3.SharedProps.Category = "Izvještaji za HUZIP";
			buttonTool3.SharedProps.Visible = false;
			appearance24.Image = resources.GetObject("appearance24.Image");
			buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance24;
			buttonTool4.SharedProps.Caption = "Pošalji izvještaj";
			buttonTool4.SharedProps.Category = "Izvještaji za HUZIP";
			buttonTool4.SharedProps.Visible = false;
			appearance25.Image = resources.GetObject("appearance25.Image");
			buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance25;
			buttonTool5.SharedProps.Caption = "Spremi u datoteku";
			buttonTool5.SharedProps.Category = "Izvještaji za QUADERO";
			buttonTool5.SharedProps.Visible = false;
			appearance26.Image = resources.GetObject("appearance26.Image");
			buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance26;
			buttonTool6.SharedProps.Caption = "Spremi u datoteku";
			buttonTool6.SharedProps.Category = "Izvještaji za HUZIP";
			buttonTool6.SharedProps.Visible = false;
			this.toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							 buttonTool1,
																							 buttonTool2,
																							 buttonTool3,
																							 buttonTool4,
																							 buttonTool5,
																							 buttonTool6});
			// 
			// _EmisijaModule_Toolbars_Dock_Area_Top
			// 
			this._EmisijaModule_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._EmisijaModule_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._EmisijaModule_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._EmisijaModule_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._EmisijaModule_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Top.Name = "_EmisijaModule_Toolbars_Dock_Area_Top";
			this._EmisijaModule_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(668, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbar;
			// 
			// _EmisijaModule_Toolbars_Dock_Area_Bottom
			// 
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 414);
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.Name = "_EmisijaModule_Toolbars_Dock_Area_Bottom";
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(668, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbar;
			// 
			// _EmisijaModule_Toolbars_Dock_Area_Left
			// 
			this._EmisijaModule_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._EmisijaModule_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._EmisijaModule_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._EmisijaModule_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._EmisijaModule_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Left.Name = "_EmisijaModule_Toolbars_Dock_Area_Left";
			this._EmisijaModule_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 414);
			this._EmisijaModule_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbar;
			// 
			// _EmisijaModule_Toolbars_Dock_Area_Right
			// 
			this._EmisijaModule_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._EmisijaModule_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._EmisijaModule_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._EmisijaModule_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._EmisijaModule_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(668, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Right.Name = "_EmisijaModule_Toolbars_Dock_Area_Right";
			this._EmisijaModule_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 414);
			this._EmisijaModule_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbar;
			// 
			// dsHUZIPReport
			// 
			this.dsHUZIPReport.DataSetName = "dsHUZIPReport";
			this.dsHUZIPReport.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Title = "Spremiti izvještaj kao...";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(668, 414);
			this.Controls.Add(this.grdReportiView);
			this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Bottom);
			this.Name = "MainForm";
			this.Text = "Izvještaji za Quadero";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdReportiView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsReporti)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsHUZIPReport)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The months are loaded before the row count test below, so that test sees the filled
		/// grid.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// load report data
			da.GetReportiData(dsReporti, BelveTro.ActiveCompany.CompanyID);
			// Other modules can ask for a refresh of the view under the name "Quadero".
			ModuleManager.RegisterViewRefresh("Quadero", new ModuleManager.ModuleRefresh(RefreshQuadero));
			// With no months listed, the tools keep the hidden state set in InitializeComponent.
			// In that case the draw filter is not attached.
			if (grdReportiView.Rows.Count == 0)
				return;

			// selRow remembers the position of the selected row. Each action reloads the table,
			// and this index is then used to select the same position again.
			selRow = grdReportiView.Rows[0].Index;
			// The row made active here is the one SetButtonsState and every tool action read.
			grdReportiView.ActiveRow = grdReportiView.Rows[selRow];
			grdReportiView.ActiveRow.Selected = true;

			// This must run after the active row is set, because the tool state comes from that
			// row's Created and CreatedHUZIP cells.
			SetButtonsState();

			// The filter is attached last. From here on, GetPhasesToFilter and DrawElement take
			// over drawing the background image.
			grdReportiView.DrawFilter = this;
		}

		private void grdReportiView_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// Selecting cells or columns also raises this event. Only a row selection should move
			// selRow and change the tool state.
			if (e.Type == typeof(Infragistics.Win.UltraWinGrid.UltraGridRow))
			{
				// The index is kept so that Export and ExportHUZIP can select the same position
				// again after their reload.
				selRow = grdReportiView.ActiveRow.Index;
				// The tools follow the new row. For example, selecting a month with an empty
				// Created hides the QUADERO send and save tools.
				SetButtonsState();
			}
		}

		/// <summary>
		/// InitializeRow runs again for every row after each GetReportiData reload, so the derived
		/// text cells and colours always follow the stored data. DBNull.ToString() yields an empty
		/// string, and the colour tests below rely on that: an empty string means "not done yet".
		/// Pjesama shows total and edited counts, e.g. 120 and 87 give "120 / 87".
		/// </summary>
		private void grdReportiView_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			// sume stringova
			e.Row.Cells["CreatedString"].Value = e.Row.Cells["Created"].Value.ToString();
			e.Row.Cells["SendString"].Value = e.Row.Cells["Send"].Value.ToString();
			e.Row.Cells["Pjesama"].Value = e.Row.Cells["TotalSongs"].Value.ToString()+" / "+e.Row.Cells["EditedSongs"].Value.ToString();
			// The HUZIP text cells are derived the same way, so an empty string again means not
			// created or not sent.
			e.Row.Cells["KreiranoHUZIP"].Value = e.Row.Cells["CreatedHUZIP"].Value.ToString();
			e.Row.Cells["PoslanoHUZIP"].Value = e.Row.Cells["SendHUZIP"].Value.ToString();


			// boje za Quadero
			if ((string)e.Row.Cells["CreatedString"].Value != "")
			{
				// Green means created and sent, yellow means created but not sent, and red means
				// not created. The sent state is only looked at once the report exists.
				if ((string)e.Row.Cells["SendString"].Value != "")
				{
					// Each branch sets all four cells of its group, so a re-initialised row always
					// replaces the colour from its earlier state.
					e.Row.Cells["CreatedString"].Appearance.BackColor = Color.FromArgb(192, 255, 192);
					e.Row.Cells["SendString"].Appearance.BackColor = Color.FromArgb(192, 255, 192);
					e.Row.Cells["CreatorName"].Appearance.BackColor = Color.FromArgb(192, 255, 192);
					e.Row.Cells["SenderName"].Appearance.BackColor = Color.FromArgb(192, 255, 192);
				}
				else
				{
					e.Row.Cells["CreatedString"].Appearance.BackColor = Color.FromArgb(255, 255, 192);
					e.Row.Cells["SendString"].Appearance.BackColor = Color.FromArgb(255, 255, 192);
					e.Row.Cells["CreatorName"].Appearance.BackColor = Color.FromArgb(255, 255, 192);
					e.Row.Cells["SenderName"].Appearance.BackColor = Color.FromArgb(255, 255, 192);
				}
			}
			else
			{
				// A month with a send time but no creation time also turns red, because Created is
				// tested first and the sent test is never reached.
				e.Row.Cells["CreatedString"].Appearance.BackColor = Color.FromArgb(255, 192, 192);
				e.Row.Cells["SendString"].Appearance.BackColor = Color.FromArgb(255, 192, 192);
				e.Row.Cells["CreatorName"].Appearance.BackColor = Color.FromArgb(255, 192, 192);
				e.Row.Cells["SenderName"].Appearance.BackColor = Color.FromArgb(255, 192, 192);
			}
			// boje za Huzip
			if ((string)e.Row.Cells["KreiranoHUZIP"].Value != "")
			{
				// HUZIP uses the same three colours as QUADERO, but on its own set of cells.
				if ((string)e.Row.Cells["PoslanoHUZIP"].Value != "")
				{
					// The green, yellow and red choice here reads only KreiranoHUZIP and
					// PoslanoHUZIP. A row can therefore be green for one report and red for the
					// other.
					e.Row.Cells["KreiranoHUZIP"].Appearance.BackColor = Color.FromArgb(192, 255, 192);
					e.Row.Cells["PoslanoHUZIP"].Appearance.BackColor = Color.FromArgb(192, 255, 192);
					e.Row.Cells["CreatorHUZIPName"].Appearance.BackColor = Color.FromArgb(192, 255, 192);
					e.Row.Cells["SenderHUZIPName"].Appearance.BackColor = Color.FromArgb(192, 255, 192);
				}
				else
				{
					e.Row.Cells["KreiranoHUZIP"].Appearance.BackColor = Color.FromArgb(255, 255, 192);
					e.Row.Cells["PoslanoHUZIP"].Appearance.BackColor = Color.FromArgb(255, 255, 192);
					e.Row.Cells["CreatorHUZIPName"].Appearance.BackColor = Color.FromArgb(255, 255, 192);
					e.Row.Cells["SenderHUZIPName"].Appearance.BackColor = Color.FromArgb(255, 255, 192);
				}
			}
			else
			{
				e.Row.Cells["KreiranoHUZIP"].Appearance.BackColor = Color.FromArgb(255, 192, 192);
				e.Row.Cells["PoslanoHUZIP"].Appearance.BackColor = Color.FromArgb(255, 192, 192);
				e.Row.Cells["CreatorHUZIPName"].Appearance.BackColor = Color.FromArgb(255, 192, 192);
				e.Row.Cells["SenderHUZIPName"].Appearance.BackColor = Color.FromArgb(255, 192, 192);
			}
		}

		/// <summary>
		/// MainForm_Load registers this under "Quadero". It reloads the list the same way a company
		/// change does.
		/// </summary>
		private void RefreshQuadero(string ViewName, Object RefreshParams)
		{
			RefreshView();
		}

		/// <summary>
		/// This reloads the list for the company that is now active, so the grid and the tools
		/// switch along with it.
		/// </summary>
		private void moduleController_CompanyChangedEvent(int CompanyID)
		{
			RefreshView();
		}

		/// <summary>
		/// This method does not select selRow again. The tool state follows whichever row the grid
		/// keeps active after the reload.
		/// </summary>
		private void RefreshView()
		{
			// The active company is read at call time, so after a company change this loads that
			// company's months.
			da.GetReportiData(dsReporti, BelveTro.ActiveCompany.CompanyID);
			SetButtonsState();
		}

		/// <summary>
		/// These keys must match the ButtonTool keys created in InitializeComponent. An unknown key
		/// does nothing.
		/// </summary>
		private void moduleController_ToolClicked(ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "export":
					Export();
					break;
				case "sendmail":
					SendEmail();
					break;
				case "exportHUZIP":
					ExportHUZIP();
					break;
				case "sendmailHUZIP":
					SendEmailHUZIP();
					break;
				case "file_quadero":
					SaveFileQUADERO();
					break;
				case "file_huzip":
					SaveFileHUZIP();
					break;
			}
		}

		/// <summary>
		/// Builds the XML report for the active row's month and zips it in TEMP. It then stores the
		/// zip bytes in that month's Reporti row, saves the row, reloads the list and selects the
		/// same position again.
		/// </summary>
		private void Export()
		{
			Cursor = Cursors.WaitCursor;
			// DoEvents lets the wait cursor appear before the blocking work starts.
			Application.DoEvents();

			// read paramteres
			string tacka = "";
			string pravna = "";
			string prijav = "";
			// A missing company parameter leaves an empty string, and the export is still
			// attempted with it.
			if (BelveTro.ActiveCompany.Parameters["quadero_adresa", typeof(string)] != null)
				tacka = (string)BelveTro.ActiveCompany.Parameters["quadero_adresa", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["quadero_pravna_osoba", typeof(string)] != null)
				pravna = (string)BelveTro.ActiveCompany.Parameters["quadero_pravna_osoba", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["quadero_prijavitelj", typeof(string)] != null)
				prijav = (string)BelveTro.ActiveCompany.Parameters["quadero_prijavitelj", typeof(string)];

			// read data for export
			da.GetDataForQUADEROExport(dsFSExport, BelveTro.ActiveCompany.CompanyID, grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim(),
									BelveTro.ActiveCompany.Name, tacka, prijav, pravna, "");
			// make dataset
			XmlDocument doc = QuaderoExport.ExportDataToQuadero(dsFSExport);
			// A null document means there was not enough data. No file is written and the month's
			// row is left unchanged.
			if (doc == null)
			{
				MessageBox.Show("Dokument se ne moze kreirati zbog pomanjkanja podataka.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// make file
				string temp = System.Environment.GetEnvironmentVariable("TEMP");
				// Slashes cannot appear in file names, so a month such as "03/2010" becomes
				// "03_2010" in the name.
				string exp1 = temp + "\\" + BelveTro.ActiveCompany.Name + " QUADERO " + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Replace("/", "_").Trim() + ".xml";
				// The stored bytes are read from this path. It is the .xml name with a .zip
				// extension, so the archive from ZIP.Compress must land here.
				string exp2 = temp + "\\" + BelveTro.ActiveCompany.Name + " QUADERO " + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Replace("/", "_").Trim() + ".zip";
				// For company "Radio X" and month "03/2010", this writes "Radio X QUADERO
				// 03_2010.xml" into the TEMP folder.
				doc.Save(exp1);

				// zip file
				ZIP.Compress(exp1);
				// Only the zipped report is kept. The plain XML is removed once it is compressed.
				File.Delete(exp1);

				// save file in DB
				ReportiDS.ReportiRow r = null;
				// There is one row per ReportMonth, and it holds both the QUADERO and the HUZIP
				// report. An existing row is updated so the other report's columns survive.
				if (dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'").Length == 0)
				{
					// The new row stays detached until it is added below, so setting its fields
					// does not change the table yet.
					r = dsReporti.Reporti.NewReportiRow();
				}
				else
				{
					// The same filter string is built three times in this method. All three must
					// stay identical, or the later add test will not agree with this lookup.
					r = (ReportiDS.ReportiRow)dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'")[0];
				}
				r.CompanyID = BelveTro.ActiveCompany.CompanyID;
				r.ReportMonth = grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim();
				r.TotalSongs = (int)grdReportiView.ActiveRow.Cells["TotalSongs"].Value;
				r.EditedSongs = (int)grdReportiView.ActiveRow.Cells["EditedSongs"].Value;
				// A non-null Created is what SetButtonsState checks before it shows the QUADERO send
				// tool.
				r.Created = DateTime.Now;
				// The creator is the logged-on user from BelveTro.Context.
				r.CreatorID = BelveTro.Context.User.UserID;

				// The whole zip made by ZIP.Compress is read into memory, and the buffer size is
				// the file length.
				FileStream fs = File.OpenRead(exp2);
				Byte[] file = new Byte[fs.Length];
				fs.Read(file, 0, file.Length);
				fs.Close();
				// The zipped bytes are stored, not the XML. SendEmail and SaveFileQUADERO later
				// write these same bytes back to TEMP.
				r.Report = file;
				// A row from NewReportiRow is not in the table until AddReportiRow is called.
				// Running the same lookup again therefore still finds nothing for a new row, and
				// only that row gets added.
				if (dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'").Length == 0)
					dsReporti.Reporti.AddReportiRow(r);
				// This is called for new and existing rows alike. In either case the row already
				// belongs to dsReporti at this point.
				da.UpdateReportiRow(r);

				//reload
				da.GetReportiData(dsReporti, BelveTro.ActiveCompany.CompanyID);

				// delete zip
				File.Delete(exp2);

				// select selected row
				grdReportiView.ActiveRow = grdReportiView.Rows[selRow];
				// The null check protects the Selected call when no row ends up active after the
				// reload.
				if (grdReportiView.ActiveRow != null)
					grdReportiView.ActiveRow.Selected = true;
				// This runs after the reload, so the send and save tools appear for the month that
				// now has Created set.
				SetButtonsState();
			}
			// The default cursor is restored on both paths: the not-enough-data message and a
			// completed export.
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Writes the stored QUADERO zip back to TEMP under the name Export used and mails it as an
		/// attachment, using the company's quadero_ parameters. Only a successful send stamps Send
		/// and SenderID and saves the row.
		/// </summary>
		private void SendEmail()
		{
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			// read file
			string temp = System.Environment.GetEnvironmentVariable("TEMP");
			string exp2 = temp + "\\" + BelveTro.ActiveCompany.Name + " QUADERO " + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Replace("/", "_").Trim() + ".zip";
			// This takes the first row for the month. The send tool is only shown once Created is
			// set, so that row is expected to exist with a report.
			ReportiDS.ReportiRow r = (ReportiDS.ReportiRow)dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'")[0];
			// The stored bytes are the zip, so the mail carries the archive, not the XML.
			byte[] file = r.Report;
			// File.Create overwrites any zip left in TEMP by an earlier failed send.
			FileStream fs = File.Create(exp2);
			fs.Write(file, 0, file.Length);
			fs.Close();

			// read config
			string smtp_server = "";
			// The server comes from system-wide configuration, while every other mail value is a
			// per-company parameter.
			if (BelveTro.Context.SystemConfig["smtp_server", typeof(string)] != null)
				smtp_server = (string)BelveTro.Context.SystemConfig["smtp_server", typeof(string)];

			Mail mail = new Mail(smtp_server);
			string[] attach = { exp2 };
			string to = "";
			string subject = "";
			string message = "";
			string from = "";
			string display = "";
			string replyto = "";
			// korisnik is read before the subject and message because it fills their %KORISNIK%
			// placeholder.
			string korisnik = "";
			if (BelveTro.ActiveCompany.Parameters["quadero_prijavitelj", typeof(string)] != null)
				korisnik = (string)BelveTro.ActiveCompany.Parameters["quadero_prijavitelj", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["quadero_mail_to", typeof(string)] != null)
				to = (string)BelveTro.ActiveCompany.Parameters["quadero_mail_to", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["quadero_mail_subject", typeof(string)] != null)
			{
				subject = (string)BelveTro.ActiveCompany.Parameters["quadero_mail_subject", typeof(string)];
				// The placeholders are filled in order. For company "Radio X" and month "03/2010",
				// the subject "Izvještaj %RADIO% za %MJESEC%" becomes "Izvještaj Radio X za
				// 03/2010", and the month keeps its slash here.
				subject = subject.Replace("%RADIO%", BelveTro.ActiveCompany.Name).Replace("%MJESEC%", grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim()).Replace("%KORISNIK%", korisnik);
			}
			if (BelveTro.ActiveCompany.Parameters["quadero_mail_message", typeof(string)] != null)
			{
				message = (string)BelveTro.ActiveCompany.Parameters["quadero_mail_message", typeof(string)];
				message = message.Replace("%RADIO%", BelveTro.ActiveCompany.Name).Replace("%MJESEC%", grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim()).Replace("%KORISNIK%", korisnik);
			}
			if (BelveTro.ActiveCompany.Parameters["quadero_mail_from", typeof(string)] != null)
				from = (string)BelveTro.ActiveCompany.Parameters["quadero_mail_from", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["quadero_mail_display", typeof(string)] != null)
				display = (string)BelveTro.ActiveCompany.Parameters["quadero_mail_display", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["quadero_mail_reply", typeof(string)] != null)
				replyto = (string)BelveTro.ActiveCompany.Parameters["quadero_mail_reply", typeof(string)];

			// The display name and reply-to address may be empty. Every other value listed here is
			// required before any send is attempted.
			if (to == "" || subject == "" || message == "" || from == "" || smtp_server == "")
			{
				MessageBox.Show("Greška u slanju. Nema dovoljno informacija za slanje.\n\nProvjerite podatke:\nsmtp_server\nquadero_mail_to\nquadero_mail_subject\nquadero_mail_message\nquadero_mail_from\n\nu tablici master_company_parameters", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// The temporary zip is deleted and the send time is stamped only when the mail
				// goes out. If sending fails, the zip stays in TEMP.
				if (mail.SendMail(to, subject, message, attach, false, from, display, replyto))
				{
					File.Delete(exp2);
					// After the reload, Send feeds SendString and the row colours.
					r.Send = DateTime.Now;
					r.SenderID = BelveTro.Context.User.UserID;
					da.UpdateReportiRow(r);

					//reload
					da.GetReportiData(dsReporti, BelveTro.ActiveCompany.CompanyID);
					// Only a successful send reloads the list and updates the tools. The other
					// paths leave the grid as it was.
					SetButtonsState();
				}
				else
					MessageBox.Show("Greška u slanju. Mail nije poslan.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// This line is reached on all three outcomes: missing settings, a failed send and a
			// successful send.
			Cursor = Cursors.Default;

		}

		/// <summary>
		/// Follows the same flow as Export, but the content is a text file written here from the
		/// GetHUZIPReportData rows. The zip bytes go into the month row's HUZIP columns.
		/// </summary>
		private void ExportHUZIP()
		{
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			// read data for export
			da.GetHUZIPReportData(dsHUZIPReport, BelveTro.ActiveCompany.CompanyID, grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim());
			// With no play rows for the month, no HUZIP file is made and the row is not touched.
			if (dsHUZIPReport.GetHUZIPReportData.Rows.Count == 0)
			{
				MessageBox.Show("Dokument se ne moze kreirati zbog pomanjkanja podataka.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// make file
				string temp = System.Environment.GetEnvironmentVariable("TEMP");
				// The name pattern matches the QUADERO file but contains HUZIP, so both archives
				// for one month can sit in TEMP at the same time.
				string exp1 = temp + "\\" + BelveTro.ActiveCompany.Name + " HUZIP " + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Replace("/", "_").Trim() + ".txt";
				string exp2 = temp + "\\" + BelveTro.ActiveCompany.Name + " HUZIP " + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Replace("/", "_").Trim() + ".zip";

				// print data to file
				StreamWriter sw = File.CreateText(exp1);
				foreach (HUZIPReportDS.GetHUZIPReportDataRow r in dsHUZIPReport.GetHUZIPReportData.Rows)
				{
					// Each play becomes one pipe-separated line of start time, work id, title and
					// performer. For example: "2010-03-01 07:15:02.500|1234|Title|Artist".
					sw.WriteLine(r.Pocetak.ToString("yyyy-MM-dd HH:mm:ss.fff")+"|"+r.DjeloID.ToString()+"|"+r.NazivDjela+"|"+r.Izvodjac);
				}
				// Closing flushes the writer, so the text is complete on disk before ZIP.Compress
				// reads it.
				sw.Close();

				// zip file
				ZIP.Compress(exp1);
				File.Delete(exp1);

				// save file in DB
				ReportiDS.ReportiRow r2 = null;
				// The month's row may already exist from a QUADERO export. If so, it is reused
				// here.
				if (dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'").Length == 0)
				{
					r2 = dsReporti.Reporti.NewReportiRow();
				}
				else
				{
					r2 = (ReportiDS.ReportiRow)dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'")[0];
				}
				r2.CompanyID = BelveTro.ActiveCompany.CompanyID;
				r2.ReportMonth = grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim();
				r2.TotalSongs = (int)grdReportiView.ActiveRow.Cells["TotalSongs"].Value;
				r2.EditedSongs = (int)grdReportiView.ActiveRow.Cells["EditedSongs"].Value;
				// Only the HUZIP columns get new timestamps here. The QUADERO creation and send data
				// on the same row keep their values.
				r2.CreatedHUZIP = DateTime.Now;
				r2.CreatorHUZIPID = BelveTro.Context.User.UserID;
				
				FileStream fs = File.OpenRead(exp2);
				Byte[] file = new Byte[fs.Length];
				fs.Read(file, 0, file.Length);
				fs.Close();
				r2.ReportHUZIP = file;
				// As in Export, only a row created above by NewReportiRow is added to the table.
				if (dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'").Length == 0)
					dsReporti.Reporti.AddReportiRow(r2);
				da.UpdateReportiRow(r2);

				//reload
				da.GetReportiData(dsReporti, BelveTro.ActiveCompany.CompanyID);

				// delete zip
				File.Delete(exp2);

				// select selected row
				grdReportiView.ActiveRow = grdReportiView.Rows[selRow];
				if (grdReportiView.ActiveRow != null)
					grdReportiView.ActiveRow.Selected = true;
				SetButtonsState();
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Mirrors SendEmail, but with the huzip_ mail parameters, the ReportHUZIP bytes and the
		/// HUZIP send columns. The server setting is the same smtp_server.
		/// </summary>
		private void SendEmailHUZIP()
		{
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			// read file
			string temp = System.Environment.GetEnvironmentVariable("TEMP");
			string exp2 = temp + "\\" + BelveTro.ActiveCompany.Name + " HUZIP " + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Replace("/", "_").Trim() + ".zip";
			ReportiDS.ReportiRow r = (ReportiDS.ReportiRow)dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'")[0];
			// ReportHUZIP holds the zipped text file stored by ExportHUZIP.
			byte[] file = r.ReportHUZIP;
			FileStream fs = File.Create(exp2);
			fs.Write(file, 0, file.Length);
			fs.Close();

			// read config
			string smtp_server = "";
			if (BelveTro.Context.SystemConfig["smtp_server", typeof(string)] != null)
				smtp_server = (string)BelveTro.Context.SystemConfig["smtp_server", typeof(string)];

			Mail mail = new Mail(smtp_server);
			string[] attach = { exp2 };
			string to = "";
			string subject = "";
			string message = "";
			string from = "";
			string display = "";
			string replyto = "";
			string korisnik = "";
			// The %KORISNIK% value for the HUZIP mail also comes from quadero_prijavitelj.
			if (BelveTro.ActiveCompany.Parameters["quadero_prijavitelj", typeof(string)] != null)
				korisnik = (string)BelveTro.ActiveCompany.Parameters["quadero_prijavitelj", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["huzip_mail_to", typeof(string)] != null)
				to = (string)BelveTro.ActiveCompany.Parameters["huzip_mail_to", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["huzip_mail_subject", typeof(string)] != null)
			{
				subject = (string)BelveTro.ActiveCompany.Parameters["huzip_mail_subject", typeof(string)];
				subject = subject.Replace("%RADIO%", BelveTro.ActiveCompany.Name).Replace("%MJESEC%", grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim()).Replace("%KORISNIK%", korisnik);
			}
			if (BelveTro.ActiveCompany.Parameters["huzip_mail_message", typeof(string)] != null)
			{
				message = (string)BelveTro.ActiveCompany.Parameters["huzip_mail_message", typeof(string)];
				message = message.Replace("%RADIO%", BelveTro.ActiveCompany.Name).Replace("%MJESEC%", grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim()).Replace("%KORISNIK%", korisnik);
			}
			if (BelveTro.ActiveCompany.Parameters["huzip_mail_from", typeof(string)] != null)
				from = (string)BelveTro.ActiveCompany.Parameters["huzip_mail_from", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["huzip_mail_display", typeof(string)] != null)
				display = (string)BelveTro.ActiveCompany.Parameters["huzip_mail_display", typeof(string)];
			if (BelveTro.ActiveCompany.Parameters["huzip_mail_reply", typeof(string)] != null)
				replyto = (string)BelveTro.ActiveCompany.Parameters["huzip_mail_reply", typeof(string)];

			// The required set matches the QUADERO mail: recipient, subject, message, sender and
			// server.
			if (to == "" || subject == "" || message == "" || from == "" || smtp_server == "")
			{
				MessageBox.Show("Greška u slanju. Nema dovoljno informacija za slanje.\n\nProvjerite podatke:\nsmtp_server\nhuzip_mail_to\nhuzip_mail_subject\nhuzip_mail_message\nhuzip_mail_from\n\nu tablici master_company_parameters", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				if (mail.SendMail(to, subject, message, attach, false, from, display, replyto))
				{
					File.Delete(exp2);
					// This stamps the HUZIP send columns, which SetButtonsState and the row
					// colours read.
					r.SendHUZIP = DateTime.Now;
					r.SenderHUZIPID = BelveTro.Context.User.UserID;
					da.UpdateReportiRow(r);

					//reload
					da.GetReportiData(dsReporti, BelveTro.ActiveCompany.CompanyID);
					SetButtonsState();
				}
				else
					MessageBox.Show("Greška u slanju. Mail nije poslan.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// All tools are shown first and then hidden as rules apply. With no active row nothing is
		/// offered. A send or save tool is hidden until its report has been created.
		/// </summary>
		private void SetButtonsState()
		{
			toolbar.Tools["export"].SharedProps.Visible = true;
			toolbar.Tools["sendmail"].SharedProps.Visible = true;
			toolbar.Tools["exportHUZIP"].SharedProps.Visible = true;
			toolbar.Tools["sendmailHUZIP"].SharedProps.Visible = true;
			toolbar.Tools["file_quadero"].SharedProps.Visible = true;
			toolbar.Tools["file_huzip"].SharedProps.Visible = true;

			if (grdReportiView.ActiveRow == null)
			{
				toolbar.Tools["export"].SharedProps.Visible = false;
				toolbar.Tools["sendmail"].SharedProps.Visible = false;
				toolbar.Tools["exportHUZIP"].SharedProps.Visible = false;
				toolbar.Tools["sendmailHUZIP"].SharedProps.Visible = false;
				toolbar.Tools["file_quadero"].SharedProps.Visible = false;
				toolbar.Tools["file_huzip"].SharedProps.Visible = false;
				return;
			}

			// Each pair of tools is decided from its own column. For example, with CreatedHUZIP
			// set and Created empty, only the QUADERO send and save tools are hidden.
			if (grdReportiView.ActiveRow.Cells["Created"].Value == DBNull.Value)
				toolbar.Tools["sendmail"].SharedProps.Visible = toolbar.Tools["file_quadero"].SharedProps.Visible = false;
			if (grdReportiView.ActiveRow.Cells["CreatedHUZIP"].Value == DBNull.Value)
				toolbar.Tools["sendmailHUZIP"].SharedProps.Visible = toolbar.Tools["file_huzip"].SharedProps.Visible = false;
		}

		/// <summary>
		/// Writes the stored QUADERO zip to TEMP and lets the user copy it to a chosen place.
		/// </summary>
		private void SaveFileQUADERO()
		{
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			// read file
			string temp = System.Environment.GetEnvironmentVariable("TEMP");
			string exp2 = temp + "\\" + BelveTro.ActiveCompany.Name + " QUADERO " + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Replace("/", "_").Trim() + ".zip";
			ReportiDS.ReportiRow r = (ReportiDS.ReportiRow)dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'")[0];
			byte[] file = r.Report;
			FileStream fs = File.Create(exp2);
			fs.Write(file, 0, file.Length);
			fs.Close();

			// save as...
			saveFileDialog.FileName = exp2.Substring(exp2.LastIndexOf("\\") + 1);
			// The suggested file name is the part after the last backslash, for example "Radio X
			// QUADERO 03_2010.zip".
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// An existing file at the chosen target is overwritten.
				File.Copy(exp2, saveFileDialog.FileName, true);
			}
			// The temporary copy is removed whether the user saved or cancelled.
			File.Delete(exp2);
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Works like SaveFileQUADERO, but with the ReportHUZIP bytes and a file name that contains
		/// HUZIP.
		/// </summary>
		private void SaveFileHUZIP()
		{
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			// read file
			string temp = System.Environment.GetEnvironmentVariable("TEMP");
			string exp2 = temp + "\\" + BelveTro.ActiveCompany.Name + " HUZIP " + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Replace("/", "_").Trim() + ".zip";
			ReportiDS.ReportiRow r = (ReportiDS.ReportiRow)dsReporti.Reporti.Select("ReportMonth = '" + grdReportiView.ActiveRow.Cells["ReportMonth"].Value.ToString().Trim() + "'")[0];
			byte[] file = r.ReportHUZIP;
			FileStream fs = File.Create(exp2);
			fs.Write(file, 0, file.Length);
			fs.Close();

			// save as...
			saveFileDialog.FileName = exp2.Substring(exp2.LastIndexOf("\\") + 1);
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				File.Copy(exp2, saveFileDialog.FileName, true);
			}
			File.Delete(exp2);
			Cursor = Cursors.Default;
		}

		// Interface member
		public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, 
			ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			// Only the grid's own element with a background image is handled. The image sits 125
			// px in from the right edge and 85 px up from the bottom. For example, a 652x396 grid
			// with a 200x150 image draws it at (327, 161). Returning true stops the control from
			// drawing the image a second time in its default place.
			if (drawParams.Element is Infragistics.Win.UltraWinGrid.UltraGridUIElement &&
				drawParams.AppearanceData.ImageBackground != null )
			{
				System.Drawing.Graphics g = drawParams.Graphics;
				System.Drawing.Image imgBack = drawParams.AppearanceData.ImageBackground;
				// The position is computed from the element's size on every paint, so the image
				// keeps its offset from the corner as the anchored grid is resized.
				g.DrawImage(imgBack,
					(drawParams.Element.Rect.Width - drawParams.AppearanceData.ImageBackground.Width)- 125,
					(drawParams.Element.Rect.Height - drawParams.AppearanceData.ImageBackground.Height) - 85);
				return true;
			}
			// Any other element, and a grid without a background image, is left to the control's
			// own drawing.
			return false;
		}

		// Interface member
		public Infragistics.Win.DrawPhase GetPhasesToFilter(
			ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			// Only the background-image phase reaches DrawElement, so all other painting stays
			// with the grid.
			return Infragistics.Win.DrawPhase.BeforeDrawImageBackground;
		}

	}
}
