// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win: appearances, value lists, UI elements, draw filters and the shared enums.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, Raised, InsetSoft, RaisedSoft, Etched, Rounded1, Rounded4 }
	public enum UIElementButtonStyle { Default, Button, Button3D, Flat, FlatBorderless, Borderless, Office2003ToolbarButton, Office2003RightAlignedToolbarButton, VisualStudio2005Button, WindowsXPButton }
	public enum HAlign { Default, Left, Center, Right }
	public enum VAlign { Default, Top, Middle, Bottom }
	public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump }
	public enum GradientAlignment { Default, Element, Container, Form, Client }
	public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
	public enum BackHatchStyle { Default, None }
	public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }
	public enum DropDownStyle { Default, DropDown, DropDownList }
	public enum ButtonDisplayStyle { Always, Never, OnMouseEnter, OnMouseEnterAndFocus, Default }
	public enum ValueListDisplayStyle { Default, DisplayText, DataValue, Picture, DisplayTextAndPicture }
	public enum ValueListSortStyle { None, Ascending, Descending }

	[Flags]
	public enum DrawPhase
	{
		None = 0, BeforeDrawElement = 1, AfterDrawElement = 2, BeforeDrawBackColor = 4, AfterDrawBackColor = 8,
		BeforeDrawImageBackground = 16, AfterDrawImageBackground = 32, BeforeDrawBorders = 64, AfterDrawBorders = 128,
		BeforeDrawForeground = 256, AfterDrawForeground = 512, BeforeDrawImage = 1024, AfterDrawImage = 2048,
		BeforeDrawChildElements = 4096, AfterDrawChildElements = 8192, BeforeDrawFocus = 16384, AfterDrawFocus = 32768
	}

	public class FontData
	{
		internal Appearance owner;
		string bold, italic;
		public string BoldAsString { get { return bold; } set { bold = value; Changed(); } }
		public string ItalicAsString { get { return italic; } set { italic = value; Changed(); } }
		public string UnderlineAsString { get; set; }
		public string StrikeoutAsString { get; set; }
		public DefaultableBoolean Bold { get { return Parse(bold); } set { BoldAsString = value.ToString(); } }
		public DefaultableBoolean Italic { get { return Parse(italic); } set { ItalicAsString = value.ToString(); } }
		public string Name { get; set; }
		public float SizeInPoints { get; set; }
		static DefaultableBoolean Parse(string s) { return s == "True" ? DefaultableBoolean.True : s == "False" ? DefaultableBoolean.False : DefaultableBoolean.Default; }
		void Changed() { if (owner != null) owner.OnChanged(); }
	}

	// Only the colours, image and bold/italic font reach the controls; the other members are kept.
	public class Appearance : IKeyed
	{
		Color backColor, foreColor;
		object image;
		HAlign textHAlign;
		internal event EventHandler Changed;

		public Appearance() { FontData = new FontData { owner = this }; }
		public Appearance(string key) : this() { Key = key; }
		public Appearance(string key, int id) : this(key) { }

		public string Key { get; set; }
		public object Tag { get; set; }
		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		public object Image { get { return image; } set { image = value; OnChanged(); } }
		public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }
		public FontData FontData { get; private set; }
		public Color BackColor2 { get; set; }
		public Color BackColorDisabled { get; set; }
		public Color BackColorDisabled2 { get; set; }
		public Color ForeColorDisabled { get; set; }
		public Color BorderColor { get; set; }
		public Color BorderColor3DBase { get; set; }
		public Alpha BackColorAlpha { get; set; }
		public Alpha BorderAlpha { get; set; }
		public Alpha ImageAlpha { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public BackHatchStyle BackHatchStyle { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public Image ImageBackground { get; set; }
		public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
		public HAlign ImageHAlign { get; set; }
		public VAlign ImageVAlign { get; set; }
		public VAlign TextVAlign { get; set; }
		public Cursor Cursor { get; set; }

		internal void OnChanged() { EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); }

		/// <summary>
		/// An int Image, which the library treats as an index into the owning control's image list,
		/// gives null here. So does any other object that is neither an Image nor bytes that decode
		/// as one.
		/// </summary>
		internal Image GetImage()
		{
			if (image is Image) return (Image)image;
			byte[] b = image as byte[];
			if (b != null && b.Length > 0) try { return System.Drawing.Image.FromStream(new System.IO.MemoryStream(b)); } catch { }
			return null;
		}

		// Copies the colours, image, text alignment and font style of the appearance onto a control.
		internal static void Apply(Appearance a, Control c)
		{
			if (a == null || c == null) return;
			if (!a.backColor.IsEmpty && a.backColor != Color.Transparent) c.BackColor = a.backColor;
			if (!a.foreColor.IsEmpty) c.ForeColor = a.foreColor;
			FontStyle fs = c.Font.Style;
			if (a.FontData.Bold != DefaultableBoolean.Default) fs = a.FontData.Bold == DefaultableBoolean.True ? fs | FontStyle.Bold : fs & ~FontStyle.Bold;
			if (a.FontData.Italic != DefaultableBoolean.Default) fs = a.FontData.Italic == DefaultableBoolean.True ? fs | FontStyle.Italic : fs & ~FontStyle.Italic;
			if (fs != c.Font.Style) c.Font = new Font(c.Font, fs);
			ButtonBase b = c as ButtonBase;
			Label l = c as Label;
			if (b != null) b.Image = a.GetImage(); else if (l != null) l.Image = a.GetImage();
			ContentAlignment align = a.textHAlign == HAlign.Center ? ContentAlignment.MiddleCenter : a.textHAlign == HAlign.Right ? ContentAlignment.MiddleRight : a.textHAlign == HAlign.Left ? ContentAlignment.MiddleLeft : (ContentAlignment)0;
			if (align != 0 && b != null) b.TextAlign = align;
			if (align != 0 && l != null) l.TextAlign = align;
			if (b != null || l != null) { if (b != null) b.ImageAlign = ContentAlignment.MiddleLeft; else l.ImageAlign = ContentAlignment.MiddleLeft; }
		}
	}

	// Keeps a control in step with the appearance it was given.
	internal sealed class AppearanceSlot
	{
		Appearance value;
		readonly Control control;
		internal AppearanceSlot(Control control) { this.control = control; }
		internal Appearance Get() { if (value == null) Set(new Appearance()); return value; }
		internal void Set(Appearance a)
		{
			if (value != null) value.Changed -= Apply;
			value = a;
			if (a != null) { a.Changed += Apply; Apply(a, EventArgs.Empty); }
		}
		void Apply(object s, EventArgs e) { Appearance.Apply(value, control); }
	}

	public class LinkedAppearance : Appearance
	{
		public LinkedAppearance() { }
		public LinkedAppearance(int id) { }
	}

	public class AppearancesCollection : KeyedList<Appearance>
	{
		public new int Add(Appearance a) { return base.Add(a); }
		public Appearance Add(string key) { Appearance a = new Appearance(key); base.Add(a); return a; }
	}

	// Settings objects that hold an appearance created on first use.
	public class AppearanceHolder
	{
		Appearance appearance;
		public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
	}

	public class ValueListItem : IKeyed
	{
		object dataValue;
		string displayText;
		internal ValueListItemsCollection owner;
		public ValueListItem() { }
		public ValueListItem(object dataValue) { this.dataValue = dataValue; }
		public ValueListItem(object dataValue, string displayText) { this.dataValue = dataValue; this.displayText = displayText; }
		public object DataValue { get { return dataValue; } set { dataValue = value; Changed(); } }
		public string DisplayText { get { return displayText ?? (dataValue == null ? "" : dataValue.ToString()); } set { displayText = value; Changed(); } }
		public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
		Appearance appearance;
		public object Tag { get; set; }
		public int Index { get { return owner == null ? -1 : owner.IndexOf(this); } }
		string IKeyed.Key { get { return DisplayText; } }
		public override string ToString() { return DisplayText; }
		void Changed() { if (owner != null) owner.OnChanged(); }
	}

	public class ValueListItemsCollection : KeyedList<ValueListItem>
	{
		public new int Add(ValueListItem item) { return base.Add(item); }
		public ValueListItem Add(object dataValue) { return Add(dataValue, null); }
		public ValueListItem Add(object dataValue, string displayText) { ValueListItem i = new ValueListItem(dataValue, displayText); base.Add(i); return i; }
		protected override void OnAdded(ValueListItem item) { item.owner = this; }
		public ValueListItem FindByDataValue(object value)
		{
			foreach (ValueListItem i in this) if (Equals(i.DataValue, value) || (i.DataValue != null && value != null && i.DataValue.ToString() == value.ToString())) return i;
			return null;
		}
	}

	// Anything that maps stored values to the text shown for them (ValueList, UltraDropDown).
	public interface IValueList
	{
		string GetText(object dataValue);
		IList GetItems();
	}

	public class ValueList : IKeyed, IValueList
	{
		public ValueList() { ValueListItems = new ValueListItemsCollection(); }
		public ValueList(int id) : this() { }
		public string Key { get; set; }
		public ValueListItemsCollection ValueListItems { get; private set; }
		public int DropDownListMinWidth { get; set; }
		public int MaxDropDownItems { get; set; }
		public ValueListDisplayStyle DisplayStyle { get; set; }
		/// <summary>
		/// SortStyle, DisplayStyle, MaxDropDownItems and DropDownListMinWidth are only stored.
		/// Items keep the order they were added in, unlike the library, which sorts them when
		/// SortStyle is Ascending or Descending.
		/// </summary>
		public ValueListSortStyle SortStyle { get; set; }
		public Appearance Appearance { get; set; }
		string IValueList.GetText(object v) { ValueListItem i = ValueListItems.FindByDataValue(v); return i == null ? null : i.DisplayText; }
		IList IValueList.GetItems() { return new ArrayList((ICollection)ValueListItems); }
	}

	public class ValueListsCollection : KeyedList<ValueList>
	{
		public ValueList Add(string key) { ValueList v = new ValueList { Key = key }; base.Add(v); return v; }
	}

	// A hit-test result: a rectangle of a control and the objects (rows, appointments, slots) it shows.
	public class UIElement
	{
		internal object[] contexts = new object[0];
		internal Func<Point, UIElement> hitTest;
		public UIElement() { }
		internal UIElement(Control control, Rectangle rect, UIElement parent, params object[] contexts)
		{
			Control = control; Rect = rect; Parent = parent; this.contexts = contexts;
		}
		public Control Control { get; internal set; }
		public Rectangle Rect { get; internal set; }
		public UIElement Parent { get; internal set; }
		public UIElement ElementFromPoint(Point p) { return hitTest != null ? hitTest(p) ?? this : this; }
		public object GetContext(Type type)
		{
			for (UIElement e = this; e != null; e = e.Parent)
			{
				if (type.IsInstanceOfType(e)) return e;
				foreach (object o in e.contexts) if (o != null && type.IsInstanceOfType(o)) return o;
			}
			return null;
		}
		public object GetContext() { return contexts.Length > 0 ? contexts[0] : null; }
		public UIElement GetAncestor(Type type)
		{
			for (UIElement e = Parent; e != null; e = e.Parent) if (type.IsInstanceOfType(e)) return e;
			return null;
		}
	}

	public struct AppearanceData
	{
		public Image ImageBackground { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
	}

	public struct UIElementDrawParams
	{
		public UIElement Element { get; internal set; }
		public Graphics Graphics { get; internal set; }
		public AppearanceData AppearanceData { get; internal set; }
		public DrawPhase DrawPhase { get; internal set; }
	}

	public interface IUIElementDrawFilter
	{
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
	}
}
