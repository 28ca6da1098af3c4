// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinGrid.UltraGrid: a DataGridView in virtual mode that shows and edits the rows of
// the root band of its DataSource/DataMember, with a template add-row when the layout allows adding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Only the root band is shown here, as flat rows. Infragistics nests the rows of child bands,
	/// expandable, under each parent row; in this stub MakeChildGrid shows them in a separate grid
	/// instead.
	/// </summary>
	public class UltraGrid : DataGridView, IGridOwner, ISupportInitialize
	{
		readonly UltraGridLayout layout;
		readonly GridData data;
		readonly List<UltraGridRow> selected = new List<UltraGridRow>();
		readonly UltraGridUIElement root;
		UltraGridRow active, editRow;
		UltraGridCell activeCell;
		UltraGrid childGrid;
		object dataSource;
		string dataMember, colSig;
		bool initializing, syncing, viewPending, layoutRaised;
		int callbacks;

		public UltraGrid()
		{
			layout = new UltraGridLayout { Grid = this };
			data = new GridData(this, this, layout);
			data.Refreshed += (s, e) => ViewChanged();
			data.PositionChanged += (s, e) => FollowPosition();
			Rows = new RowsCollection(data);
			Selected = new Selected(this);
			root = new UltraGridUIElement(this) { hitTest = HitTestElement };
			VirtualMode = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersWidth = 24;
			BackgroundColor = SystemColors.Window;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		public new object DataSource { get { return dataSource; } set { dataSource = value; data.SetSource(value, dataMember); } }
		public new string DataMember { get { return dataMember; } set { dataMember = value; data.SetSource(dataSource, value); } }
		public void SetDataBinding(object dataSource, string dataMember) { this.dataSource = dataSource; this.dataMember = dataMember; data.SetSource(dataSource, dataMember); }
		public UltraGridLayout DisplayLayout { get { return layout; } }
		public UltraGridLayoutsCollection Layouts { get; } = new UltraGridLayoutsCollection();
		public new RowsCollection Rows { get; private set; }
		public Selected Selected { get; private set; }
		public IUIElementDrawFilter DrawFilter { get; set; }
		public bool SupportThemes { get; set; }
		public bool UseAppStyling { get; set; }

		public event InitializeRowEventHandler InitializeRow;
		public event InitializeLayoutEventHandler InitializeLayout;
		public event EventHandler AfterRowActivate;
		public event EventHandler AfterCellActivate;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event DoubleClickRowEventHandler DoubleClickRow;
		public event DoubleClickCellEventHandler DoubleClickCell;
		public event ClickCellEventHandler ClickCell;
		public event CellEventHandler AfterCellUpdate;
		public event BeforeCellUpdateEventHandler BeforeCellUpdate;
		public event RowEventHandler AfterRowInsert;
		public event RowEventHandler AfterRowUpdate;
		public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
		public event EventHandler AfterRowsDeleted;

		GridData IGridOwner.Data { get { return data; } }
		UltraGridLayout IGridOwner.Layout { get { return layout; } }
		UIElement IGridOwner.RootElement { get { return root; } }
		internal GridData Data { get { return data; } }

		public UltraGridRow ActiveRow
		{
			get { return active != null && Valid(active) ? active : null; }
			set { SetActive(value, true); }
		}

		public UltraGridCell ActiveCell
		{
			get { return activeCell; }
			set
			{
				activeCell = value;
				if (value == null) return;
				SetActive(value.Row, true);
				DataGridViewColumn dc = Columns[value.Column.Key];
				if (dc != null && dc.Visible && value.Row.Index < RowCount) { syncing = true; try { CurrentCell = base[dc.Index, value.Row.Index]; } catch (Exception) { } finally { syncing = false; } }
			}
		}

		bool Valid(UltraGridRow r) { List<UltraGridRow> rs = data.Rows; return r.index < rs.Count && rs[r.index] == r; }

		UltraGridOverride Band { get { return layout.Bands.RootBand.Override; } }
		T Pick<T>(T band, T layoutValue) where T : struct { return Convert.ToInt32(band) != 0 ? band : layoutValue; }
		bool ShowTemplate
		{
			get
			{
				AllowAddNew a = Pick(Band.AllowAddNew, layout.Override.AllowAddNew);
				IBindingList bl = data.list as IBindingList;
				return a != AllowAddNew.Default && a != AllowAddNew.No && (bl == null || bl.AllowNew) && data.list != null;
			}
		}
		bool AllowUpdate { get { return Pick(Band.AllowUpdate, layout.Override.AllowUpdate) != DefaultableBoolean.False; } }

		void IGridOwner.FireInitializeRow(UltraGridRow row, bool reInitialize) { if (InitializeRow != null) InitializeRow(this, new InitializeRowEventArgs(row, reInitialize)); }
		bool IGridOwner.IsSelected(UltraGridRow row) { return selected.Contains(row); }
		List<UltraGridRow> IGridOwner.SelectedRows() { data.EnsureRows(); selected.RemoveAll(r => !Valid(r)); return new List<UltraGridRow>(selected); }
		void IGridOwner.InvalidateRow(UltraGridRow row)
		{
			// A value set in code reaches the open editor of its row, so that ending the edit does not write the old one back.
			if (row != null && callbacks == 0 && IsCurrentCellInEditMode && CurrentCell.RowIndex == row.index) RefreshEdit();
			if (IsHandleCreated) Invalidate();
		}
		void IGridOwner.ColumnsChanged() { if (!syncing && !data.InColumns) ViewChanged(); }

		void IGridOwner.SetSelected(UltraGridRow row, bool value)
		{
			if (value == selected.Contains(row)) return;
			if (value && !MultiSelect) selected.Clear();
			if (value) selected.Add(row); else selected.Remove(row);
			SyncNow();
			if (AfterSelectChange != null) AfterSelectChange(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
		}

		// Rows and columns are brought into the DataGridView at once, or after the current DataGridView callback.
		void ViewChanged()
		{
			if (callbacks > 0 && IsHandleCreated)
			{
				if (!viewPending) { viewPending = true; BeginInvoke((MethodInvoker)SyncNow); }
			}
			else SyncNow();
		}

		void SyncNow()
		{
			viewPending = false;
			if (initializing || syncing || !IsHandleCreated) return;
			syncing = true;
			try
			{
				if (list != null && (listRow == null ? CurrentCell == null || RowAt(CurrentCell.RowIndex) != null : !Valid(listRow))) CloseList(false);
				// An open edit of rows that are gone (another data source, a reload) is dropped with them.
				if (IsCurrentCellInEditMode && editRow != null && !Valid(editRow)) CancelEdit();
				SyncColumns();
				List<UltraGridRow> rs = data.Rows;
				selected.RemoveAll(r => !Valid(r));
				int count = ColumnCount == 0 ? 0 : rs.Count + (ShowTemplate ? 1 : 0);
				if (RowCount != count) { if (count == 0) base.Rows.Clear(); else RowCount = count; }
				ClearSelection();
				foreach (UltraGridRow r in selected) if (r.index < RowCount) base.Rows[r.index].Selected = true;
				UltraGridRow a = ActiveRow;
				if (a != null && a.index < RowCount && (CurrentCell == null || CurrentCell.RowIndex != a.index))
				{
					int col = FirstVisibleColumn();
					if (col >= 0) try { CurrentCell = base[col, a.index]; if (IsCurrentCellInEditMode) EndEdit(); } catch (Exception) { }
				}
				Invalidate();
			}
			finally { syncing = false; }
			// InitializeLayout is raised at most once in the life of this grid, on the first sync
			// that finds a source and columns. Infragistics raises it again each time a data
			// source is bound.
			if (!layoutRaised && data.Source != null && ColumnCount > 0)
			{
				layoutRaised = true;
				if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(layout));
			}
		}

		int FirstVisibleColumn() { foreach (DataGridViewColumn c in Columns) if (c.Visible) return c.Index; return -1; }

		static string Kind(UltraGridColumn c)
		{
			if (c.ValueList != null) return "list";
			if (c.DataType == typeof(bool)) return "check";
			if (typeof(Image).IsAssignableFrom(c.DataType)) return "image";
			return "text";
		}

		void ResolveValueList(UltraGridColumn c)
		{
			if (c.ValueList != null || string.IsNullOrEmpty(c.valueListName)) return;
			if (layout.ValueLists.Exists(c.valueListName)) { c.ValueList = layout.ValueLists[c.valueListName]; return; }
			Form f = FindForm();
			Control[] found = f == null ? new Control[0] : f.Controls.Find(c.valueListName, true);
			if (found.Length > 0 && found[0] is IValueList) c.ValueList = (IValueList)found[0];
		}

		void SyncColumns()
		{
			data.EnsureColumns();
			UltraGridBand band = layout.Bands.RootBand;
			List<UltraGridColumn> cols = new List<UltraGridColumn>();
			foreach (UltraGridColumn c in (IEnumerable<UltraGridColumn>)band.Columns) { ResolveValueList(c); cols.Add(c); }
			List<UltraGridColumn> order = new List<UltraGridColumn>(cols);
			order.Sort((a, b) => a.Header.VisiblePosition != b.Header.VisiblePosition ? a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition) : cols.IndexOf(a).CompareTo(cols.IndexOf(b)));
			string sig = "";
			foreach (UltraGridColumn c in order) sig += c.Key + ":" + Kind(c) + "|";
			if (sig != colSig)
			{
				base.Rows.Clear();
				Columns.Clear();
				foreach (UltraGridColumn c in order) Columns.Add(MakeColumn(c));
				colSig = sig;
			}
			bool update = AllowUpdate;
			CellClickAction click = Pick(Band.CellClickAction, layout.Override.CellClickAction);
			bool rowSelect = click == CellClickAction.RowSelect || click == CellClickAction.CellSelect;
			// Row selection: the row is selected by a click and edited on a key press; otherwise a click edits the cell
			// (EditOnEnter does not go with full-row selection).
			DataGridViewSelectionMode sm = rowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
			DataGridViewEditMode em = rowSelect ? DataGridViewEditMode.EditOnKeystrokeOrF2 : DataGridViewEditMode.EditOnEnter;
			if (SelectionMode != sm) { EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2; SelectionMode = sm; }
			if (EditMode != em) EditMode = em;
			SelectType st = Pick(Band.SelectTypeRow, layout.Override.SelectTypeRow);
			MultiSelect = st != SelectType.Single && st != SelectType.SingleAutoDrag && st != SelectType.None;
			RowHeadersVisible = Pick(Band.RowSelectors, layout.Override.RowSelectors) != DefaultableBoolean.False;
			ColumnHeadersVisible = band.ColHeadersVisible;
			AutoSizeColumnsMode = layout.AutoFitColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			foreach (DataGridViewColumn dc in Columns)
			{
				UltraGridColumn c = (UltraGridColumn)dc.Tag;
				dc.HeaderText = c.Header.Caption ?? c.Key;
				dc.Visible = !c.Hidden;
				if (c.Width > 0) { if (layout.AutoFitColumns) dc.FillWeight = c.Width; else dc.Width = c.Width; }
				dc.ReadOnly = !update || c.CellActivation != Activation.AllowEdit || (c.descriptor != null && c.descriptor.IsReadOnly);
				dc.DefaultCellStyle.Format = c.Format;
				dc.HeaderCell.SortGlyphDirection = c.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending : c.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
			}
		}

		DataGridViewColumn MakeColumn(UltraGridColumn c)
		{
			DataGridViewColumn dc;
			switch (Kind(c))
			{
				case "check": dc = new DataGridViewCheckBoxColumn(); break;
				case "image": dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }; dc.DefaultCellStyle.NullValue = null; break;
				default: dc = new DataGridViewTextBoxColumn { ValueType = c.ValueList != null ? typeof(object) : c.DataType }; break;
			}
			dc.Name = c.Key;
			dc.Tag = c;
			dc.SortMode = DataGridViewColumnSortMode.Programmatic;
			return dc;
		}

		UltraGridRow RowAt(int index) { List<UltraGridRow> rs = data.Rows; return index >= 0 && index < rs.Count ? rs[index] : null; }
		UltraGridColumn ColumnAt(int index) { return index >= 0 && index < ColumnCount ? (UltraGridColumn)Columns[index].Tag : null; }

		protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
		{
			callbacks++;
			try
			{
				UltraGridRow r = RowAt(e.RowIndex);
				UltraGridColumn c = ColumnAt(e.ColumnIndex);
				if (r == null || c == null) { e.Value = null; return; }
				object v = r.GetValue(c);
				if (v is DBNull) v = null;
				if (Columns[e.ColumnIndex] is DataGridViewImageColumn && v is byte[]) try { v = Image.FromStream(new MemoryStream((byte[])v)); } catch (Exception) { v = null; }
				e.Value = v;
			}
			finally { callbacks--; }
			base.OnCellValueNeeded(e);
		}

		protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
		{
			callbacks++;
			try
			{
				UltraGridColumn c = ColumnAt(e.ColumnIndex);
				UltraGridRow r = editRow != null && Valid(editRow) ? editRow : RowAt(e.RowIndex);
				if (c == null) return;
				if (r != null && Same(r.GetValue(c), e.Value)) return;
				if (r == null && e.RowIndex == data.Rows.Count && ShowTemplate && !Same(null, e.Value))
				{
					r = data.AddNew();
					if (r == null) return;
					if (AfterRowInsert != null) AfterRowInsert(this, new RowEventArgs(r));
				}
				if (r == null) return;
				if (BeforeCellUpdate != null)
				{
					BeforeCellUpdateEventArgs b = new BeforeCellUpdateEventArgs(r.Cell(c), e.Value);
					BeforeCellUpdate(this, b);
					if (b.Cancel) return;
				}
				r.SetValue(c, e.Value);
				if (AfterCellUpdate != null) AfterCellUpdate(this, new CellEventArgs(r.Cell(c)));
			}
			finally { callbacks--; }
			base.OnCellValuePushed(e);
		}

		static bool Same(object a, object b)
		{
			if (a is DBNull || (a as string) == "") a = null;
			if (b is DBNull || (b as string) == "") b = null;
			return Equals(a, b);
		}

		// Edits go to the row that was being edited even when the rows were re-sorted meanwhile.
		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			base.OnCellBeginEdit(e);
			UltraGridColumn c = ColumnAt(e.ColumnIndex);
			if (c != null && c.ValueList != null)
			{
				e.Cancel = true;
				int row = e.RowIndex, col = e.ColumnIndex;
				if (IsHandleCreated) BeginInvoke((MethodInvoker)delegate { if (CurrentCell != null && CurrentCell.RowIndex == row && CurrentCell.ColumnIndex == col) ShowList(row, col, c); });
				return;
			}
			editRow = RowAt(e.RowIndex);
		}

		// Value-list cells are edited with a drop-down list laid over the cell.
		ComboBox list;
		UltraGridRow listRow;
		UltraGridColumn listColumn;
		void ShowList(int rowIndex, int columnIndex, UltraGridColumn c)
		{
			if (list != null && listRow == RowAt(rowIndex) && listColumn == c) return;
			CloseList(false);
			UltraGridRow r = RowAt(rowIndex);
			ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = Font, Bounds = GetCellDisplayRectangle(columnIndex, rowIndex, false) };
			object v = r == null ? null : r.GetValue(c);
			foreach (ValueListItem i in c.ValueList.GetItems()) { cb.Items.Add(i); if (Same(i.DataValue, v) || (v != null && i.DataValue != null && v.ToString() == i.DataValue.ToString())) cb.SelectedIndex = cb.Items.Count - 1; }
			cb.SelectedIndexChanged += (s, e) => { if (list == cb) CommitList(); };
			cb.Leave += (s, e) => BeginInvoke((MethodInvoker)delegate { if (list == cb && !cb.Focused && !cb.DroppedDown) CloseList(false); });
			cb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) CloseList(true); else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) { CommitList(); CloseList(true); } };
			Controls.Add(cb);
			list = cb; listRow = r; listColumn = c;
			cb.Focus();
		}
		void CommitList()
		{
			ValueListItem item = list == null ? null : list.SelectedItem as ValueListItem;
			if (item == null) return;
			UltraGridRow r = listRow;
			if (r == null)
			{
				if (!ShowTemplate) return;
				r = listRow = data.AddNew();
				if (r == null) return;
				if (AfterRowInsert != null) AfterRowInsert(this, new RowEventArgs(r));
			}
			if (Same(r.GetValue(listColumn), item.DataValue)) return;
			r.SetValue(listColumn, item.DataValue);
			if (AfterCellUpdate != null) AfterCellUpdate(this, new CellEventArgs(r.Cell(listColumn)));
		}
		void CloseList(bool focusGrid)
		{
			if (list == null) return;
			ComboBox cb = list;
			list = null;
			Controls.Remove(cb);
			cb.Dispose();
			if (focusGrid) Focus();
		}
		internal void DropDownEditor() { if (list != null) list.DroppedDown = true; else if (EditingControl is ComboBox) ((ComboBox)EditingControl).DroppedDown = true; }
		protected override void OnCellEndEdit(DataGridViewCellEventArgs e) { base.OnCellEndEdit(e); editRow = null; }

		protected override void OnRowValidated(DataGridViewCellEventArgs e)
		{
			base.OnRowValidated(e);
			UltraGridRow r = RowAt(e.RowIndex);
			if (r == null) return;
			callbacks++;
			try { if (data.Commit(r) && AfterRowUpdate != null) AfterRowUpdate(this, new RowEventArgs(r)); }
			finally { callbacks--; }
		}

		void SetActive(UltraGridRow r, bool moveList)
		{
			data.CheckContext();
			if (r == active && (r == null || Valid(r))) return;
			active = r;
			if (moveList && r != null && data.cm != null && data.cm.Position != r.listIndex && r.listIndex < data.cm.Count)
			{
				bool s = syncing;
				syncing = true;
				try { data.cm.Position = r.listIndex; } finally { syncing = s; }
			}
			if (!syncing && callbacks == 0) SyncNow();
			if (AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty);
		}

		void FollowPosition()
		{
			if (syncing || data.cm == null) return;
			int p = data.cm.Position;
			if (active != null && active.listIndex == p && Valid(active)) return;
			foreach (UltraGridRow r in data.Rows) if (r.listIndex == p) { SetActive(r, false); return; }
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			if (syncing) return;
			callbacks++;
			try
			{
				DataGridViewCell cc = CurrentCell;
				UltraGridRow r = cc == null ? null : RowAt(cc.RowIndex);
				// A new row left for the add-row below it (Mono validates no row then) is committed.
				if (r == null && active != null && active.IsAddRow && Valid(active)) { data.Commit(active); active = null; }
				if (r != null && r != active) SetActive(r, true);
				activeCell = r == null ? null : r.Cell(ColumnAt(cc.ColumnIndex));
				if (list != null && (cc == null || list.Bounds != GetCellDisplayRectangle(cc.ColumnIndex, cc.RowIndex, false))) CloseList(false);
			}
			finally { callbacks--; }
			if (AfterCellActivate != null) AfterCellActivate(this, EventArgs.Empty);
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			if (syncing) return;
			List<UltraGridRow> now = new List<UltraGridRow>();
			foreach (DataGridViewRow dr in SelectedRows) { UltraGridRow r = RowAt(dr.Index); if (r != null) now.Add(r); }
			if (now.Count == selected.Count && now.TrueForAll(selected.Contains)) return;
			selected.Clear();
			selected.AddRange(now);
			// a row clicked is active before it is selected
			if (now.Count == 1 && ActiveRow != now[0]) { callbacks++; try { SetActive(now[0], true); } finally { callbacks--; } }
			if (AfterSelectChange != null) AfterSelectChange(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			UltraGridRow r = RowAt(e.RowIndex);
			UltraGridColumn c = ColumnAt(e.ColumnIndex);
			if (c == null) return;
			if (r == null) { e.CellStyle.BackColor = Color.FromArgb(245, 245, 255); return; }
			if (c.ValueList != null && e.Value != null) { e.Value = c.ValueList.GetText(e.Value) ?? e.Value.ToString(); e.FormattingApplied = true; }
			Apply(e.CellStyle, c.CellAppearance);
			Apply(e.CellStyle, r.AppearanceOrNull);
			UltraGridCell cell = r.CellOrNull(c);
			if (cell != null && cell.HasAppearance) Apply(e.CellStyle, cell.Appearance);
		}

		/// <summary>
		/// Only the back and fore colors of an appearance reach the cell style here, unlike
		/// Infragistics, which also applies fonts, gradients and other appearance settings.
		/// </summary>
		static void Apply(DataGridViewCellStyle s, Appearance a)
		{
			if (a == null) return;
			if (!a.BackColor.IsEmpty) s.BackColor = a.BackColor;
			if (!a.ForeColor.IsEmpty) s.ForeColor = a.ForeColor;
		}

		// A cell appearance image is drawn at the left of the cell, before its text.
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			UltraGridRow r = RowAt(e.RowIndex);
			UltraGridColumn c = ColumnAt(e.ColumnIndex);
			UltraGridCell cell = r == null || c == null ? null : r.CellOrNull(c);
			Image img = cell != null && cell.HasAppearance ? cell.Appearance.GetImage() : null;
			if (img == null || e.Handled) return;
			e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
			int h = Math.Min(img.Height, e.CellBounds.Height - 2), w = img.Height == 0 ? 0 : img.Width * h / img.Height;
			e.Graphics.DrawImage(img, e.CellBounds.X + 2, e.CellBounds.Y + (e.CellBounds.Height - h) / 2, w, h);
			Rectangle t = new Rectangle(e.CellBounds.X + w + 4, e.CellBounds.Y, Math.Max(0, e.CellBounds.Width - w - 4), e.CellBounds.Height);
			TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, t, (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			e.Handled = true;
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			base.OnDataError(false, e);
		}

		protected override void OnCellClick(DataGridViewCellEventArgs e)
		{
			base.OnCellClick(e);
			UltraGridRow r = RowAt(e.RowIndex);
			UltraGridColumn c = ColumnAt(e.ColumnIndex);
			if (r != null && c != null && ClickCell != null) ClickCell(this, new ClickCellEventArgs(r.Cell(c)));
			if (r == null && e.RowIndex >= 0 && e.ColumnIndex >= 0 && !base[e.ColumnIndex, e.RowIndex].ReadOnly) BeginEdit(true);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			HitTestInfo h = HitTest(e.X, e.Y);
			UltraGridRow r = h.Type == DataGridViewHitTestType.RowHeader ? RowAt(h.RowIndex) : null;
			if (r != null && r != ActiveRow) SetActive(r, true);
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			UltraGridRow r = RowAt(e.RowIndex);
			if (r == null) return;
			UltraGridColumn c = ColumnAt(e.ColumnIndex);
			if (c != null && DoubleClickCell != null) DoubleClickCell(this, new DoubleClickCellEventArgs(r.Cell(c)));
			if (DoubleClickRow != null) DoubleClickRow(this, new DoubleClickRowEventArgs(r));
		}

		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnColumnHeaderMouseClick(e);
			HeaderClickAction a = Pick(Band.HeaderClickAction, layout.Override.HeaderClickAction);
			UltraGridColumn c = ColumnAt(e.ColumnIndex);
			if (c == null || (a != HeaderClickAction.SortSingle && a != HeaderClickAction.SortMulti)) return;
			SortIndicator next = c.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
			if (a == HeaderClickAction.SortSingle || (ModifierKeys & Keys.Control) == 0)
				foreach (UltraGridColumn o in (IEnumerable<UltraGridColumn>)layout.Bands.RootBand.Columns) if (o != c) o.SortIndicator = SortIndicator.None;
			c.SortIndicator = next;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && !IsCurrentCellInEditMode && Pick(Band.AllowDelete, layout.Override.AllowDelete) != DefaultableBoolean.False)
			{
				List<UltraGridRow> del = ((IGridOwner)this).SelectedRows();
				if (del.Count == 0 && ActiveRow != null) del.Add(ActiveRow);
				IBindingList bl = data.list as IBindingList;
				if (del.Count > 0 && (bl == null || bl.AllowRemove)) { DeleteRows(del, true); e.Handled = true; return; }
			}
			base.OnKeyDown(e);
		}

		bool IGridOwner.DeleteRows(IList<UltraGridRow> rows, bool displayPrompt) { return DeleteRows(rows, displayPrompt); }

		bool DeleteRows(IList<UltraGridRow> rows, bool displayPrompt)
		{
			UltraGridRow[] arr = new UltraGridRow[rows.Count];
			rows.CopyTo(arr, 0);
			BeforeRowsDeletedEventArgs b = new BeforeRowsDeletedEventArgs(arr, displayPrompt);
			if (BeforeRowsDeleted != null) BeforeRowsDeleted(this, b);
			if (b.Cancel) return false;
			if (b.DisplayPromptMsg && MessageBox.Show(string.Format("Delete {0} row(s)?", arr.Length), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
			data.Delete(arr);
			if (AfterRowsDeleted != null) AfterRowsDeleted(this, EventArgs.Empty);
			return true;
		}

		public void DeleteSelectedRows() { DeleteRows(((IGridOwner)this).SelectedRows(), true); }

		// Ends the cell edit and commits the active row to the list.
		public void UpdateData()
		{
			if (IsCurrentCellInEditMode) EndEdit();
			UltraGridRow a = ActiveRow;
			if (a != null) data.Commit(a);
			if (data.cm != null) try { data.cm.EndCurrentEdit(); } catch (Exception ex) { MessageBox.Show(ex.Message); }
		}

		public bool PerformAction(UltraGridAction action) { return PerformAction(action, false, false); }
		public bool PerformAction(UltraGridAction action, bool shift, bool control)
		{
			List<UltraGridRow> rs = data.Rows;
			UltraGridRow a = ActiveRow;
			switch (action)
			{
				case UltraGridAction.EnterEditMode: return BeginEdit(true) || list != null;
				case UltraGridAction.EnterEditModeAndDropdown:
				// Both actions only open the drop-down here, so ToggleDropdown never closes an
				// open list, unlike Infragistics, which closes it when it is already dropped down.
				case UltraGridAction.ToggleDropdown:
					BeginEdit(true);
					DropDownEditor();
					return true;
				case UltraGridAction.ExitEditMode: return EndEdit();
				case UltraGridAction.CommitRow: UpdateData(); return true;
				case UltraGridAction.UndoCell: case UltraGridAction.UndoRow: return CancelEdit();
				case UltraGridAction.DeleteRows: DeleteSelectedRows(); return true;
				case UltraGridAction.NextRow: if (a != null && a.Index + 1 < rs.Count) ActiveRow = rs[a.Index + 1]; return true;
				case UltraGridAction.PrevRow: if (a != null && a.Index > 0) ActiveRow = rs[a.Index - 1]; return true;
				case UltraGridAction.FirstRowInGrid: if (rs.Count > 0) ActiveRow = rs[0]; return true;
				case UltraGridAction.LastRowInGrid: if (rs.Count > 0) ActiveRow = rs[rs.Count - 1]; return true;
			}
			// Actions not listed above do nothing and return false here, unlike Infragistics,
			// which performs its other actions such as moving between cells.
			return false;
		}

		UIElement HitTestElement(Point p)
		{
			HitTestInfo h = HitTest(p.X, p.Y);
			UltraGridRow r = RowAt(h.RowIndex);
			if (r == null) return root;
			UltraGridColumn c = ColumnAt(h.ColumnIndex);
			return new UIElement(this, GetRowDisplayRectangle(h.RowIndex, false), root, r, c == null ? null : r.Cell(c));
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			base.OnBindingContextChanged(e);
			if (!initializing) data.CheckContext();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			data.CheckContext();
			SyncNow();
			// Closing the form commits the active row, as the grid's losing focus does in Infragistics.
			Form f = FindForm();
			if (f != null) { f.FormClosing -= CommitOnClose; f.FormClosing += CommitOnClose; }
		}

		void CommitOnClose(object sender, FormClosingEventArgs e) { UpdateData(); }

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; data.Attach(); SyncNow(); MakeChildGrid(); }

		// The first visible child band of the designer's bands shows the child rows of the active row, in a grid of
		// its own over the lower part of this one.
		void MakeChildGrid()
		{
			UltraGridBand root = layout.Bands.RootBand;
			if (childGrid != null || layout.ViewStyle == ViewStyle.SingleBand || dataSource == null || string.IsNullOrEmpty(dataMember)) return;
			foreach (UltraGridBand band in layout.Bands)
			{
				if (band == root || band.Hidden || band.ParentBand != root || root.Columns.Find(band.Key) == null) continue;
				UltraGridBand childBand = new UltraGridBand(band.Key, -1);
				foreach (UltraGridColumn c in new List<UltraGridColumn>(band.Columns)) childBand.Columns.Add(c);
				childGrid = new UltraGrid { Name = band.Key };
				childGrid.DisplayLayout.BandsSerializer.Add(childBand);
				childGrid.DisplayLayout.Override.AllowAddNew = Pick(band.Override.AllowAddNew, layout.Override.AllowAddNew);
				childGrid.DisplayLayout.Override.AllowDelete = Pick(band.Override.AllowDelete, layout.Override.AllowDelete);
				childGrid.DisplayLayout.Override.AllowUpdate = Pick(band.Override.AllowUpdate, layout.Override.AllowUpdate);
				childGrid.SetDataBinding(dataSource, dataMember + "." + band.Key);
				Controls.Add(childGrid);
				PerformLayout();
				return;
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// The child grid fills the lower two fifths of this one. For example, a client height
			// of 500 gives top 300 and a child grid 200 high, whereas Infragistics nests child
			// rows under their parents.
			int top = ClientSize.Height * 3 / 5;
			if (childGrid != null) childGrid.SetBounds(0, top, ClientSize.Width, ClientSize.Height - top);
		}
	}
}
