/*
 * Loads play-log rows for the active company between two dates, optionally limited to one type
 * code, into a typed dataset and shows them as a virtual-mode grid or as a Crystal report.
 * RefreshData builds a PlayLogBrowseFilter, refills the dataset through PathsDataAccess and sets
 * the grid's row count, and the grid then pulls each cell from the dataset through
 * CellDataRequested. The report tab rebuilds its report from the same dataset and filter. Load
 * must run first, because it creates the type list used for icons, the filter options and the
 * context menu. The form is also the grid's draw filter, which places the background image.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BelveTro.Common.UI;
using PlayLogTypes;
using PlayItemTypes;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;

namespace ImportLogovaModule.UI
{
	/// <summary>
	/// This form reviews played items for the active company. It shows them as a grid or a report,
	/// and lets the user reassign a path's type from the context menu.
	/// </summary>
	public class PregledLogovaForm : BelveTro.Common.UI.DataEntryBaseForm, Infragistics.Win.IUIElementDrawFilter
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		/// <summary>
		/// The one dataset that both the grid and the report read; RefreshData clears and refills
		/// it.
		/// </summary>
		private BrowsePlayLogDS browsePlayLog;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DataEntryBaseForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DataEntryBaseForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DataEntryBaseForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DataEntryBaseForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optTypeFilter;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbTypeFilter;
		private Infragistics.Win.Misc.UltraButton cmdRefresh;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtStart;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtEnd;
		private Infragistics.Win.UltraWinGrid.UltraGrid grid;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource udsLogovi;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crw;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The filter from the last refresh; it stays null until RefreshData first runs, and
		/// RefreshReport checks for that.
		/// </summary>
		private PlayLogBrowseFilter filter;
		private rptPregledLogova r;
		/// <summary>
		/// Created in the Load handler; the icon lookup in CellDataRequested relies on it being
		/// set.
		/// </summary>
		private PlayItemTypes.Types pit;
		/// <summary>
		/// Opened at construction on the context connection; used both to read the log and to write
		/// path type overrides.
		/// </summary>
		private PathsDataAccess da = new PathsDataAccess(BelveTro.Context.Connection);

		public PregledLogovaForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PregledLogovaForm));
			Infragistics.Win.UltraWinGrid.UltraGridBand gridBand0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_NormalizedLogID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NormalizedLogID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_CompanyID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_TitleID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TitleID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_PerformerID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PerformerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_PathID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PathID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_PlaybackTime = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlaybackTime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_Length = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Length");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_Path = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Path");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_Performer = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Performer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_Title = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_Type = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_TypeText = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeText");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_Trajanje = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trajanje");
			Infragistics.Win.UltraWinGrid.UltraGridColumn column_Icon = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Icon");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance resource_Appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance resource_Appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance resource_Appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance resource_Appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance resource_Appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_NormalizedLogID = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NormalizedLogID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_CompanyID = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CompanyID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_TitleID = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TitleID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_PerformerID = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PerformerID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_PathID = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PathID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_PlaybackTime = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PlaybackTime");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_Length = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Length");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_Path = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Path");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_Performer = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Performer");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_Title = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Title");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_Type = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_TypeText = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TypeText");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_Trajanje = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Trajanje");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn udsLogovi_Band_Column_Icon = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Icon");
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton resource_DateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton resource_DateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool resource_Tool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("pregled_emitiranja");
			Infragistics.Win.UltraWinToolbars.ButtonTool resource_Tool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("pjesma");
			Infragistics.Win.UltraWinToolbars.ButtonTool resource_Tool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("izvodjac");
			Infragistics.Win.UltraWinToolbars.ButtonTool resource_Tool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("pjesma");
			Infragistics.Win.UltraWinToolbars.ButtonTool resource_Tool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("izvodjac");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool resource_Tool20 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("pregled_popup");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool resource_Tool21 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("pregled_emitiranja");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool resource_Tool22 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("prebaci");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool resource_Tool23 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("prebaci");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.udsLogovi = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.crw = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.dtStart = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.dtEnd = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.browsePlayLog = new ImportLogovaModule.UI.BrowsePlayLogDS();
			this.cmdRefresh = new Infragistics.Win.Misc.UltraButton();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.optTypeFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.cbTypeFilter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udsLogovi)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.browsePlayLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optTypeFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.grid);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(720, 358);
			// 
			// grid
			// 
			this.ultraToolbarsManager.SetContextMenuUltra(this.grid, "pregled_popup");
			this.grid.DataSource = this.udsLogovi;
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.LightGray;
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			this.grid.DisplayLayout.Appearance = appearance1;
			this.grid.DisplayLayout.AutoFitColumns = true;
			column_NormalizedLogID.Header.VisiblePosition = 0;
			column_NormalizedLogID.Hidden = true;
			column_CompanyID.Header.VisiblePosition = 1;
			column_CompanyID.Hidden = true;
			column_TitleID.Header.VisiblePosition = 2;
			column_TitleID.Hidden = true;
			column_PerformerID.Header.VisiblePosition = 3;
			column_PerformerID.Hidden = true;
			column_PathID.Header.VisiblePosition = 4;
			column_PathID.Hidden = true;
			column_PlaybackTime.Format = "dd.MM.yyyy HH:mm:ss";
			column_PlaybackTime.Header.VisiblePosition = 5;
			column_PlaybackTime.RowLayoutColumnInfo.OriginX = 2;
			column_PlaybackTime.RowLayoutColumnInfo.OriginY = 0;
			column_PlaybackTime.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(67, 21);
			column_PlaybackTime.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			column_PlaybackTime.RowLayoutColumnInfo.SpanX = 2;
			column_PlaybackTime.RowLayoutColumnInfo.SpanY = 2;
			column_Length.Header.VisiblePosition = 6;
			column_Length.Hidden = true;
			column_Length.RowLayoutColumnInfo.OriginX = 4;
			column_Length.RowLayoutColumnInfo.OriginY = 0;
			column_Length.RowLayoutColumnInfo.SpanX = 2;
			column_Length.RowLayoutColumnInfo.SpanY = 2;
			column_Path.Header.Caption = "Putanja";
			column_Path.Header.VisiblePosition = 7;
			column_Path.RowLayoutColumnInfo.OriginX = 6;
			column_Path.RowLayoutColumnInfo.OriginY = 0;
			column_Path.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
			column_Path.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			column_Path.RowLayoutColumnInfo.SpanX = 2;
			column_Path.RowLayoutColumnInfo.SpanY = 2;
			column_Performer.Header.Caption = "Izvođač";
			column_Performer.Header.VisiblePosition = 8;
			column_Performer.RowLayoutColumnInfo.OriginX = 8;
			column_Performer.RowLayoutColumnInfo.OriginY = 0;
			column_Performer.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
			column_Performer.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			column_Performer.RowLayoutColumnInfo.SpanX = 2;
			column_Performer.RowLayoutColumnInfo.SpanY = 2;
			column_Title.Header.Caption = "Naslov";
			column_Title.Header.VisiblePosition = 9;
			column_Title.RowLayoutColumnInfo.OriginX = 10;
			column_Title.RowLayoutColumnInfo.OriginY = 0;
			column_Title.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
			column_Title.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			column_Title.RowLayoutColumnInfo.SpanX = 2;
			column_Title.RowLayoutColumnInfo.SpanY = 2;
			column_Type.Header.Caption = "Kod";
			column_Type.Header.VisiblePosition = 10;
			column_Type.RowLayoutColumnInfo.OriginX = 12;
			column_Type.RowLayoutColumnInfo.OriginY = 0;
			column_Type.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(21, 21);
			column_Type.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			column_Type.RowLayoutColumnInfo.SpanX = 2;
			column_Type.RowLayoutColumnInfo.SpanY = 2;
			column_TypeText.Header.Caption = "Tip";
			column_TypeText.Header.VisiblePosition = 11;
			column_TypeText.RowLayoutColumnInfo.OriginX = 14;
			column_TypeText.RowLayoutColumnInfo.OriginY = 0;
			column_TypeText.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 21);
			column_TypeText.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			column_TypeText.RowLayoutColumnInfo.SpanX = 2;
			column_TypeText.RowLayoutColumnInfo.SpanY = 2;
			column_Trajanje.Header.VisiblePosition = 13;
			column_Trajanje.RowLayoutColumnInfo.OriginX = 4;
			column_Trajanje.RowLayoutColumnInfo.OriginY = 0;
			column_Trajanje.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(48, 21);
			column_Trajanje.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			column_Trajanje.RowLayoutColumnInfo.SpanX = 2;
			column_Trajanje.RowLayoutColumnInfo.SpanY = 2;
			column_Icon.Header.Caption = "";
			column_Icon.Header.VisiblePosition = 12;
			column_Icon.RowLayoutColumnInfo.OriginX = 0;
			column_Icon.RowLayoutColumnInfo.OriginY = 0;
			column_Icon.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(14, 21);
			column_Icon.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			column_Icon.RowLayoutColumnInfo.SpanX = 2;
			column_Icon.RowLayoutColumnInfo.SpanY = 2;
			gridBand0.Columns.AddRange(new object[] {
															column_NormalizedLogID,
															column_CompanyID,
															column_TitleID,
															column_PerformerID,
															column_PathID,
															column_PlaybackTime,
															column_Length,
															column_Path,
															column_Performer,
															column_Title,
															column_Type,
															column_TypeText,
															column_Trajanje,
															column_Icon});
			gridBand0.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance3.BorderColor = System.Drawing.Color.White;
			gridBand0.Override.RowAppearance = appearance3;
			gridBand0.UseRowLayout = true;
			this.grid.DisplayLayout.BandsSerializer.Add(gridBand0);
			this.grid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.grid.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.grid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
			this.grid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.grid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Raised;
			appearance2.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.grid.DisplayLayout.Override.CellAppearance = appearance2;
			this.grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grid.DisplayLayout.Override.CellPadding = 0;
			this.grid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
			this.grid.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.HeadersOnly;
			resource_Appearance12.BackColor = System.Drawing.Color.White;
			resource_Appearance12.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			resource_Appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			resource_Appearance12.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			resource_Appearance12.BorderColor3DBase = System.Drawing.Color.White;
			resource_Appearance12.TextHAlign = Infragistics.Win.HAlign.Left;
			resource_Appearance12.TextVAlign = Infragistics.Win.VAlign.Top;
			this.grid.DisplayLayout.Override.HeaderAppearance = resource_Appearance12;
			resource_Appearance13.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid.DisplayLayout.Override.RowAlternateAppearance = resource_Appearance13;
			resource_Appearance11.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.grid.DisplayLayout.Override.RowAppearance = resource_Appearance11;
			this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.grid.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.RowSelectorsOnly;
			this.grid.DisplayLayout.Override.RowSpacingAfter = 0;
			this.grid.DisplayLayout.Override.RowSpacingBefore = 0;
			resource_Appearance14.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			this.grid.DisplayLayout.Override.SelectedCellAppearance = resource_Appearance14;
			resource_Appearance8.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			this.grid.DisplayLayout.Override.SelectedRowAppearance = resource_Appearance8;
			this.grid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(720, 358);
			this.grid.TabIndex = 6;
			// 
			// udsLogovi
			// 
			this.udsLogovi.AllowAdd = false;
			this.udsLogovi.AllowDelete = false;
			udsLogovi_Band_Column_NormalizedLogID.DataType = typeof(int);
			udsLogovi_Band_Column_CompanyID.DataType = typeof(int);
			udsLogovi_Band_Column_TitleID.DataType = typeof(int);
			udsLogovi_Band_Column_PerformerID.DataType = typeof(int);
			udsLogovi_Band_Column_PathID.DataType = typeof(int);
			udsLogovi_Band_Column_PlaybackTime.DataType = typeof(System.DateTime);
			udsLogovi_Band_Column_Length.DataType = typeof(int);
			udsLogovi_Band_Column_Icon.DataType = typeof(System.Drawing.Bitmap);
			this.udsLogovi.Band.Columns.AddRange(new object[] {
																  udsLogovi_Band_Column_NormalizedLogID,
																  udsLogovi_Band_Column_CompanyID,
																  udsLogovi_Band_Column_TitleID,
																  udsLogovi_Band_Column_PerformerID,
																  udsLogovi_Band_Column_PathID,
																  udsLogovi_Band_Column_PlaybackTime,
																  udsLogovi_Band_Column_Length,
																  udsLogovi_Band_Column_Path,
																  udsLogovi_Band_Column_Performer,
																  udsLogovi_Band_Column_Title,
																  udsLogovi_Band_Column_Type,
																  udsLogovi_Band_Column_TypeText,
																  udsLogovi_Band_Column_Trajanje,
																  udsLogovi_Band_Column_Icon});
			this.udsLogovi.ReadOnly = true;
			this.udsLogovi.CellDataRequested += new Infragistics.Win.UltraWinDataSource.CellDataRequestedEventHandler(this.udsLogovi_CellDataRequested);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.crw);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(720, 358);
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
			this.crw.Size = new System.Drawing.Size(720, 358);
			this.crw.TabIndex = 1;
			// 
			// dtStart
			// 
			this.dtStart.BackColor = System.Drawing.SystemColors.Window;
			resource_DateButton1.Caption = "Today";
			this.dtStart.DateButtons.Add(resource_DateButton1);
			this.dtStart.Location = new System.Drawing.Point(76, 8);
			this.dtStart.Name = "dtStart";
			this.dtStart.NonAutoSizeHeight = 21;
			this.dtStart.Size = new System.Drawing.Size(96, 21);
			this.dtStart.TabIndex = 0;
			this.dtStart.Value = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(64, 23);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = "Datum od:";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(192, 12);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(64, 23);
			this.ultraLabel2.TabIndex = 3;
			this.ultraLabel2.Text = "Datum do:";
			// 
			// dtEnd
			// 
			this.dtEnd.BackColor = System.Drawing.SystemColors.Window;
			resource_DateButton2.Caption = "Today";
			this.dtEnd.DateButtons.Add(resource_DateButton2);
			this.dtEnd.Location = new System.Drawing.Point(260, 8);
			this.dtEnd.Name = "dtEnd";
			this.dtEnd.NonAutoSizeHeight = 21;
			this.dtEnd.Size = new System.Drawing.Size(96, 21);
			this.dtEnd.TabIndex = 2;
			this.dtEnd.Value = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
			// 
			// browsePlayLog
			// 
			this.browsePlayLog.DataSetName = "BrowsePlayLogDS";
			this.browsePlayLog.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// cmdRefresh
			// 
			this.cmdRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.cmdRefresh.Location = new System.Drawing.Point(592, 20);
			this.cmdRefresh.Name = "cmdRefresh";
			this.cmdRefresh.Size = new System.Drawing.Size(128, 23);
			this.cmdRefresh.TabIndex = 7;
			this.cmdRefresh.Text = "Osvježi podatke";
			this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			resource_Tool15.SharedProps.Caption = "Pregled emitiranja";
			resource_Tool15.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																								resource_Tool16,
																								resource_Tool17});
			resource_Tool18.SharedProps.Caption = "Pjesma";
			resource_Tool19.SharedProps.Caption = "Izvođač";
			resource_Tool20.SharedProps.Caption = "PregledPopup";
			resource_Tool20.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																								resource_Tool21,
																								resource_Tool22});
			resource_Tool23.SharedProps.Caption = "Prebaci u...";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										  resource_Tool15,
																										  resource_Tool18,
																										  resource_Tool19,
																										  resource_Tool20,
																										  resource_Tool23});
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
			// 
			// _DataEntryBaseForm_Toolbars_Dock_Area_Left
			// 
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left.Name = "_DataEntryBaseForm_Toolbars_Dock_Area_Left";
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 510);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _DataEntryBaseForm_Toolbars_Dock_Area_Right
			// 
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(740, 0);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right.Name = "_DataEntryBaseForm_Toolbars_Dock_Area_Right";
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 510);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _DataEntryBaseForm_Toolbars_Dock_Area_Top
			// 
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top.Name = "_DataEntryBaseForm_Toolbars_Dock_Area_Top";
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(740, 0);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _DataEntryBaseForm_Toolbars_Dock_Area_Bottom
			// 
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 510);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom.Name = "_DataEntryBaseForm_Toolbars_Dock_Area_Bottom";
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(740, 0);
			this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// optTypeFilter
			// 
			this.optTypeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.optTypeFilter.BackColor = System.Drawing.Color.Transparent;
			this.optTypeFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optTypeFilter.Enabled = false;
			this.optTypeFilter.ItemAppearance = appearance23;
			this.optTypeFilter.Location = new System.Drawing.Point(8, 64);
			this.optTypeFilter.Name = "optTypeFilter";
			this.optTypeFilter.Size = new System.Drawing.Size(724, 52);
			this.optTypeFilter.TabIndex = 12;
			// 
			// cbTypeFilter
			// 
			this.cbTypeFilter.BackColor = System.Drawing.Color.Transparent;
			this.cbTypeFilter.Location = new System.Drawing.Point(8, 36);
			this.cbTypeFilter.Name = "cbTypeFilter";
			this.cbTypeFilter.Size = new System.Drawing.Size(96, 28);
			this.cbTypeFilter.TabIndex = 13;
			this.cbTypeFilter.Text = "Filter po tipu";
			this.cbTypeFilter.CheckedChanged += new System.EventHandler(this.cbTypeFilter_CheckedChanged);
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTabControl1.BackColor = System.Drawing.Color.White;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Location = new System.Drawing.Point(8, 120);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(724, 384);
			this.ultraTabControl1.TabIndex = 18;
			ultraTab1.Key = "lista";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Lista";
			ultraTab2.Key = "report";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Report";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   ultraTab1,
																									   ultraTab2});
			this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(720, 358);
			// 
			// PregledLogovaForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(740, 510);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.cbTypeFilter);
			this.Controls.Add(this.optTypeFilter);
			this.Controls.Add(this.cmdRefresh);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.dtEnd);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.dtStart);
			this.Controls.Add(this._DataEntryBaseForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._DataEntryBaseForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._DataEntryBaseForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._DataEntryBaseForm_Toolbars_Dock_Area_Bottom);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PregledLogovaForm";
			this.ShowInTaskbar = false;
			this.Text = "Detaljni pregled logova";
			this.Load += new System.EventHandler(this.PregledLogovaForm_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udsLogovi)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.browsePlayLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optTypeFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region UI Eventi

		/// <summary>
		/// Items are keyed by type code, so the option set's Value is the code that RefreshData
		/// passes as the filter type.
		/// </summary>
		private void PregledLogovaForm_Load(object sender, System.EventArgs e)
		{
			// popuni opciju filter
			pit = new PlayItemTypes.Types();
			foreach (PlayItemTypes.Types.Item typeItem in pit.Items)
			{
				this.optTypeFilter.Items.Add(typeItem.Code, typeItem.Text);
				// The new item is always last in the list, so the image goes on the item just
				// added.
				this.optTypeFilter.Items[this.optTypeFilter.Items.Count-1].Appearance.Image = typeItem.Image;
			}

			// napuni context menu
			ContextMenuItems.AddMenuItems(pit, this.ultraToolbarsManager);

			// draw filter need for displying background picture
			grid.DrawFilter = this;
		}

		private void cmdRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshData();
		}

		/// <summary>
		/// Only the option set's enabled state follows the box; RefreshData reads the box itself to
		/// decide whether to filter.
		/// </summary>
		private void cbTypeFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbTypeFilter.Checked)
				this.optTypeFilter.Enabled = true;
			else
				this.optTypeFilter.Enabled = false;
		}

		/// <summary>
		/// Column keys of the data source must match the dataset column names, since the key is
		/// used directly as the dataset column name.
		/// </summary>
		private void udsLogovi_CellDataRequested(object sender, Infragistics.Win.UltraWinDataSource.CellDataRequestedEventArgs e)
		{
			if (e.Column.Key != "Icon")
			{
				// The data source is in virtual mode, so grid row N is always read from dataset
				// row N; this holds only while the row count set in RefreshData matches the
				// dataset.
				e.Data = browsePlayLog.PlayLog.Rows[e.Row.Index][e.Column.Key];
			}
			else
			{
				// The icon is not stored; it is looked up from the row's Type code. Type must
				// therefore be a non-null string.
				string type = (string)browsePlayLog.PlayLog.Rows[e.Row.Index]["Type"];
				PlayItemTypes.Types.Item item = pit.GetItemByCode(type);
				e.Data = item.Image;
			}
		}

		/// <summary>
		/// Runs for every tool of the toolbars manager, including the menu tools that hold the type
		/// items.
		/// </summary>
		private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch(e.Tool.Key) 
			{ 
				case "pjesma":

					MessageBox.Show("Nije implementirano");

					return; 

				case "izvodjac": 


					MessageBox.Show("Nije implementirano");

					return; 
			} 

			// Only the type items added by ContextMenuItems carry a Tag. The tag is taken as the
			// new type code, and tools with no tag or an empty one do nothing.
			if (grid.ActiveRow != null && e.Tool.SharedProps.Tag != null && (string)e.Tool.SharedProps.Tag != "")
			{
				// The new type is stored per path and active company rather than per log row. A
				// full reload is needed so that every row sharing that path shows the new type.
				da.UpdateOverridePathType((string)grid.ActiveRow.Cells["path"].Value, BelveTro.ActiveCompany.CompanyID, (string)e.Tool.SharedProps.Tag);

				RefreshData();
			}
		}

		/// <summary>
		/// Switching to the report tab rebuilds the report from the dataset as it stood after the
		/// last refresh; the dataset is not reloaded here.
		/// </summary>
		private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			if (e.Tab.Key == "report")
				RefreshReport();
		}

		#endregion

		#region Metode

		/// <summary>
		/// The order matters: the dataset and grid rows are cleared, the dataset is filled, the
		/// grid count is set, and then the placeholders are written.
		/// </summary>
		private void RefreshData()
		{
			this.Cursor = Cursors.WaitCursor;

			filter = new PlayLogBrowseFilter();
			// Both combos must hold a date, because unboxing a null Value to DateTime throws.
			filter.StartDateTime = (DateTime)this.dtStart.Value;
			filter.EndDateTime = (DateTime)this.dtEnd.Value;
			filter.CompanyID = BelveTro.ActiveCompany.CompanyID;

			if (this.cbTypeFilter.Checked)
			{
				// The option set's value is the type code of the selected item, as added in the
				// Load handler.
				filter.Type = (string)this.optTypeFilter.Value;
			}
			else
			{
				// A null type reaches the report as a blank filter parameter.
				filter.Type = null;
			}

			// reload new data
			this.browsePlayLog.Clear();
			this.udsLogovi.Rows.Clear();
			this.da.GetBrowsePlayLog(filter, this.browsePlayLog);
			// The count is set only after the dataset is filled. Cells are pulled on demand, so
			// the "-" placeholders written below still reach the grid.
			this.udsLogovi.Rows.SetCount(this.browsePlayLog.PlayLog.Rows.Count);

			// For example, a row whose Performer is null or "" becomes "-" in both the grid and
			// the report.
			foreach (BrowsePlayLogDS.PlayLogRow dsRow in this.browsePlayLog.PlayLog.Rows)
			{
				if (dsRow.IsPerformerNull() || dsRow.Performer == "")
				{
					dsRow.Performer = "-";
				}
			}

			// Refresh report
			if (this.ultraTabControl1.SelectedTab.Key == "report")
				RefreshReport();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// A new report instance is built on each call and bound to the shared dataset, so it
		/// always matches the last load.
		/// </summary>
		private void RefreshReport()
		{
			this.Cursor = Cursors.WaitCursor;

			this.r = new rptPregledLogova();
			this.r.SetDataSource(this.browsePlayLog);
			this.r.SetParameterValue("Postaja", BelveTro.ActiveCompany.Name);
			// Before the first refresh there is no filter. The report then shows the current time
			// as both bounds and a blank filter.
			if (filter != null)
			{
				this.r.SetParameterValue("OdDatuma", filter.StartDateTime);
				this.r.SetParameterValue("DoDatuma", filter.EndDateTime);
				// The report receives either the type code or a single space; the same space is
				// sent when no refresh has yet run.
				this.r.SetParameterValue("Filter", filter.Type != null ? filter.Type : " ");
			}
			else
			{
				this.r.SetParameterValue("OdDatuma", DateTime.Now);
				this.r.SetParameterValue("DoDatuma", DateTime.Now);
				this.r.SetParameterValue("Filter", " ");
			}
			this.crw.ReportSource = r;

			this.Cursor = Cursors.Default;
		}
		#endregion

		#region IUIElementDrawFilter Members

		/// <summary>
		/// The image's bottom-right corner sits 125 pixels from the right edge and 85 from the
		/// bottom of the grid element. For example, with a 720x358 grid and a 100x50 image it is
		/// drawn at (495, 223). Returning true marks the phase as handled, so the grid does not
		/// draw its own background image. Other elements, or a grid with no image, return false and
		/// draw normally.
		/// </summary>
		public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			if (drawParams.Element is Infragistics.Win.UltraWinGrid.UltraGridUIElement &&
				drawParams.AppearanceData.ImageBackground != null)
			{
				// get a drawing surface
				Graphics grfx = drawParams.Graphics;

				// draw the background image
				grfx.DrawImage( drawParams.AppearanceData.ImageBackground,
					drawParams.Element.Rect.Width  - drawParams.AppearanceData.ImageBackground.Width - 125,
					drawParams.Element.Rect.Height - drawParams.AppearanceData.ImageBackground.Height - 85);

				return true;
			}
			return false;
		}

		public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
		{
			// Only the background image phase is filtered, so the image drawn above takes the place
			// of the grid's own.
			return Infragistics.Win.DrawPhase.BeforeDrawImageBackground;
		}

		#endregion
	}
}
