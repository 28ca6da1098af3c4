// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinDataSource: a bindable list of rows whose cell values are asked for on demand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
	public class UltraDataColumn : IKeyed
	{
		public UltraDataColumn() { DataType = typeof(string); }
		public UltraDataColumn(string key) : this() { Key = key; }
		public string Key { get; set; }
		public Type DataType { get; set; }
		public object DefaultValue { get; set; }
		public bool ReadOnly { get; set; }
		public object Tag { get; set; }
	}

	public class UltraDataColumnsCollection : KeyedList<UltraDataColumn>
	{
		public UltraDataColumn Add(string key) { UltraDataColumn c = new UltraDataColumn(key); Add(c); return c; }
		public UltraDataColumn Add(string key, Type type) { UltraDataColumn c = new UltraDataColumn(key) { DataType = type }; Add(c); return c; }
	}

	public class UltraDataBand
	{
		public string Key { get; set; }
		public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
	}

	public class UltraDataRow
	{
		internal readonly UltraDataSource owner;
		internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
		internal UltraDataRow(UltraDataSource owner) { this.owner = owner; }
		public int Index { get { return owner.rows.IndexOf(this); } }
		public object Tag { get; set; }
		public object this[string key] { get { return owner.GetValue(this, owner.Band.Columns[key]); } set { values[key] = value; } }
		public object this[int index] { get { return this[owner.Band.Columns[index].Key]; } set { this[owner.Band.Columns[index].Key] = value; } }
		public object GetCellValue(UltraDataColumn column) { return owner.GetValue(this, column); }
		public void SetCellValue(UltraDataColumn column, object value) { values[column.Key] = value; }
	}

	public class UltraDataRowsCollection : IEnumerable
	{
		readonly UltraDataSource owner;
		internal UltraDataRowsCollection(UltraDataSource owner) { this.owner = owner; }
		public int Count { get { return owner.rows.Count; } }
		public UltraDataRow this[int i] { get { return owner.rows[i]; } }
		public UltraDataRow Add() { UltraDataRow r = new UltraDataRow(owner); owner.rows.Add(r); owner.Reset(); return r; }
		public void Clear() { owner.rows.Clear(); owner.Reset(); }
		public void SetCount(int count)
		{
			while (owner.rows.Count > count) owner.rows.RemoveAt(owner.rows.Count - 1);
			while (owner.rows.Count < count) owner.rows.Add(new UltraDataRow(owner));
			owner.Reset();
		}
		public IEnumerator GetEnumerator() { return owner.rows.GetEnumerator(); }
	}

	public class CellDataRequestedEventArgs : EventArgs
	{
		internal CellDataRequestedEventArgs(UltraDataRow row, UltraDataColumn column) { Row = row; Column = column; CacheData = true; }
		public UltraDataRow Row { get; private set; }
		public UltraDataColumn Column { get; private set; }
		public object Data { get; set; }
		public bool CacheData { get; set; }
	}
	public delegate void CellDataRequestedEventHandler(object sender, CellDataRequestedEventArgs e);

	// Cells without a stored value are asked for through CellDataRequested; the answer is kept unless CacheData is cleared.
	public class UltraDataSource : Component, IBindingList, ITypedList, ISupportInitialize
	{
		internal readonly List<UltraDataRow> rows = new List<UltraDataRow>();
		public UltraDataSource() { Band = new UltraDataBand(); Rows = new UltraDataRowsCollection(this); AllowAdd = AllowDelete = true; }
		public UltraDataSource(IContainer container) : this() { if (container != null) container.Add(this); }
		public UltraDataBand Band { get; private set; }
		public UltraDataRowsCollection Rows { get; private set; }
		public bool AllowAdd { get; set; }
		public bool AllowDelete { get; set; }
		public bool ReadOnly { get; set; }
		public event CellDataRequestedEventHandler CellDataRequested;
		public event ListChangedEventHandler ListChanged;

		internal void Reset() { if (ListChanged != null) ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1)); }

		internal object GetValue(UltraDataRow row, UltraDataColumn column)
		{
			object v;
			if (row.values.TryGetValue(column.Key, out v)) return v;
			CellDataRequestedEventArgs e = new CellDataRequestedEventArgs(row, column);
			if (CellDataRequested != null) CellDataRequested(this, e);
			if (e.CacheData) row.values[column.Key] = e.Data;
			return e.Data;
		}

		class ColumnDescriptor : PropertyDescriptor
		{
			readonly UltraDataColumn column;
			public ColumnDescriptor(UltraDataColumn c) : base(c.Key, null) { column = c; }
			public override Type ComponentType { get { return typeof(UltraDataRow); } }
			public override bool IsReadOnly { get { return column.ReadOnly; } }
			public override Type PropertyType { get { return column.DataType ?? typeof(object); } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { UltraDataRow r = (UltraDataRow)component; return r.owner.GetValue(r, column); }
			public override void SetValue(object component, object value) { ((UltraDataRow)component).values[column.Key] = value; }
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) { return false; }
		}

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			List<PropertyDescriptor> l = new List<PropertyDescriptor>();
			foreach (UltraDataColumn c in Band.Columns) l.Add(new ColumnDescriptor(c));
			return new PropertyDescriptorCollection(l.ToArray());
		}
		public string GetListName(PropertyDescriptor[] listAccessors) { return Band.Key ?? "Band 0"; }

		public object this[int index] { get { return rows[index]; } set { } }
		public int Count { get { return rows.Count; } }
		public bool IsReadOnly { get { return ReadOnly; } }
		public bool IsFixedSize { get { return false; } }
		public bool AllowEdit { get { return !ReadOnly; } }
		public bool AllowNew { get { return AllowAdd; } }
		public bool AllowRemove { get { return AllowDelete; } }
		public bool IsSorted { get { return false; } }
		public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
		public PropertyDescriptor SortProperty { get { return null; } }
		public bool SupportsChangeNotification { get { return true; } }
		public bool SupportsSearching { get { return false; } }
		public bool SupportsSorting { get { return false; } }
		public object SyncRoot { get { return this; } }
		public bool IsSynchronized { get { return false; } }
		public object AddNew() { return Rows.Add(); }
		public int Add(object value) { rows.Add((UltraDataRow)value); Reset(); return rows.Count - 1; }
		public void Clear() { Rows.Clear(); }
		public bool Contains(object value) { return rows.Contains(value as UltraDataRow); }
		public int IndexOf(object value) { return rows.IndexOf(value as UltraDataRow); }
		public void Insert(int index, object value) { rows.Insert(index, (UltraDataRow)value); Reset(); }
		public void Remove(object value) { rows.Remove(value as UltraDataRow); Reset(); }
		public void RemoveAt(int index) { rows.RemoveAt(index); Reset(); }
		public void CopyTo(Array array, int index) { ((ICollection)rows).CopyTo(array, index); }
		public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
		public void AddIndex(PropertyDescriptor property) { }
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { }
		public int Find(PropertyDescriptor property, object key) { return -1; }
		public void RemoveIndex(PropertyDescriptor property) { }
		public void RemoveSort() { }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
