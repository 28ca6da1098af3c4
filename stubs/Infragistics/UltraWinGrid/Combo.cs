// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinGrid combos: UltraCombo (a combo box over the rows of its data source, Value is the
// ValueMember of the selected row) and UltraDropDown (a hidden row list used as a grid column's value list).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The drop-down is a plain ComboBox list with one text per row, the display member of that row
	/// as given by Item.ToString, unlike Infragistics, whose UltraCombo drops down a multi-column
	/// grid of the rows.
	/// </summary>
	public class UltraCombo : ComboBox, IGridOwner, IValueList, ISupportInitialize
	{
		readonly UltraGridLayout layout;
		readonly GridData data;
		object dataSource, pending;
		string dataMember, valueMember, displayMember;
		bool refreshing;
		UltraComboStyle style;
		readonly AppearanceSlot app;

		class Item
		{
			internal readonly UltraGridRow row; readonly UltraCombo owner;
			internal Item(UltraGridRow row, UltraCombo owner) { this.row = row; this.owner = owner; }
			public override string ToString() { return owner.data.TextOf(row, owner.displayMember, owner.valueMember); }
		}

		public UltraCombo()
		{
			app = new AppearanceSlot(this);
			layout = new UltraGridLayout { Grid = this };
			data = new GridData(this, this, layout);
			data.Refreshed += (s, e) => RefreshItems();
			Rows = new RowsCollection(data);
			DropDownStyle = UltraComboStyle.DropDown;
		}

		public new object DataSource { get { return dataSource; } set { dataSource = value; data.SetSource(value, dataMember); } }
		public string DataMember { get { return dataMember; } set { dataMember = value; data.SetSource(dataSource, value); } }
		public new string ValueMember { get { return valueMember; } set { valueMember = value; RefreshItems(); } }
		public new string DisplayMember { get { return displayMember; } set { displayMember = value; RefreshItems(); } }
		public void SetDataBinding(object dataSource, string dataMember) { this.dataSource = dataSource; this.dataMember = dataMember; data.SetSource(dataSource, dataMember); }
		public UltraGridLayout DisplayLayout { get { return layout; } }
		public RowsCollection Rows { get; private set; }
		public new UltraComboStyle DropDownStyle
		{
			get { return style; }
			set { style = value; base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public bool ReadOnly { get; set; }
		/// <summary>
		/// NullText, CharacterCasing and AutoEdit are only stored. This combo does not show
		/// NullText for a null value, does not change the case of typed text and does not complete
		/// it, unlike Infragistics, which does all three.
		/// </summary>
		public CharacterCasing CharacterCasing { get; set; }
		public bool AutoEdit { get; set; }
		public bool SupportThemes { get; set; }
		public string NullText { get; set; }
		public event InitializeRowEventHandler InitializeRow;
		public event InitializeLayoutEventHandler InitializeLayout;
		public event CancelEventHandler BeforeDropDown;
		public event EventHandler ValueChanged;
		public event RowSelectedEventHandler RowSelected;

		public UltraGridRow SelectedRow
		{
			get { Item i = SelectedItem as Item; return i == null ? null : i.row; }
			set { data.EnsureRows(); SelectedIndex = value == null ? -1 : value.Index; }
		}
		public UltraGridRow ActiveRow { get { return SelectedRow; } set { SelectedRow = value; } }

		public object Value
		{
			get
			{
				UltraGridRow r = SelectedRow;
				if (r != null) { UltraGridColumn c = data.Column(valueMember); return c == null ? r.listObject : r.GetValue(c); }
				if (pending != null) return pending;
				return style == UltraComboStyle.DropDownList || Text == "" ? null : Text;
			}
			set
			{
				UltraGridRow r = data.FindRow(valueMember, value);
				pending = r == null && value != null && value != DBNull.Value ? value : null;
				if (r != null) SelectedRow = r;
				else { SelectedIndex = -1; if (style != UltraComboStyle.DropDownList) Text = ""; }
			}
		}

		public bool IsItemInList() { return SelectedRow != null; }

		void RefreshItems()
		{
			if (refreshing) return;
			refreshing = true;
			try
			{
				// a row the source has cleared away keeps no value
				System.Data.DataRowView gone = SelectedRow == null ? null : SelectedRow.listObject as System.Data.DataRowView;
				object keep = pending ?? (gone != null && gone.Row.RowState == System.Data.DataRowState.Detached ? null : Value);
				BeginUpdate();
				Items.Clear();
				foreach (UltraGridRow r in data.Rows) Items.Add(new Item(r, this));
				EndUpdate();
				UltraGridRow sel = data.FindRow(valueMember, keep);
				if (sel != null) { pending = null; SelectedIndex = sel.Index; }
			}
			finally { refreshing = false; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (refreshing) return;
			if (SelectedIndex >= 0) pending = null;
			if (ValueChanged != null) ValueChanged(this, e);
			if (RowSelected != null) RowSelected(this, new RowSelectedEventArgs(SelectedRow));
		}

		bool RaiseBeforeDropDown()
		{
			if (ReadOnly) return false;
			CancelEventArgs c = new CancelEventArgs();
			if (BeforeDropDown != null) BeforeDropDown(this, c);
			return !c.Cancel;
		}
		protected override void OnMouseDown(MouseEventArgs e) { if (!DroppedDown && !RaiseBeforeDropDown()) return; base.OnMouseDown(e); }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (ReadOnly && e.KeyCode != Keys.Tab) { e.Handled = true; return; }
			if ((e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) && !RaiseBeforeDropDown()) { e.Handled = true; return; }
			base.OnKeyDown(e);
		}
		protected override void OnKeyPress(KeyPressEventArgs e) { if (ReadOnly) e.Handled = true; base.OnKeyPress(e); }
		protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); data.CheckContext(); }
		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); data.EnsureRows(); }
		protected override void OnDropDown(EventArgs e) { data.EnsureRows(); base.OnDropDown(e); }

		GridData IGridOwner.Data { get { return data; } }
		UltraGridLayout IGridOwner.Layout { get { return layout; } }
		UIElement IGridOwner.RootElement { get { return null; } }
		void IGridOwner.ColumnsChanged() { }
		void IGridOwner.FireInitializeRow(UltraGridRow row, bool reInitialize) { if (InitializeRow != null) InitializeRow(this, new InitializeRowEventArgs(row, reInitialize)); }
		bool IGridOwner.IsSelected(UltraGridRow row) { return SelectedRow == row; }
		void IGridOwner.SetSelected(UltraGridRow row, bool selected) { if (selected) SelectedRow = row; else if (SelectedRow == row) SelectedIndex = -1; }
		List<UltraGridRow> IGridOwner.SelectedRows() { List<UltraGridRow> l = new List<UltraGridRow>(); if (SelectedRow != null) l.Add(SelectedRow); return l; }
		void IGridOwner.InvalidateRow(UltraGridRow row) { Invalidate(); }
		bool IGridOwner.DeleteRows(IList<UltraGridRow> rows, bool displayPrompt) { data.Delete(rows); return true; }
		string IValueList.GetText(object dataValue) { UltraGridRow r = data.FindRow(valueMember, dataValue); return r == null ? null : data.TextOf(r, displayMember, valueMember); }
		IList IValueList.GetItems() { return data.Items(valueMember, displayMember); }

		public void BeginInit() { }
		/// <summary>
		/// Here InitializeLayout is raised on EndInit whether or not a data source is set, whereas
		/// Infragistics raises it when the combo binds to its data source.
		/// </summary>
		public void EndInit() { if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(layout)); }
	}

	public class RowSelectedEventArgs : EventArgs
	{
		public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}
	public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

	// Not shown itself: grid columns whose ValueList it is show its DisplayMember for their values.
	public class UltraDropDown : Control, IGridOwner, IValueList, ISupportInitialize
	{
		readonly UltraGridLayout layout;
		readonly GridData data;
		object dataSource;
		string dataMember;
		public UltraDropDown()
		{
			layout = new UltraGridLayout { Grid = this };
			data = new GridData(this, this, layout);
			Rows = new RowsCollection(data);
			Visible = false;
		}
		public object DataSource { get { return dataSource; } set { dataSource = value; data.SetSource(value, dataMember); } }
		public string DataMember { get { return dataMember; } set { dataMember = value; data.SetSource(dataSource, value); } }
		public string ValueMember { get; set; }
		public string DisplayMember { get; set; }
		public UltraGridLayout DisplayLayout { get { return layout; } }
		public RowsCollection Rows { get; private set; }
		/// <summary>
		/// Only InitializeRow is offered here, while the Infragistics UltraDropDown also raises
		/// InitializeLayout when it binds to its data.
		/// </summary>
		public event InitializeRowEventHandler InitializeRow;
		protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); data.CheckContext(); }

		GridData IGridOwner.Data { get { return data; } }
		UltraGridLayout IGridOwner.Layout { get { return layout; } }
		UIElement IGridOwner.RootElement { get { return null; } }
		UltraGridRow IGridOwner.ActiveRow { get { return null; } set { } }
		void IGridOwner.ColumnsChanged() { }
		void IGridOwner.FireInitializeRow(UltraGridRow row, bool reInitialize) { if (InitializeRow != null) InitializeRow(this, new InitializeRowEventArgs(row, reInitialize)); }
		bool IGridOwner.IsSelected(UltraGridRow row) { return false; }
		void IGridOwner.SetSelected(UltraGridRow row, bool selected) { }
		List<UltraGridRow> IGridOwner.SelectedRows() { return new List<UltraGridRow>(); }
		void IGridOwner.InvalidateRow(UltraGridRow row) { }
		bool IGridOwner.DeleteRows(IList<UltraGridRow> rows, bool displayPrompt) { data.Delete(rows); return true; }
		string IValueList.GetText(object dataValue) { UltraGridRow r = data.FindRow(ValueMember, dataValue); return r == null ? null : data.TextOf(r, DisplayMember, ValueMember); }
		IList IValueList.GetItems() { return data.Items(ValueMember, DisplayMember); }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
