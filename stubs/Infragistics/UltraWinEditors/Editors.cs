// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinEditors: text, combo, check, option-set, date and colour editors.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Each editor wraps the nearest WinForms control and maps the library's members onto it:
	/// ValueListItems are copied into the combo box's own list or rebuilt as radio buttons whenever
	/// they change, and ButtonsRight becomes small buttons docked at the text box's right edge.
	/// Many of the style and appearance settings are only stored.
	/// </summary>
	public class EditorButton : IKeyed
	{
		public EditorButton() { }
		public EditorButton(string key) { Key = key; }
		public string Key { get; set; }
		public string Text { get; set; }
		public object Tag { get; set; }
		public bool Enabled { get; set; } = true;
		public Appearance Appearance { get; set; }
	}

	public class EditorButtonsCollection : KeyedList<EditorButton> { }

	public class EditorButtonEventArgs : EventArgs
	{
		public EditorButtonEventArgs(EditorButton button, object context) { Button = button; Context = context; }
		public EditorButton Button { get; private set; }
		public object Context { get; private set; }
		public bool Cancel { get; set; }
	}
	public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		readonly AppearanceSlot app;
		public UltraTextEditor()
		{
			app = new AppearanceSlot(this);
			ButtonsRight = new EditorButtonsCollection();
			ButtonsRight.Changed += (s, e) => ShowButtons();
		}
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public Appearance NullTextAppearance { get; set; }
		/// <summary>
		/// Stored only: nothing draws this when the box is empty, unlike the library's editor,
		/// which shows NullText there.
		/// </summary>
		public string NullText { get; set; }
		public EditorButtonsCollection ButtonsRight { get; private set; }
		/// <summary>
		/// Never shown, since only changes to ButtonsRight rebuild the buttons, whereas the library
		/// draws left-hand buttons as well.
		/// </summary>
		public EditorButtonsCollection ButtonsLeft { get; } = new EditorButtonsCollection();
		public bool AlwaysInEditMode { get; set; }
		public object Value { get { return Text; } set { Text = value == null || value == DBNull.Value ? "" : value.ToString(); } }
		public event EventHandler ValueChanged;
		public event EditorButtonEventHandler EditorButtonClick;

		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (ValueChanged != null) ValueChanged(this, e); }

		void ShowButtons()
		{
			foreach (Control c in Controls.Find("editorButton", false)) Controls.Remove(c);
			foreach (EditorButton b in ButtonsRight)
			{
				EditorButton eb = b;
				Button btn = new Button { Name = "editorButton", Text = string.IsNullOrEmpty(b.Text) ? "..." : b.Text, Dock = DockStyle.Right, Width = 24, Cursor = Cursors.Default, TabStop = false, FlatStyle = FlatStyle.Flat, Padding = System.Windows.Forms.Padding.Empty, Font = new Font(Font.FontFamily, 7f), BackColor = SystemColors.Control };
				btn.Click += (s, e) => PerformEditorButtonClick(eb);
				Controls.Add(btn);
			}
		}

		public void PerformEditorButtonClick(EditorButton button)
		{
			if (EditorButtonClick != null) EditorButtonClick(this, new EditorButtonEventArgs(button, null));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	// Keeps Items (ValueListItems) and the combo box's own list in step; Value is the DataValue of the selection.
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		readonly AppearanceSlot app;
		ValueList valueList;
		DropDownStyle style;
		object pendingValue;
		public UltraComboEditor()
		{
			app = new AppearanceSlot(this);
			ValueList = new ValueList();
		}
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public Appearance ItemAppearance { get; set; }
		public ValueList ValueList
		{
			get { return valueList; }
			set { if (valueList != null) valueList.ValueListItems.Changed -= ItemsChanged; valueList = value ?? new ValueList(); valueList.ValueListItems.Changed += ItemsChanged; ItemsChanged(null, null); }
		}
		public new ValueListItemsCollection Items { get { return valueList.ValueListItems; } }
		public new DropDownStyle DropDownStyle
		{
			get { return style; }
			set { style = value; base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}
		public bool ReadOnly { get; set; }
		public bool Nullable { get; set; } = true;
		/// <summary>
		/// Stored only: an empty selection shows nothing, where the library's combo would show this
		/// text.
		/// </summary>
		public string NullText { get; set; }
		public ValueListDisplayStyle DisplayStyle { get; set; }
		/// <summary>
		/// Stored only: items keep the order they were added in, while the library sorts them by
		/// this style.
		/// </summary>
		public ValueListSortStyle SortStyle { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool SupportThemes { get; set; }
		public bool AutoEdit { get; set; }
		public event CancelEventHandler BeforeDropDown;
		public event EventHandler ValueChanged;
		public event EventHandler SelectionChanged;

		public new ValueListItem SelectedItem
		{
			get { int i = SelectedIndex; return i >= 0 && i < Items.Count ? Items[i] : null; }
			set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
		}

		public object Value
		{
			get
			{
				ValueListItem i = SelectedItem;
				if (i == null) foreach (ValueListItem v in Items) if (v.DisplayText == Text) i = v;
				if (i != null) return i.DataValue;
				return style == DropDownStyle.DropDownList || Text == "" ? null : Text;
			}
			set
			{
				ValueListItem i = Items.FindByDataValue(value);
				if (i == null && value != null && Items.Count == 0) pendingValue = value;
				if (i != null) SelectedIndex = Items.IndexOf(i);
				else { SelectedIndex = -1; if (style != DropDownStyle.DropDownList) Text = value == null ? "" : value.ToString(); }
			}
		}

		void ItemsChanged(object s, EventArgs e)
		{
			int sel = SelectedIndex;
			BeginUpdate();
			base.Items.Clear();
			foreach (ValueListItem i in valueList.ValueListItems) base.Items.Add(i);
			EndUpdate();
			if (pendingValue != null && Items.FindByDataValue(pendingValue) != null) { object v = pendingValue; pendingValue = null; Value = v; }
			else if (sel >= 0 && sel < base.Items.Count) SelectedIndex = sel;
		}

		// ReadOnly keeps the value, yet BeforeDropDown is raised: a read-only combo may open a chooser from it.
		bool RaiseBeforeDropDown()
		{
			CancelEventArgs c = new CancelEventArgs();
			if (BeforeDropDown != null) BeforeDropDown(this, c);
			return !c.Cancel && !ReadOnly;
		}
		protected override void OnMouseDown(MouseEventArgs e) { if (!DroppedDown && !RaiseBeforeDropDown()) return; base.OnMouseDown(e); }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (ReadOnly && e.KeyCode != Keys.Tab) { e.Handled = true; return; }
			if ((e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) && !RaiseBeforeDropDown()) { e.Handled = true; return; }
			base.OnKeyDown(e);
		}
		protected override void OnKeyPress(KeyPressEventArgs e) { if (ReadOnly) e.Handled = true; base.OnKeyPress(e); }
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectionChanged != null) SelectionChanged(this, e);
			if (ValueChanged != null) ValueChanged(this, e);
		}
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (SelectedIndex < 0 && ValueChanged != null) ValueChanged(this, e); }

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class UltraCheckEditor : CheckBox, ISupportInitialize
	{
		readonly AppearanceSlot app;
		public UltraCheckEditor() { app = new AppearanceSlot(this); }
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public object CheckedValue
		{
			get { return CheckState == CheckState.Indeterminate ? (object)DBNull.Value : Checked; }
			set { if (value == null || value == DBNull.Value) CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked; else Checked = Convert.ToBoolean(value); }
		}
		public event EventHandler CheckedValueChanged;
		protected override void OnCheckStateChanged(EventArgs e) { base.OnCheckStateChanged(e); if (CheckedValueChanged != null) CheckedValueChanged(this, e); }
		public bool SupportThemes { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	// A set of radio buttons, one per item; Value is the DataValue of the checked item.
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		readonly AppearanceSlot app;
		int checkedIndex = -1;
		bool building;
		public UltraOptionSet()
		{
			app = new AppearanceSlot(this);
			Items = new ValueListItemsCollection();
			Items.Changed += (s, e) => Build();
			ItemSpacingVertical = 2;
		}
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public Appearance ItemAppearance { get; set; }
		public ValueListItemsCollection Items { get; private set; }
		public Point ItemOrigin { get; set; }
		public int ItemSpacingVertical { get; set; }
		public int ItemSpacingHorizontal { get; set; }
		public int TextIndentation { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }
		public bool SupportThemes { get; set; }
		public event EventHandler ValueChanged;

		public int CheckedIndex
		{
			get { return checkedIndex < Items.Count ? checkedIndex : -1; }
			set
			{
				if (value == checkedIndex) return;
				checkedIndex = value;
				building = true;
				for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
				building = false;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}
		public ValueListItem CheckedItem
		{
			get { int i = CheckedIndex; return i >= 0 ? Items[i] : null; }
			set { CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
		}
		public object Value
		{
			get { ValueListItem i = CheckedItem; return i == null ? null : i.DataValue; }
			set { CheckedItem = Items.FindByDataValue(value); }
		}

		void Build()
		{
			building = true;
			SuspendLayout();
			Controls.Clear();
			for (int i = 0; i < Items.Count; i++)
			{
				ValueListItem item = Items[i];
				int index = i;
				RadioButton r = new RadioButton { Text = item.DisplayText, AutoSize = true, Checked = i == checkedIndex, Image = item.Appearance.GetImage(), TextImageRelation = TextImageRelation.ImageBeforeText };
				r.CheckedChanged += (s, e) => { if (!building && ((RadioButton)s).Checked) CheckedIndex = index; };
				Controls.Add(r);
			}
			ResumeLayout();
			building = false;
		}

		// Items as high as their text or image go down from ItemOrigin; those past the height go on in a further column.
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int x = ItemOrigin.X, y = ItemOrigin.Y, width = 0;
			foreach (RadioButton r in Controls)
			{
				Size size = new Size(r.PreferredSize.Width, Math.Max(TextRenderer.MeasureText(r.Text, r.Font).Height, r.Image == null ? 0 : r.Image.Height));
				if (y > ItemOrigin.Y && y + size.Height > ClientSize.Height) { x += width + ItemSpacingHorizontal; y = ItemOrigin.Y; width = 0; }
				r.Bounds = new Rectangle(new Point(x, y), size);
				y += size.Height + ItemSpacingVertical;
				width = Math.Max(width, size.Width);
			}
		}

		public void BeginInit() { }
		public void EndInit() { Build(); }
	}

	public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
	{
		/// <summary>
		/// Anything that is not a DateTime, null included, is ignored here and the old date stays;
		/// the library's editor accepts null and shows an empty value.
		/// </summary>
		public new object Value { get { return base.Value; } set { if (value is DateTime) base.Value = (DateTime)value; } }
		public DateTime DateTime { get { return base.Value; } set { base.Value = value; } }
		/// <summary>
		/// Stored but not applied: typing follows the picker's own format, while the library uses
		/// this as the input mask.
		/// </summary>
		public string MaskInput { get; set; }
		public string FormatString { get { return CustomFormat; } set { CustomFormat = value; Format = DateTimePickerFormat.Custom; } }
		public char PromptChar { get; set; }
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get { return ShowUpDown ? ButtonDisplayStyle.Always : ButtonDisplayStyle.Never; } set { ShowUpDown = value == ButtonDisplayStyle.Always; } }
		public Appearance Appearance { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	// A button that shows its colour and opens the colour dialog.
	public class UltraColorPicker : Button, ISupportInitialize
	{
		/// <summary>
		/// The library's picker is an editor with a drop-down; here it is a plain button that shows
		/// the colour as its BackColor and opens the colour dialog on each click.
		/// </summary>
		public UltraColorPicker() { Text = ""; }
		public Color Color
		{
			get { return BackColor; }
			set { if (value == BackColor) return; BackColor = value; if (ColorChanged != null) ColorChanged(this, EventArgs.Empty); }
		}
		public object Value { get { return Color; } set { Color = value is Color ? (Color)value : Color.Empty; } }
		public event EventHandler ColorChanged;
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog d = new ColorDialog { Color = Color }) if (d.ShowDialog(FindForm()) == DialogResult.OK) Color = d.Color;
		}
		public Appearance Appearance { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
