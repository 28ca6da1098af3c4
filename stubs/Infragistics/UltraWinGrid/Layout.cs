// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinGrid layout: the layout, bands, columns and their settings, and the grid enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
	public enum AddNewBoxStyle { Default, Full, Compact }
	public enum AllowAddNew { Default, Yes, No, TemplateOnBottom, TemplateOnTop, TemplateOnTopWithTabRepeat, FixedAddRowOnTop, FixedAddRowOnBottom }
	public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
	public enum AllowColSizing { Default, None, Free, Synchronized }
	public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
	public enum AllowRowFiltering { Default, True, False }
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
	public enum ButtonDisplayStyle { Always, OnMouseEnter, OnCellActivate, OnRowActivate }
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
	public enum CellDisplayStyle { Default, FullEditorDisplay, PlainText, FormattedText, TextBox }
	public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }
	public enum ColumnSizingArea { Default, HeadersOnly, CellsOnly, EntireColumn }
	public enum ColumnStyle { Default, Edit, EditButton, CheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, Time, DateTime, Integer, Double, Currency, Image, Color, Font, URL }
	public enum FixedHeaderIndicator { Default, Button, None, InSwapDropDown }
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
	public enum LabelPosition { Default, None, Top, Bottom, Left, Right, LabelOnly }
	public enum LoadStyle { PreloadRows, LoadOnDemand }
	public enum RefreshRow { None, RefreshDisplay, FireInitializeRow, ReloadData }
	public enum RowConnectorStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised }
	public enum RowLayoutLabelStyle { Separate, WithCellData }
	public enum RowLayoutSizing { Default, None, Horizontal, Vertical, Both }
	public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }
	public enum RowSizingArea { Default, RowSelectorsOnly, RowBordersOnly, EntireRow }
	public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Default, Deferred, Immediate }
	public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
	public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
	public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
	public enum UltraComboStyle { DropDown, DropDownList }
	public enum ViewStyle { SingleBand, MultiBand }
	public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
	public enum UltraGridAction { EnterEditMode, ExitEditMode, CommitRow, UndoCell, UndoRow, DeleteRows, NextRow, PrevRow, FirstRowInGrid, LastRowInGrid, ActivateCell, ToggleDropdown, EnterEditModeAndDropdown }

	public class UltraGridOverride
	{
		public AllowAddNew AllowAddNew { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowUpdate { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public AllowColSizing AllowColSizing { get; set; }
		public AllowColSwapping AllowColSwapping { get; set; }
		public DefaultableBoolean AllowGroupBy { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public RowLayoutSizing AllowRowLayoutCellSizing { get; set; }
		public RowLayoutSizing AllowRowLayoutLabelSizing { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public UIElementBorderStyle BorderStyleHeader { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public CellDisplayStyle CellDisplayStyle { get; set; }
		public DefaultableBoolean CellMultiLine { get; set; }
		public int CellPadding { get; set; }
		public int CellSpacing { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public ColumnSizingArea ColumnSizingArea { get; set; }
		public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public int MaxSelectedCells { get; set; }
		public int MaxSelectedRows { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public int RowSelectorWidth { get; set; }
		public RowSizing RowSizing { get; set; }
		public RowSizingArea RowSizingArea { get; set; }
		public int RowSpacingAfter { get; set; }
		public int RowSpacingBefore { get; set; }
		public int DefaultRowHeight { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SelectType SelectTypeGroupByRow { get; set; }
		public SelectType SelectTypeRow { get; set; }
		public int TemplateAddRowSpacingAfter { get; set; }
		public int TemplateAddRowSpacingBefore { get; set; }
		public Appearance AddRowAppearance { get; set; }
		public Appearance AddRowCellAppearance { get; set; }
		public Appearance CellAppearance { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public Appearance RowAlternateAppearance { get; set; }
		public Appearance RowAppearance { get; set; }
		public Appearance RowSelectorAppearance { get; set; }
		public Appearance SelectedCellAppearance { get; set; }
		public Appearance SelectedRowAppearance { get; set; }
		public Appearance ActiveRowAppearance { get; set; }
		public Appearance TemplateAddRowAppearance { get; set; }
	}

	public class AddNewBox
	{
		public Appearance Appearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public UIElementBorderStyle ButtonConnectorStyle { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool Hidden { get; set; } = true;
		public string Prompt { get; set; }
		public AddNewBoxStyle Style { get; set; }
	}

	public class ColumnHeader
	{
		string caption;
		int position;
		internal UltraGridColumn column;
		/// <summary>
		/// Caption stays null here until it is set, unlike Infragistics, where a header with no
		/// caption of its own shows the column's key.
		/// </summary>
		public string Caption { get { return caption; } set { caption = value; column.Changed(); } }
		public int VisiblePosition { get { return position; } set { position = value; column.Changed(); } }
		public Appearance Appearance { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Fixed { get; set; }
		public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
		public string ToolTipText { get; set; }
		public UltraGridColumn Column { get { return column; } }
	}

	public class BandHeader
	{
		public string Caption { get; set; }
		public bool Enabled { get; set; }
		public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
		public Appearance Appearance { get; set; }
	}

	public class RowLayoutColumnInfo
	{
		public int OriginX { get; set; }
		public int OriginY { get; set; }
		public int SpanX { get; set; }
		public int SpanY { get; set; }
		public Size PreferredCellSize { get; set; }
		public Size PreferredLabelSize { get; set; }
		public RowLayoutSizing AllowCellSizing { get; set; }
		public RowLayoutSizing AllowLabelSizing { get; set; }
		public LabelPosition LabelPosition { get; set; }
	}

	public class CardSettings
	{
		public bool AllowLabelSizing { get; set; }
		public bool AllowSizing { get; set; }
		public int Width { get; set; }
	}

	// The editor of a column: DropDown opens the grid's combo editor when the cell is in edit mode.
	public class EmbeddableEditor
	{
		readonly UltraGridColumn column;
		internal EmbeddableEditor(UltraGridColumn column) { this.column = column; }
		public void DropDown()
		{
			UltraGrid g = column.Band == null || column.Band.Layout == null ? null : column.Band.Layout.Grid as UltraGrid;
			if (g != null) g.DropDownEditor();
		}
	}

	public class UltraGridColumn : IKeyed
	{
		bool hidden;
		int width;
		string format;
		SortIndicator sort;
		IValueList valueList;
		internal string valueListName;
		internal int sortPosition = int.MaxValue;
		internal PropertyDescriptor descriptor;
		internal UltraGridBand band;

		public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader { column = this }; RowLayoutColumnInfo = new RowLayoutColumnInfo(); Editor = new EmbeddableEditor(this); }
		public UltraGridColumn(string key, int id) : this(key) { }
		public UltraGridColumn(string key, int id, string valueListKey) : this(key) { valueListName = valueListKey; }
		public UltraGridColumn(string key, int id, string valueListKey, int sortPosition, SortIndicator sortIndicator, bool groupBy) : this(key, id, valueListKey) { this.sortPosition = sortPosition; sort = sortIndicator; }

		public string Key { get; private set; }
		public ColumnHeader Header { get; private set; }
		public UltraGridBand Band { get { return band; } }
		public int Index { get { return band == null ? -1 : band.Columns.IndexOf(this); } }
		public bool IsBound { get { return descriptor != null; } }
		public Type DataType { get { return descriptor != null ? descriptor.PropertyType : dataType ?? typeof(string); } set { dataType = value; } }
		Type dataType;
		public bool Hidden { get { return hidden; } set { if (hidden == value) return; hidden = value; Changed(); } }
		public int Width { get { return width; } set { width = value; Changed(); } }
		public string Format { get { return format; } set { format = value; Changed(); } }
		public SortIndicator SortIndicator { get { return sort; } set { sort = value; if (value != SortIndicator.None && sortPosition == int.MaxValue) sortPosition = 1000; if (band != null) band.Resort(); } }
		public IValueList ValueList { get { return valueList; } set { valueList = value; Changed(); } }
		public Control EditorControl { get { return valueList as Control; } set { ValueList = value as IValueList; } }
		public EmbeddableEditor Editor { get; private set; }
		public Activation CellActivation { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public ColumnStyle Style { get; set; }
		public Appearance CellAppearance { get; set; }
		public CellDisplayStyle CellDisplayStyle { get; set; }
		public DefaultableBoolean CellMultiLine { get; set; }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		public object DefaultCellValue { get; set; }
		public bool LockedWidth { get; set; }
		public int MaxWidth { get; set; }
		public int MinWidth { get; set; }
		public bool ProportionalResize { get; set; }
		public string MaskInput { get; set; }
		public string NullText { get; set; }
		public object Tag { get; set; }
		public RowLayoutColumnInfo RowLayoutColumnInfo { get; private set; }
		/// <summary>
		/// PerformAutoResize has an empty body in this stub, so the width does not change, unlike
		/// Infragistics, which resizes the column to fit its contents.
		/// </summary>
		public void PerformAutoResize() { }
		internal void Changed() { if (band != null && band.Layout != null && band.Layout.Grid != null) band.Layout.Grid.ColumnsChanged(); }
	}

	public class ColumnsCollection : KeyedList<UltraGridColumn>
	{
		readonly UltraGridBand band;
		internal ColumnsCollection(UltraGridBand band) { this.band = band; }
		public UltraGridColumn Add(string key) { UltraGridColumn c = new UltraGridColumn(key); Add(c); return c; }
		public UltraGridColumn Add(string key, string caption) { UltraGridColumn c = Add(key); c.Header.Caption = caption; return c; }
		public new UltraGridColumn this[string key] { get { band.EnsureColumns(); return base[key]; } }
		public new UltraGridColumn this[int index] { get { band.EnsureColumns(); return base[index]; } }
		public new int Count { get { band.EnsureColumns(); return base.Count; } }
		public new bool Exists(string key) { band.EnsureColumns(); return base.Exists(key); }
		protected override void OnAdded(UltraGridColumn item) { item.band = band; }
		protected internal override void OnChanged() { base.OnChanged(); if (band.Layout != null && band.Layout.Grid != null) band.Layout.Grid.ColumnsChanged(); }
	}

	public class UltraGridBand : IKeyed
	{
		bool hidden;
		internal UltraGridLayout layout;
		internal int parentIndex;
		public UltraGridBand(string key, int parentIndex) { Key = key; this.parentIndex = parentIndex; Columns = new ColumnsCollection(this); Override = new UltraGridOverride(); Header = new BandHeader(); CardSettings = new CardSettings(); }
		public string Key { get; private set; }
		public int Index { get { return layout == null ? 0 : layout.Bands.IndexOf(this); } }
		public UltraGridBand ParentBand { get { return layout == null || parentIndex < 0 || parentIndex >= layout.Bands.Count ? null : layout.Bands[parentIndex]; } }
		public UltraGridLayout Layout { get { return layout; } }
		public ColumnsCollection Columns { get; private set; }
		public UltraGridOverride Override { get; private set; }
		public BandHeader Header { get; private set; }
		public CardSettings CardSettings { get; private set; }
		public bool Hidden { get { return hidden; } set { hidden = value; } }
		public bool UseRowLayout { get; set; }
		public bool CardView { get; set; }
		public string AddButtonCaption { get; set; }
		public bool ColHeadersVisible { get; set; } = true;
		public bool GroupHeadersVisible { get; set; }
		public LabelPosition RowLayoutLabelPosition { get; set; }
		public RowLayoutLabelStyle RowLayoutLabelStyle { get; set; }
		public bool AutoPreviewEnabled { get; set; }
		internal void EnsureColumns() { if (layout != null && layout.Grid != null && this == layout.Bands.RootBand) layout.Grid.Data.EnsureColumns(); }
		internal void Resort() { if (layout != null && layout.Grid != null) layout.Grid.Data.Invalidate(false); }

		// Adds a row to the band's list (through the currency manager) and returns it; UpdateData or leaving the row commits it.
		public UltraGridRow AddNew() { return layout == null || layout.Grid == null ? null : layout.Grid.Data.AddNew(); }
	}

	public class BandsCollection : KeyedList<UltraGridBand>
	{
		readonly UltraGridLayout layout;
		internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
		protected override void OnAdded(UltraGridBand item) { item.layout = layout; }
		internal UltraGridBand RootBand
		{
			get
			{
				if (items.Count == 0) Add(new UltraGridBand("Band 0", -1));
				foreach (UltraGridBand b in items) if (b.parentIndex < 0) return b;
				return items[0];
			}
		}
		public new UltraGridBand this[int index] { get { return index == 0 ? RootBand : base[index]; } }
		public new int Count { get { UltraGridBand root = RootBand; return base.Count; } }
	}

	// The designer's band list: each Add puts a band with its columns into the layout.
	public class BandsSerializer
	{
		readonly UltraGridLayout layout;
		internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }
		public void Add(UltraGridBand band) { layout.Bands.Add(band); }
	}

	public class UltraGridLayout : IKeyed
	{
		internal IGridOwner Grid;
		public UltraGridLayout() { Bands = new BandsCollection(this); BandsSerializer = new BandsSerializer(this); }
		public UltraGridLayout(string key) : this() { Key = key; }
		public string Key { get; set; }
		public BandsCollection Bands { get; private set; }
		public BandsSerializer BandsSerializer { get; private set; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public AppearancesCollection Appearances { get; } = new AppearancesCollection();
		public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
		public AddNewBox AddNewBox { get; } = new AddNewBox();
		public Appearance Appearance { get; set; }
		public Appearance CaptionAppearance { get; set; }
		public bool AutoFitColumns { get; set; }
		public AutoFitStyle AutoFitStyle { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public UIElementBorderStyle BorderStyleCaption { get; set; }
		public bool CaptionVisible { get; set; }
		public int InterBandSpacing { get; set; }
		public LoadStyle LoadStyle { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public Color RowConnectorColor { get; set; }
		public RowConnectorStyle RowConnectorStyle { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public Scrollbars Scrollbars { get; set; }
		public TabNavigation TabNavigation { get; set; }
		public bool UseFixedHeaders { get; set; }
		public ViewStyle ViewStyle { get; set; } = ViewStyle.MultiBand;
		public ViewStyleBand ViewStyleBand { get; set; }
		public UIElement UIElement { get { return Grid == null ? null : Grid.RootElement; } }
	}

	public class UltraGridLayoutsCollection : KeyedList<UltraGridLayout>
	{
		public UltraGridLayout Add(string key) { UltraGridLayout l = new UltraGridLayout(key); Add(l); return l; }
	}

	public class UltraGridUIElement : UIElement
	{
		/// <summary>
		/// The root element here has an empty rectangle and no parent, unlike Infragistics, where
		/// the grid's root element covers the control's area.
		/// </summary>
		internal UltraGridUIElement(Control grid) : base(grid, Rectangle.Empty, null) { }
	}

	// What the layout needs from the control that owns it (grid, combo or drop-down).
	internal interface IGridOwner
	{
		GridData Data { get; }
		UltraGridLayout Layout { get; }
		UIElement RootElement { get; }
		UltraGridRow ActiveRow { get; set; }
		void ColumnsChanged();
		void FireInitializeRow(UltraGridRow row, bool reInitialize);
		bool IsSelected(UltraGridRow row);
		void SetSelected(UltraGridRow row, bool selected);
		List<UltraGridRow> SelectedRows();
		void InvalidateRow(UltraGridRow row);
		bool DeleteRows(IList<UltraGridRow> rows, bool displayPrompt);
	}
}
