// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinGrid rows: the binding of a grid-like control to its DataSource/DataMember,
// its rows and cells (bound values from the list items, unbound values kept per row), and the event args.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	// The list behind a grid, combo or drop-down: found through the control's BindingContext (so a grid shares the
	// form's currency manager and follows relation paths), rebuilt lazily when the list changes. Rows are sorted by
	// the root band's sort indicators; new rows get InitializeRow, changed rows get it again with ReInitialize.
	internal class GridData
	{
		readonly Control host;
		readonly IGridOwner owner;
		readonly UltraGridLayout layout;
		object source;
		string member;
		BindingContext own, used;
		internal CurrencyManager cm;
		internal IList list;
		PropertyDescriptorCollection props;
		List<UltraGridRow> rows = new List<UltraGridRow>();
		Dictionary<object, UltraGridRow> byKey = new Dictionary<object, UltraGridRow>();
		readonly HashSet<object> reinit = new HashSet<object>();
		bool dirty = true, reuse = true, columnsDone, inColumns, building, inInit, pending, setting;
		internal event EventHandler Refreshed;
		internal event EventHandler PositionChanged;

		internal GridData(Control host, IGridOwner owner, UltraGridLayout layout) { this.host = host; this.owner = owner; this.layout = layout; }

		internal object Source { get { return source; } }
		internal string Member { get { return member; } }
		internal List<UltraGridRow> Rows { get { EnsureRows(); return rows; } }
		internal IGridOwner Owner { get { return owner; } }
		internal bool InInit { get { return inInit; } }
		internal bool InColumns { get { return inColumns; } }

		internal void SetSource(object source, string member) { this.source = source; this.member = member; Attach(); }

		void Detach()
		{
			if (list is IBindingList) ((IBindingList)list).ListChanged -= OnListChanged;
			if (cm != null) { cm.PositionChanged -= OnPosition; cm.ItemChanged -= OnCmItemChanged; }
			cm = null; list = null; props = null;
		}

		internal void Attach()
		{
			Detach();
			columnsDone = false;
			if (source != null)
			{
				BindingContext bc = used = host.BindingContext ?? (own ?? (own = new BindingContext()));
				// Mono's manager of a relation throws while the parent list is empty: it is asked for again on the next use.
				try { cm = bc[source, member ?? ""] as CurrencyManager; } catch (ArgumentException) { cm = null; } catch (IndexOutOfRangeException) { cm = null; used = null; }
				list = cm != null ? cm.List : used == null ? null : ListBindingHelper.GetList(source, member) as IList;
				props = cm != null ? cm.GetItemProperties() : ListBindingHelper.GetListItemProperties(list);
				if (list is IBindingList) ((IBindingList)list).ListChanged += OnListChanged;
				if (cm != null) { cm.PositionChanged += OnPosition; cm.ItemChanged += OnCmItemChanged; }
			}
			Invalidate(false);
		}

		void OnPosition(object s, EventArgs e) { if (PositionChanged != null) PositionChanged(this, e); }

		void OnCmItemChanged(object s, ItemChangedEventArgs e)
		{
			if (cm == null || cm.List == list) return;
			if (list is IBindingList) ((IBindingList)list).ListChanged -= OnListChanged;
			list = cm.List;
			if (list is IBindingList) ((IBindingList)list).ListChanged += OnListChanged;
			Invalidate(true);
		}

		void OnListChanged(object s, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemChanged:
					if (!inInit && !setting && e.NewIndex >= 0 && e.NewIndex < list.Count) reinit.Add(Key(list[e.NewIndex]));
					dirty = true;
					break;
				case ListChangedType.Reset:
					dirty = true; reuse = false;
					break;
				case ListChangedType.PropertyDescriptorAdded:
				case ListChangedType.PropertyDescriptorChanged:
				case ListChangedType.PropertyDescriptorDeleted:
					props = cm != null ? cm.GetItemProperties() : ListBindingHelper.GetListItemProperties(list);
					columnsDone = false; dirty = true; reuse = false;
					break;
				default:
					dirty = true;
					break;
			}
			RequestRefresh();
		}

		internal void Invalidate(bool reload)
		{
			dirty = true;
			if (reload) reuse = false;
			RequestRefresh();
		}

		void RequestRefresh()
		{
			if (pending) return;
			if (host.IsHandleCreated && !host.IsDisposed)
			{
				pending = true;
				host.BeginInvoke((MethodInvoker)delegate { pending = false; EnsureRows(); });
			}
		}

		static object Key(object item) { DataRowView v = item as DataRowView; return v != null ? (object)v.Row : item; }

		static bool IsChapter(PropertyDescriptor pd) { return typeof(IList).IsAssignableFrom(pd.PropertyType) && !pd.PropertyType.IsArray; }

		// Bound columns come from the list's properties; designer columns with no property are unbound; relation
		// (chapter) columns stay hidden. Columns found only in the data are added at the end.
		internal void EnsureColumns()
		{
			if (columnsDone || inColumns) return;
			inColumns = true;
			try
			{
				ColumnsCollection cols = layout.Bands.RootBand.Columns;
				foreach (UltraGridColumn c in cols) c.descriptor = null;
				if (props == null) return;
				int pos = 0, count = cols.Count;
				foreach (UltraGridColumn c in cols) pos = Math.Max(pos, c.Header.VisiblePosition + 1);
				foreach (PropertyDescriptor pd in props)
				{
					UltraGridColumn c = cols.Find(pd.Name);
					if (c == null) { c = new UltraGridColumn(pd.Name); c.Header.VisiblePosition = pos++; cols.Add(c); }
					if (IsChapter(pd)) c.Hidden = true; else c.descriptor = pd;
				}
				columnsDone = true;
				if (cols.Count == count) return;
			}
			finally { inColumns = false; }
			if (!building) owner.ColumnsChanged();
		}

		// Mono does not tell a control when it joins a form, so the binding context is checked on use.
		internal void CheckContext()
		{
			if (source == null || building) return;
			BindingContext bc = host.BindingContext;
			if (bc != null && bc != used) Attach();
		}

		internal void EnsureRows()
		{
			CheckContext();
			if (!dirty || building) return;
			building = true;
			dirty = false;
			List<UltraGridRow> created = new List<UltraGridRow>();
			List<UltraGridRow> fresh = new List<UltraGridRow>();
			try
			{
				if (cm != null && cm.List != list) { OnCmItemChanged(null, null); dirty = false; }
				EnsureColumns();
				Dictionary<object, UltraGridRow> old = reuse ? byKey : new Dictionary<object, UltraGridRow>();
				byKey = new Dictionary<object, UltraGridRow>();
				int n = list == null ? 0 : list.Count;
				for (int i = 0; i < n; i++)
				{
					object item = list[i];
					object k = Key(item);
					UltraGridRow r;
					if (k == null || !old.TryGetValue(k, out r) || byKey.ContainsKey(k)) { r = new UltraGridRow(this); created.Add(r); }
					r.listObject = item;
					r.listIndex = i;
					if (k != null) byKey[k] = r;
					fresh.Add(r);
				}
				Sort(fresh);
				for (int i = 0; i < fresh.Count; i++) fresh[i].index = i;
				rows = fresh;
				reuse = true;
				inInit = true;
				try
				{
					foreach (UltraGridRow r in created) owner.FireInitializeRow(r, false);
					if (reinit.Count > 0) foreach (UltraGridRow r in fresh) if (!created.Contains(r) && reinit.Contains(Key(r.listObject))) owner.FireInitializeRow(r, true);
				}
				finally { inInit = false; reinit.Clear(); }
			}
			finally { building = false; }
			if (Refreshed != null) Refreshed(this, EventArgs.Empty);
		}

		// A bound value set through a cell raises InitializeRow for its row (not while InitializeRow itself runs).
		internal void SetBound(UltraGridRow r, PropertyDescriptor pd, object value)
		{
			setting = true;
			try { pd.SetValue(r.listObject, value); }
			finally { setting = false; }
			if (inInit) return;
			inInit = true;
			try { owner.FireInitializeRow(r, true); }
			finally { inInit = false; }
		}

		internal void FireInitializeAll()
		{
			inInit = true;
			try { foreach (UltraGridRow r in Rows) owner.FireInitializeRow(r, true); }
			finally { inInit = false; }
			if (Refreshed != null) Refreshed(this, EventArgs.Empty);
		}

		void Sort(List<UltraGridRow> l)
		{
			List<UltraGridColumn> keys = new List<UltraGridColumn>();
			foreach (UltraGridColumn c in layout.Bands.RootBand.Columns)
				if ((c.SortIndicator == SortIndicator.Ascending || c.SortIndicator == SortIndicator.Descending) && c.descriptor != null) keys.Add(c);
			keys.Sort((a, b) => a.sortPosition.CompareTo(b.sortPosition));
			l.Sort((a, b) =>
			{
				bool na = a.IsAddRow, nb = b.IsAddRow;
				if (na != nb) return na ? 1 : -1;
				foreach (UltraGridColumn c in keys)
				{
					int r = Compare(a.GetValue(c), b.GetValue(c));
					if (r != 0) return c.SortIndicator == SortIndicator.Descending ? -r : r;
				}
				return a.listIndex.CompareTo(b.listIndex);
			});
		}

		static int Compare(object x, object y)
		{
			bool nx = x == null || x is DBNull, ny = y == null || y is DBNull;
			if (nx || ny) return nx == ny ? 0 : nx ? -1 : 1;
			if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
			return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
		}

		internal UltraGridRow AddNew()
		{
			object item;
			if (cm != null) { cm.AddNew(); item = cm.Current; }
			else if (list is IBindingList) item = ((IBindingList)list).AddNew();
			else return null;
			dirty = true;
			object k = Key(item);
			foreach (UltraGridRow r in Rows) if (Equals(Key(r.listObject), k)) return r;
			return null;
		}

		// Ends the edit of a new or edited list item; an error cancels the edit and is shown to the user.
		internal bool Commit(UltraGridRow r)
		{
			IEditableObject e = r.listObject as IEditableObject;
			DataRowView v = r.listObject as DataRowView;
			if (e == null || (v != null && !v.IsNew && !v.IsEdit)) return false;
			try { e.EndEdit(); return true; }
			catch (Exception ex) { e.CancelEdit(); MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false; }
		}

		internal UltraGridColumn Column(string key) { if (string.IsNullOrEmpty(key)) return null; EnsureColumns(); return layout.Bands.RootBand.Columns.Find(key); }

		// Value-member lookups for combos and drop-downs used as value lists.
		internal UltraGridRow FindRow(string valueMember, object value)
		{
			UltraGridColumn c = Column(valueMember);
			if (c == null || value == null || value is DBNull) return null;
			foreach (UltraGridRow r in Rows)
			{
				object v = r.GetValue(c);
				if (Equals(v, value) || (v != null && v.ToString() == value.ToString())) return r;
			}
			return null;
		}

		internal string TextOf(UltraGridRow r, string displayMember, string valueMember)
		{
			UltraGridColumn c = Column(displayMember) ?? Column(valueMember);
			return r == null ? "" : c != null ? r.GetText(c) : Convert.ToString(r.listObject);
		}

		internal IList Items(string valueMember, string displayMember)
		{
			ArrayList l = new ArrayList();
			UltraGridColumn vc = Column(valueMember);
			foreach (UltraGridRow r in Rows) l.Add(new ValueListItem(vc == null ? r.listObject : r.GetValue(vc), TextOf(r, displayMember, valueMember)));
			return l;
		}

		internal void Delete(IList<UltraGridRow> del)
		{
			foreach (UltraGridRow r in del)
			{
				DataRowView v = r.listObject as DataRowView;
				if (v != null) v.Delete();
				else if (list != null && list.Contains(r.listObject)) list.Remove(r.listObject);
			}
			dirty = true;
		}
	}

	public class UltraGridCell
	{
		internal readonly UltraGridRow row;
		internal readonly UltraGridColumn column;
		Appearance appearance;
		internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { this.row = row; this.column = column; }
		public UltraGridRow Row { get { return row; } }
		public UltraGridColumn Column { get { return column; } }
		public UltraGridBand Band { get { return column.Band; } }
		public object Value { get { return row.GetValue(column); } set { row.SetValue(column, value); } }
		public string Text { get { return row.GetText(column); } }
		public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
		internal bool HasAppearance { get { return appearance != null; } }
		public Activation Activation { get; set; }
		/// <summary>
		/// Selected only stores a flag in this stub and is not joined to any selection, unlike
		/// Infragistics, where selecting a cell adds it to the grid's selected cells.
		/// </summary>
		public bool Selected { get; set; }
		public object Tag { get; set; }
		public bool IsActiveCell { get { UltraGrid g = row.data.Owner as UltraGrid; return g != null && g.ActiveCell == this; } }
		public void Activate() { UltraGrid g = row.data.Owner as UltraGrid; if (g != null) g.ActiveCell = this; }
		public void Refresh() { row.data.Owner.InvalidateRow(row); }
	}

	public class CellsCollection : IEnumerable
	{
		readonly UltraGridRow row;
		internal CellsCollection(UltraGridRow row) { this.row = row; }
		ColumnsCollection Columns { get { return row.Band.Columns; } }
		public int Count { get { return Columns.Count; } }
		public UltraGridCell this[string key] { get { return row.Cell(Columns[key]); } }
		public UltraGridCell this[int index] { get { return row.Cell(Columns[index]); } }
		public UltraGridCell this[UltraGridColumn column] { get { return row.Cell(column); } }
		public bool Exists(string key) { return Columns.Exists(key); }
		public IEnumerator GetEnumerator() { List<UltraGridCell> l = new List<UltraGridCell>(); foreach (UltraGridColumn c in Columns) l.Add(row.Cell(c)); return l.GetEnumerator(); }
	}

	public class UltraGridRow
	{
		internal readonly GridData data;
		internal object listObject;
		internal int listIndex, index;
		readonly Dictionary<string, object> unbound = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
		Appearance appearance;
		internal UltraGridRow(GridData data) { this.data = data; Cells = new CellsCollection(this); }

		public int Index { get { return index; } }
		public int ListIndex { get { return listIndex; } }
		public object ListObject { get { return listObject; } }
		public CellsCollection Cells { get; private set; }
		/// <summary>
		/// Band always gives the root band in this stub, unlike Infragistics, where a row in a
		/// child band returns that child band.
		/// </summary>
		public UltraGridBand Band { get { return data.Owner.Layout.Bands.RootBand; } }
		/// <summary>
		/// ParentRow is always null in this stub, unlike Infragistics, where a row in a child band
		/// returns the row it hangs under.
		/// </summary>
		public UltraGridRow ParentRow { get { return null; } }
		public bool IsAddRow { get { DataRowView v = listObject as DataRowView; return v != null && v.IsNew; } }
		/// <summary>
		/// IsDataRow is always true in this stub, unlike Infragistics, where group-by rows give
		/// false.
		/// </summary>
		public bool IsDataRow { get { return true; } }
		public bool Hidden { get; set; }
		public object Tag { get; set; }
		public int Height { get; set; }
		public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; data.Owner.InvalidateRow(this); } }
		internal Appearance AppearanceOrNull { get { return appearance; } }
		public bool Selected { get { return data.Owner.IsSelected(this); } set { data.Owner.SetSelected(this, value); } }
		public bool IsActiveRow { get { return data.Owner.ActiveRow == this; } }
		public void Activate() { data.Owner.ActiveRow = this; }
		/// <summary>
		/// Update always returns true in this stub and drops Commit's result, unlike Infragistics,
		/// where a failed update returns false.
		/// </summary>
		public bool Update() { data.Commit(this); return true; }
		public void CancelUpdate() { IEditableObject e = listObject as IEditableObject; if (e != null) e.CancelEdit(); }
		public bool Delete() { return Delete(false); }
		public bool Delete(bool displayPrompt) { return data.Owner.DeleteRows(new[] { this }, displayPrompt); }
		public void Refresh() { data.Owner.InvalidateRow(this); }
		public void Refresh(RefreshRow action) { if (action == RefreshRow.FireInitializeRow) data.Owner.FireInitializeRow(this, true); data.Owner.InvalidateRow(this); }

		internal UltraGridCell Cell(UltraGridColumn c)
		{
			UltraGridCell cell;
			if (!cells.TryGetValue(c, out cell)) cells[c] = cell = new UltraGridCell(this, c);
			return cell;
		}
		internal UltraGridCell CellOrNull(UltraGridColumn c) { UltraGridCell cell; return cells.TryGetValue(c, out cell) ? cell : null; }

		public object GetCellValue(UltraGridColumn column) { return GetValue(column); }
		public string GetCellText(UltraGridColumn column) { return GetText(column); }

		internal object GetValue(UltraGridColumn c)
		{
			if (c.descriptor != null && listObject != null) return c.descriptor.GetValue(listObject);
			object v;
			return unbound.TryGetValue(c.Key, out v) ? v : c.DefaultCellValue;
		}

		internal void SetValue(UltraGridColumn c, object value)
		{
			if (c.descriptor != null && listObject != null)
			{
				if (value == null && listObject is DataRowView) value = DBNull.Value;
				if (value != null && value != DBNull.Value && !c.descriptor.PropertyType.IsInstanceOfType(value))
				{
					Type t = Nullable.GetUnderlyingType(c.descriptor.PropertyType) ?? c.descriptor.PropertyType;
					if (value is string && (string)value == "") value = listObject is DataRowView ? (object)DBNull.Value : null;
					else try { value = Convert.ChangeType(value, t); } catch (Exception) { }
				}
				data.SetBound(this, c.descriptor, value);
			}
			else unbound[c.Key] = value;
			data.Owner.InvalidateRow(this);
		}

		internal string GetText(UltraGridColumn c)
		{
			object v = GetValue(c);
			if (v == null || v is DBNull) return "";
			if (c.ValueList != null) { string t = c.ValueList.GetText(v); if (t != null) return t; }
			if (!string.IsNullOrEmpty(c.Format) && v is IFormattable) return ((IFormattable)v).ToString(c.Format, null);
			return v.ToString();
		}
	}

	public class RowsCollection : IEnumerable
	{
		readonly GridData data;
		internal RowsCollection(GridData data) { this.data = data; }
		public int Count { get { return data.Rows.Count; } }
		public UltraGridRow this[int index] { get { return data.Rows[index]; } }
		public UltraGridBand Band { get { return data.Owner.Layout.Bands.RootBand; } }
		public void Refresh(RefreshRow action)
		{
			if (action == RefreshRow.ReloadData) { data.Invalidate(true); data.EnsureRows(); }
			else if (action == RefreshRow.FireInitializeRow) data.FireInitializeAll();
			else data.Owner.InvalidateRow(null);
		}
		public int IndexOf(UltraGridRow row) { return data.Rows.IndexOf(row); }
		public UltraGridRow GetRowWithListIndex(int listIndex) { foreach (UltraGridRow r in data.Rows) if (r.listIndex == listIndex) return r; return null; }
		public IEnumerator GetEnumerator() { return data.Rows.ToArray().GetEnumerator(); }
	}

	// Selected rows in row order.
	public class SelectedRowsCollection : IEnumerable
	{
		readonly IGridOwner owner;
		internal SelectedRowsCollection(IGridOwner owner) { this.owner = owner; }
		List<UltraGridRow> List { get { List<UltraGridRow> l = owner.SelectedRows(); l.Sort((a, b) => a.Index.CompareTo(b.Index)); return l; } }
		public int Count { get { return List.Count; } }
		public UltraGridRow this[int index] { get { return List[index]; } }
		public void Clear() { foreach (UltraGridRow r in List) owner.SetSelected(r, false); }
		public void Add(UltraGridRow row) { owner.SetSelected(row, true); }
		public void AddRange(UltraGridRow[] rows) { foreach (UltraGridRow r in rows) owner.SetSelected(r, true); }
		public void Remove(UltraGridRow row) { owner.SetSelected(row, false); }
		public bool Contains(UltraGridRow row) { return owner.IsSelected(row); }
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}

	public class Selected
	{
		internal Selected(IGridOwner owner) { Rows = new SelectedRowsCollection(owner); }
		public SelectedRowsCollection Rows { get; private set; }
	}

	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
		public UltraGridRow Row { get; private set; }
		public bool ReInitialize { get; private set; }
	}
	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
		public UltraGridLayout Layout { get; private set; }
	}
	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

	public class AfterSelectChangeEventArgs : EventArgs
	{
		public AfterSelectChangeEventArgs(Type type) { Type = type; }
		public Type Type { get; private set; }
	}
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

	public class BeforeSelectChangeEventArgs : CancelEventArgs
	{
		public BeforeSelectChangeEventArgs(Type type) { Type = type; }
		public Type Type { get; private set; }
	}
	public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);

	public class RowEventArgs : EventArgs
	{
		public RowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}
	public delegate void RowEventHandler(object sender, RowEventArgs e);

	public class CancelableRowEventArgs : CancelEventArgs
	{
		public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}
	public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);

	public class DoubleClickRowEventArgs : EventArgs
	{
		public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}
	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; private set; }
	}
	public delegate void CellEventHandler(object sender, CellEventArgs e);

	public class ClickCellEventArgs : CellEventArgs { public ClickCellEventArgs(UltraGridCell cell) : base(cell) { } }
	public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

	public class DoubleClickCellEventArgs : CellEventArgs { public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { } }
	public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);

	public class BeforeCellUpdateEventArgs : CancelEventArgs
	{
		public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
		public UltraGridCell Cell { get; private set; }
		public object NewValue { get; private set; }
	}
	public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

	public class BeforeRowsDeletedEventArgs : CancelEventArgs
	{
		public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
		public UltraGridRow[] Rows { get; private set; }
		public bool DisplayPromptMsg { get; set; }
	}
	public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
}
