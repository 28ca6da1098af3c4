// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinToolbars: the toolbars manager, its tools and toolbars, shown with WinForms tool strips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }
	public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus, DefaultForToolType }
	public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005 }

	public class AppearancesHolder : AppearanceHolder { }

	public class SharedProps
	{
		string caption;
		bool visible = true, enabled = true;
		object tag;
		internal ToolBase tool;
		public string Caption { get { return caption; } set { caption = value; Changed(); } }
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; Changed(); } }
		public bool Enabled { get { return enabled; } set { if (enabled == value) return; enabled = value; Changed(); } }
		public object Tag { get { return tag; } set { tag = value; } }
		public string Category { get; set; }
		public string ToolTipText { get; set; }
		public string StatusText { get; set; }
		public string CustomizerCaption { get; set; }
		public string DescriptionOnMenu { get; set; }
		public int MergeOrder { get; set; }
		/// <summary>
		/// Shortcut, MergeOrder, StatusText and DisplayStyle are only stored here. Pressing the
		/// shortcut clicks no tool and the status text is shown nowhere, unlike the library's
		/// toolbars manager, which acts on them.
		/// </summary>
		public Shortcut Shortcut { get; set; }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
		public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
		void Changed() { UltraToolbarsManager m = tool == null ? null : tool.Manager; if (m != null) m.UpdateItems(tool); }
	}

	public class InstanceProps
	{
		public int Width { get; set; }
		public int MinWidth { get; set; }
		public DefaultableBoolean Spring { get; set; }
		/// <summary>
		/// IsFirstInGroup and the instance Caption are kept but never read when items are built. No
		/// group separator is drawn and the shared caption (or the key) is always shown, unlike the
		/// library.
		/// </summary>
		public bool IsFirstInGroup { get; set; }
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
		public ToolDisplayStyle DisplayStyle { get; set; }
		public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
	}

	// A tool added to a toolbar or menu is an instance of the manager's root tool with the same key:
	// its SharedProps (and a popup's tools, a combo's list and value) are the root tool's.
	public abstract class ToolBase : IKeyed
	{
		readonly SharedProps shared;
		internal ToolsCollection parentCollection;
		protected ToolBase(string key) { Key = key; shared = new SharedProps { tool = this }; InstanceProps = new InstanceProps(); }
		public string Key { get; private set; }
		public SharedProps SharedProps { get { ToolBase r = Root; return r == this ? shared : r.SharedProps; } }
		public InstanceProps InstanceProps { get; private set; }
		public object Tag { get { return SharedProps.Tag; } set { SharedProps.Tag = value; } }
		public bool IsRootTool { get { return Root == this; } }
		public UltraToolbarsManager ToolbarsManager { get { return Manager; } }
		public object Owner { get { return parentCollection == null ? null : parentCollection.owner; } }

		internal UltraToolbarsManager Manager
		{
			get
			{
				object o = Owner;
				if (o is UltraToolbarsManager) return (UltraToolbarsManager)o;
				if (o is UltraToolbar) return ((UltraToolbar)o).Manager;
				if (o is ToolBase && o != this) return ((ToolBase)o).Manager;
				return null;
			}
		}

		internal ToolBase Root
		{
			get
			{
				UltraToolbarsManager m = Manager;
				if (m == null || parentCollection == m.Tools) return this;
				return m.Tools.Find(Key) ?? this;
			}
		}

		internal virtual ToolBase CreateInstance() { return (ToolBase)Activator.CreateInstance(GetType(), Key); }
		public override string ToString() { return Key; }
	}

	public class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }

	public class StateButtonTool : ToolBase
	{
		public StateButtonTool(string key) : base(key) { }
		public bool Checked { get; set; }
	}

	public class LabelTool : ToolBase { public LabelTool(string key) : base(key) { } }

	public class TextBoxTool : ToolBase
	{
		string text;
		public TextBoxTool(string key) : base(key) { }
		public string Text { get { TextBoxTool r = (TextBoxTool)Root; return r == this ? text : r.Text; } set { TextBoxTool r = (TextBoxTool)Root; if (r == this) text = value; else r.Text = value; } }
	}

	public class ControlContainerTool : ToolBase
	{
		Control control;
		public ControlContainerTool(string key) : base(key) { }
		public Control Control { get { ControlContainerTool r = (ControlContainerTool)Root; return r == this ? control : r.Control; } set { control = value; } }
	}

	public class ToolEventArgs : EventArgs
	{
		public ToolEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; private set; }
	}
	public delegate void ToolEventHandler(object sender, ToolEventArgs e);

	public class ListToolItem { }

	public class ToolClickEventArgs : ToolEventArgs
	{
		public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem) : base(tool) { ListToolItem = listToolItem; }
		public ListToolItem ListToolItem { get; private set; }
	}
	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	// Value changes (from the list or from code) raise ToolValueChanged on the tool and on the manager.
	public class ComboBoxTool : ToolBase
	{
		ValueList valueList = new ValueList();
		object value;
		public ComboBoxTool(string key) : base(key) { }
		ComboBoxTool R { get { return (ComboBoxTool)Root; } }
		public ValueList ValueList { get { return R == this ? valueList : R.ValueList; } set { valueList = value ?? new ValueList(); } }
		public DropDownStyle DropDownStyle { get; set; }
		public object Value
		{
			get { return R == this ? value : R.Value; }
			set
			{
				if (R != this) { R.Value = value; return; }
				if (Equals(this.value, value)) return;
				this.value = value;
				if (ToolValueChanged != null) ToolValueChanged(this, new ToolEventArgs(this));
				UltraToolbarsManager m = Manager;
				if (m != null) { m.OnToolValueChanged(this); m.UpdateItems(this); }
			}
		}
		public int SelectedIndex
		{
			get { ValueListItem i = ValueList.ValueListItems.FindByDataValue(Value); return i == null ? -1 : ValueList.ValueListItems.IndexOf(i); }
			set { Value = value < 0 ? null : ValueList.ValueListItems[value].DataValue; }
		}
		public ValueListItem SelectedItem { get { int i = SelectedIndex; return i < 0 ? null : ValueList.ValueListItems[i]; } }
		public string Text { get { ValueListItem i = SelectedItem; return i != null ? i.DisplayText : Value == null ? "" : Value.ToString(); } }
		public event ToolEventHandler ToolValueChanged;
	}

	public class PopupMenuTool : ToolBase
	{
		public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(this); }
		public ToolsCollection Tools { get; private set; }
		internal ToolsCollection ShownTools { get { PopupMenuTool r = (PopupMenuTool)Root; return r != this && r.Tools.Count > 0 ? r.Tools : Tools; } }
		public void ShowPopup() { UltraToolbarsManager m = Manager; if (m != null) m.ShowPopup(this, Cursor.Position); }
		/// <summary>
		/// AllowTearaway has no effect in this stub, so popup menus can never be torn off into
		/// floating toolbars as the library allows.
		/// </summary>
		public DefaultableBoolean AllowTearaway { get; set; }
		public MenuSettings Settings { get; } = new MenuSettings();
	}

	public class ToolsCollection : KeyedList<ToolBase>
	{
		internal readonly object owner;
		internal ToolsCollection(object owner) { this.owner = owner; }
		protected override void OnAdded(ToolBase item) { item.parentCollection = this; }
		public ToolBase AddTool(string key)
		{
			UltraToolbarsManager m = Manager;
			ToolBase root = m == null ? null : m.Tools.Find(key);
			if (root == null) throw new ArgumentException("No tool with key " + key);
			ToolBase t = root.CreateInstance();
			Add(t);
			return t;
		}
		public void AddTools(string[] keys) { foreach (string k in keys) AddTool(k); }
		public void InsertTool(int index, string key) { ToolBase t = AddTool(key); items.Remove(t); items.Insert(index, t); }
		UltraToolbarsManager Manager { get { return owner is UltraToolbarsManager ? (UltraToolbarsManager)owner : owner is UltraToolbar ? ((UltraToolbar)owner).Manager : ((ToolBase)owner).Manager; } }
		protected internal override void OnChanged() { base.OnChanged(); if (owner is UltraToolbar && ((UltraToolbar)owner).Manager != null) ((UltraToolbar)owner).Manager.RefreshToolbars(); }
	}

	public class RootToolsCollection : ToolsCollection
	{
		internal RootToolsCollection(UltraToolbarsManager m) : base(m) { }
	}

	public class ToolbarSettings
	{
		public DefaultableBoolean FillEntireRow { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public DefaultableBoolean ShowToolTips { get; set; }
		public Appearance Appearance { get; set; }
		public Appearance DockedAppearance { get; set; }
	}

	public class MenuSettings
	{
		public Appearance Appearance { get; set; }
		public Appearance HotTrackAppearance { get; set; }
		public Appearance SideStripAppearance { get; set; }
	}

	public class UltraToolbar : IKeyed
	{
		bool visible = true;
		public UltraToolbar(string key) { Key = key; Text = key; Tools = new ToolsCollection(this); Settings = new ToolbarSettings(); }
		public string Key { get; private set; }
		public string Text { get; set; }
		public ToolsCollection Tools { get; private set; }
		public bool IsMainMenuBar { get; set; }
		public DockedPosition DockedPosition { get; set; }
		/// <summary>
		/// DockedRow, DockedColumn, FloatingLocation and FloatingSize are not used. RefreshToolbars
		/// gives each visible toolbar its own strip, in Toolbars order, where the library places
		/// toolbars by row and column or in a floating window.
		/// </summary>
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public bool Visible { get { return visible; } set { visible = value; if (Manager != null) Manager.RefreshToolbars(); } }
		public bool ShowInToolbarList { get; set; }
		public ToolbarSettings Settings { get; private set; }
		internal UltraToolbarsManager Manager { get; set; }
	}

	public class UltraToolbarsCollection : KeyedList<UltraToolbar>
	{
		readonly UltraToolbarsManager owner;
		internal UltraToolbarsCollection(UltraToolbarsManager owner) { this.owner = owner; }
		public UltraToolbar AddToolbar(string key) { UltraToolbar t = new UltraToolbar(key); Add(t); return t; }
		protected override void OnAdded(UltraToolbar item) { item.Manager = owner; }
		protected internal override void OnChanged() { base.OnChanged(); owner.RefreshToolbars(); }
	}

	// The area of the form where the manager puts the tool strips of the toolbars docked at its position.
	public class UltraToolbarsDockArea : Panel
	{
		UltraToolbarsManager manager;
		DockedPosition position;
		public DockedPosition DockedPosition
		{
			get { return position; }
			set { position = value; Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right; }
		}
		public UltraToolbarsManager ToolbarsManager
		{
			get { return manager; }
			set { if (manager != null) manager.areas.Remove(this); manager = value; if (value != null) { value.areas.Add(this); value.RefreshToolbars(); } }
		}
	}

	// Shows the main-menu toolbar as the form's menu strip and the other toolbars as tool strips; raises ToolClick.
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		internal readonly List<UltraToolbarsDockArea> areas = new List<UltraToolbarsDockArea>();
		readonly List<ToolStrip> strips = new List<ToolStrip>();
		readonly List<KeyValuePair<ToolStripItem, ToolBase>> shown = new List<KeyValuePair<ToolStripItem, ToolBase>>();
		readonly Dictionary<Control, string> contextMenus = new Dictionary<Control, string>();
		bool initializing;
		Control container;

		public UltraToolbarsManager() { Tools = new RootToolsCollection(this); Toolbars = new UltraToolbarsCollection(this); }
		public UltraToolbarsManager(IContainer container) : this() { if (container != null) container.Add(this); }

		public RootToolsCollection Tools { get; private set; }
		public UltraToolbarsCollection Toolbars { get; private set; }
		public Control DockWithinContainer { get { return container; } set { container = value; RefreshToolbars(); } }
		public int DesignerFlags { get; set; }
		public Color ImageTransparentColor { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public bool ShowFullMenusImmediately { get; set; }
		public ToolbarStyle Style { get; set; }
		/// <summary>
		/// The image lists are only stored here; tool images come solely from an appearance's Image
		/// object or bytes, never from these lists.
		/// </summary>
		public ImageList ImageListSmall { get; set; }
		public ImageList ImageListLarge { get; set; }
		public Appearance Appearance { get; set; }
		public MenuSettings MenuSettings { get; } = new MenuSettings();
		public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
		public event ToolClickEventHandler ToolClick;
		public event ToolEventHandler ToolValueChanged;

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; RefreshToolbars(); }

		internal void OnToolValueChanged(ToolBase tool) { if (ToolValueChanged != null) ToolValueChanged(this, new ToolEventArgs(tool)); }

		public void PerformToolClick(ToolBase tool) { if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool, null)); }

		public void SetContextMenuUltra(Control control, string key)
		{
			if (string.IsNullOrEmpty(key)) { contextMenus.Remove(control); control.ContextMenuStrip = null; return; }
			contextMenus[control] = key;
			if (control.ContextMenuStrip == null || !(control.ContextMenuStrip.Tag is UltraToolbarsManager))
			{
				ContextMenuStrip cms = new ContextMenuStrip { Tag = this };
				cms.Opening += (s, e) =>
				{
					string k;
					PopupMenuTool p = contextMenus.TryGetValue(control, out k) ? Tools.Find(k) as PopupMenuTool : null;
					Clear(cms.Items);
					if (p != null) FillMenu(cms.Items, p.ShownTools);
					e.Cancel = cms.Items.Count == 0;
				};
				control.ContextMenuStrip = cms;
			}
		}
		public string GetContextMenuUltra(Control control) { string k; return contextMenus.TryGetValue(control, out k) ? k : null; }

		internal void ShowPopup(PopupMenuTool tool, Point screen)
		{
			ContextMenuStrip cms = new ContextMenuStrip();
			FillMenu(cms.Items, tool.ShownTools);
			cms.Show(screen);
		}

		void Click(ToolBase tool) { PerformToolClick(tool); }

		static void Clear(ToolStripItemCollection items)
		{
			ToolStripItem[] old = new ToolStripItem[items.Count];
			items.CopyTo(old, 0);
			items.Clear();
			foreach (ToolStripItem i in old) i.Dispose();
		}

		// Builds the items of a drop-down or context menu from the tools (instances) of a popup tool.
		void FillMenu(ToolStripItemCollection items, ToolsCollection tools)
		{
			foreach (ToolBase t in tools)
			{
				ToolStripItem item = CreateItem(t, true);
				if (item != null) items.Add(item);
			}
		}

		ToolStripItem CreateItem(ToolBase t, bool inMenu)
		{
			ToolStripItem item;
			if (t is PopupMenuTool)
			{
				PopupMenuTool p = (PopupMenuTool)t;
				ToolStripDropDownItem dd = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
				dd.DropDownItems.Add(new ToolStripSeparator());
				dd.DropDownOpening += (s, e) => { Clear(dd.DropDownItems); FillMenu(dd.DropDownItems, p.ShownTools); };
				item = dd;
			}
			else if (t is ComboBoxTool)
			{
				ComboBoxTool c = (ComboBoxTool)t;
				// Every combo becomes a drop-down list whatever DropDownStyle holds, so text can't
				// be typed into it, unlike the library's ComboBoxTool, which honours
				// DropDownStyle.
				ToolStripComboBox cb = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
				if (t.InstanceProps.Width > 0) cb.Width = t.InstanceProps.Width;
				cb.DropDown += (s, e) => Update(cb, c);
				cb.SelectedIndexChanged += (s, e) => { if (cb.SelectedItem != null) c.Value = ((ValueListItem)cb.SelectedItem).DataValue; };
				item = cb;
			}
			else if (t is LabelTool) item = new ToolStripLabel();
			else if (t is TextBoxTool) { ToolStripTextBox tb = new ToolStripTextBox { Text = ((TextBoxTool)t).Text }; tb.TextChanged += (s, e) => ((TextBoxTool)t).Text = tb.Text; item = tb; }
			else if (t is ControlContainerTool) { Control ctl = ((ControlContainerTool)t).Control; if (ctl == null) return null; item = new ToolStripControlHost(ctl); }
			else
			{
				ToolStripItem b = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
				if (t is StateButtonTool) { if (inMenu) ((ToolStripMenuItem)b).Checked = ((StateButtonTool)t).Checked; else ((ToolStripButton)b).Checked = ((StateButtonTool)t).Checked; }
				b.Click += (s, e) => { if (t is StateButtonTool) ((StateButtonTool)t).Checked = !((StateButtonTool)t).Checked; Click(t); };
				item = b;
			}
			shown.Add(new KeyValuePair<ToolStripItem, ToolBase>(item, t));
			Update(item, t);
			return item;
		}

		void Update(ToolStripItem item, ToolBase t)
		{
			SharedProps p = t.SharedProps;
			if (!(item is ToolStripControlHost)) item.Text = p.Caption ?? t.Key;
			item.Visible = p.Visible && t.InstanceProps.Visible;
			item.Enabled = p.Enabled;
			item.ToolTipText = p.ToolTipText;
			Appearance a = p.AppearancesSmall.Appearance;
			if (!(item is ToolStripControlHost)) item.Image = a.GetImage();
			ToolStripComboBox cb = item as ToolStripComboBox;
			if (cb != null)
			{
				ComboBoxTool c = (ComboBoxTool)t;
				cb.Items.Clear();
				foreach (ValueListItem v in c.ValueList.ValueListItems) cb.Items.Add(v);
				cb.SelectedIndex = c.SelectedIndex;
			}
		}

		internal void UpdateItems(ToolBase tool)
		{
			ToolBase root = tool.Root;
			shown.RemoveAll(kv => kv.Key.IsDisposed);
			foreach (KeyValuePair<ToolStripItem, ToolBase> kv in shown.ToArray())
				if (kv.Value.Root == root) Update(kv.Key, kv.Value);
		}

		// Rebuilds the tool strips of all toolbars in the dock areas (or in DockWithinContainer when there is none).
		internal void RefreshToolbars()
		{
			if (initializing) return;
			foreach (ToolStrip s in strips) { if (s.Parent != null) s.Parent.Controls.Remove(s); s.Dispose(); }
			strips.Clear();
			shown.Clear();
			foreach (UltraToolbar tb in Toolbars)
			{
				if (!tb.Visible) continue;
				// A toolbar docked at Floating finds no area of its own, so it lands in the top
				// area and its strip docks at the top, where the library would show it in a
				// floating window.
				UltraToolbarsDockArea area = areas.Find(a => a.DockedPosition == tb.DockedPosition) ?? areas.Find(a => a.DockedPosition == DockedPosition.Top);
				Control parent = area != null ? (Control)area : container;
				if (parent == null) continue;
				ToolStrip strip = tb.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
				strip.Dock = tb.DockedPosition == DockedPosition.Left ? DockStyle.Left : tb.DockedPosition == DockedPosition.Right ? DockStyle.Right : tb.DockedPosition == DockedPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
				strip.Text = tb.Text;
				foreach (ToolBase t in tb.Tools) { ToolStripItem i = CreateItem(t, tb.IsMainMenuBar && t is PopupMenuTool); if (i != null) strip.Items.Add(i); }
				parent.Controls.Add(strip);
				strip.BringToFront();
				strips.Add(strip);
				Form f = (container as Form) ?? parent.FindForm();
				if (tb.IsMainMenuBar && f != null) f.MainMenuStrip = (MenuStrip)strip;
			}
			foreach (UltraToolbarsDockArea a in areas)
			{
				int size = 0;
				foreach (Control c in a.Controls) if (c is ToolStrip) size += a.Dock == DockStyle.Left || a.Dock == DockStyle.Right ? c.Width : c.Height;
				if (a.Dock == DockStyle.Left || a.Dock == DockStyle.Right) a.Width = size; else a.Height = size;
			}
		}
	}
}
