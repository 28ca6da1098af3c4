// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinExplorerBar: a bar of groups holding items (link buttons) or a container control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// Groups and items keep a reference to their bar and call its Relayout when their text,
	/// visibility, expansion or collection changes. Relayout throws away the buttons it made before
	/// and builds new ones, either as a navigation pane or as a stacked list. Between BeginInit and
	/// EndInit no rebuilding is done.
	/// </summary>
	public enum GroupStyle { Default, LargeImages, SmallImages, LargeImagesWithText, SmallImagesWithText, ControlContainer }
	public enum ItemHotTrackStyle { Default, None, HighlightEntireItem, HighlightText, UseHotTrackAppearance }
	public enum UltraExplorerBarStyle { Default, ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
	public enum UltraExplorerBarViewStyle { Default, Standard, XP, Office2003, Office2007, VisualStudio2005 }

	public class ExplorerBarAppearances
	{
		AppearanceHolder h = new AppearanceHolder();
		public Appearance Appearance { get { return h.Appearance; } set { h.Appearance = value; } }
		public Appearance HeaderAppearance { get { return header ?? (header = new Appearance()); } set { header = value; } }
		Appearance header;
		public Appearance ActiveHeaderAppearance { get; set; }
		public Appearance SelectedHeaderAppearance { get; set; }
		public Appearance ItemAreaAppearance { get; set; }
		public Appearance HotTrackAppearance { get; set; }
		public Appearance ActiveAppearance { get; set; }
	}

	public class GroupSettings
	{
		public GroupStyle Style { get; set; }
		public ExplorerBarAppearances AppearancesLarge { get; } = new ExplorerBarAppearances();
		public ExplorerBarAppearances AppearancesSmall { get; } = new ExplorerBarAppearances();
		public UIElementBorderStyle BorderStyleItemArea { get; set; }
		public UIElementButtonStyle HeaderButtonStyle { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
		public DefaultableBoolean ShowExpansionIndicator { get; set; }
		public DefaultableBoolean AllowItemDrop { get; set; }
		public int ContainerHeight { get; set; }
	}

	public class ItemSettings
	{
		public ExplorerBarAppearances AppearancesSmall { get; } = new ExplorerBarAppearances();
		public ExplorerBarAppearances AppearancesLarge { get; } = new ExplorerBarAppearances();
		public UIElementBorderStyle HotTrackBorderStyle { get; set; }
		public ItemHotTrackStyle HotTrackStyle { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
		public GroupStyle Style { get; set; }
	}

	public class Margins
	{
		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
	}

	public class UltraExplorerBarItem : IKeyed
	{
		bool visible = true;
		string text;
		internal UltraExplorerBarGroup group;
		public UltraExplorerBarItem() { }
		public UltraExplorerBarItem(string key) { Key = key; }
		public string Key { get; set; }
		public string Text { get { return text; } set { text = value; Changed(); } }
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; Changed(); } }
		public object Tag { get; set; }
		public ItemSettings Settings { get; } = new ItemSettings();
		public UltraExplorerBarGroup Group { get { return group; } }
		void Changed() { if (group != null && group.bar != null) group.bar.Relayout(); }
	}

	public class UltraExplorerBarItemsCollection : KeyedList<UltraExplorerBarItem>
	{
		readonly UltraExplorerBarGroup group;
		internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup g) { group = g; }
		public UltraExplorerBarItem Add(string key, string text) { UltraExplorerBarItem i = new UltraExplorerBarItem(key) { Text = text }; Add(i); return i; }
		public UltraExplorerBarItem Add(string key) { return Add(key, key); }
		protected override void OnAdded(UltraExplorerBarItem item) { item.group = group; }
		protected internal override void OnChanged() { base.OnChanged(); if (group.bar != null) group.bar.Relayout(); }
	}

	public class UltraExplorerBarContainerControl : Panel { }

	public class UltraExplorerBarGroup : IKeyed
	{
		bool visible = true, expanded = true;
		string text;
		UltraExplorerBarContainerControl container;
		internal UltraExplorerBar bar;
		public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }
		public UltraExplorerBarGroup(string key) : this() { Key = key; }
		public string Key { get; set; }
		public string Text { get { return text; } set { text = value; if (bar != null) bar.Relayout(); } }
		public object Tag { get; set; }
		public UltraExplorerBarItemsCollection Items { get; private set; }
		public GroupSettings Settings { get; } = new GroupSettings();
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (bar != null) bar.Relayout(); } }
		public bool Expanded { get { return expanded; } set { if (expanded == value) return; expanded = value; if (bar != null) bar.Relayout(); } }
		public UltraExplorerBarContainerControl Container
		{
			get { if (container == null) Container = new UltraExplorerBarContainerControl(); return container; }
			set { container = value; if (bar != null && value != null && value.Parent != bar) bar.Controls.Add(value); }
		}
		internal bool HasContainer { get { return container != null; } }
		public bool Active { get { return bar != null && bar.ActiveGroup == this; } set { if (value && bar != null) bar.ActiveGroup = this; } }
		public bool Selected { get { return Active; } set { Active = value; } }
		public int Index { get { return bar == null ? -1 : bar.Groups.IndexOf(this); } }
		public UltraExplorerBar ExplorerBar { get { return bar; } }
		/// <summary>
		/// Does nothing here; the library scrolls the bar so that the group comes into view.
		/// </summary>
		public void EnsureGroupInView() { }
	}

	public class UltraExplorerBarGroupsCollection : KeyedList<UltraExplorerBarGroup>
	{
		readonly UltraExplorerBar bar;
		internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }
		public UltraExplorerBarGroup Add(string key, string text) { UltraExplorerBarGroup g = new UltraExplorerBarGroup(key) { Text = text }; Add(g); return g; }
		public UltraExplorerBarGroup Add(string key) { return Add(key, key); }
		protected override void OnAdded(UltraExplorerBarGroup item)
		{
			item.bar = bar;
			if (item.HasContainer && item.Container.Parent != bar) bar.Controls.Add(item.Container);
		}
		public override void Clear()
		{
			foreach (UltraExplorerBarGroup g in this) if (g.HasContainer && g.Container.Parent == bar) bar.Controls.Remove(g.Container);
			base.Clear();
		}
		protected internal override void OnChanged() { base.OnChanged(); bar.Relayout(); }
	}

	public class GroupEventArgs : EventArgs
	{
		public GroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
		public UltraExplorerBarGroup Group { get; private set; }
	}
	public class CancelableGroupEventArgs : CancelEventArgs
	{
		public CancelableGroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
		public UltraExplorerBarGroup Group { get; private set; }
	}
	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
		public UltraExplorerBarItem Item { get; private set; }
	}
	public delegate void ActiveGroupChangedEventHandler(object sender, GroupEventArgs e);
	public delegate void GroupCollapsingEventHandler(object sender, CancelableGroupEventArgs e);
	public delegate void GroupExpandingEventHandler(object sender, CancelableGroupEventArgs e);
	public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

	// OutlookNavigationPane style: the active group's container fills the bar and one button per visible group
	// sits at the bottom. Other styles: each visible group is a header with its items (or its container) below.
	public class UltraExplorerBar : Panel, ISupportInitialize
	{
		UltraExplorerBarGroup active;
		static readonly object generated = new object();
		bool initializing;
		UltraExplorerBarStyle style;
		public UltraExplorerBar()
		{
			Groups = new UltraExplorerBarGroupsCollection(this);
			AutoScroll = true;
			BackColor = SystemColors.Window;
		}
		public UltraExplorerBarGroupsCollection Groups { get; private set; }
		public UltraExplorerBarStyle Style { get { return style; } set { style = value; Relayout(); } }
		/// <summary>
		/// Stored only: the layout looks the same for every view style.
		/// </summary>
		public UltraExplorerBarViewStyle ViewStyle { get; set; }
		public GroupSettings GroupSettings { get; } = new GroupSettings();
		public ItemSettings ItemSettings { get; } = new ItemSettings();
		public Margins Margins { get; } = new Margins();
		public DefaultableBoolean AcceptsFocus { get; set; }
		public Appearance Appearance { get; set; }
		public Appearance NavigationOverflowButtonAreaAppearance { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }
		public int GroupSpacing { get; set; }
		public Size ImageSizeLarge { get; set; }
		public Size ImageSizeSmall { get; set; }
		public Color ImageTransparentColor { get; set; }
		/// <summary>
		/// Stored only: the navigation-pane buttons cannot be dragged to reorder groups here.
		/// </summary>
		public bool NavigationAllowGroupReorder { get; set; }
		public bool NavigationCurrentGroupAreaHeaderVisible { get; set; }
		/// <summary>
		/// Stored only: Relayout adds a button for every visible group however many there are,
		/// while the library shows at most this many headers and puts the rest in an overflow area.
		/// </summary>
		public int NavigationMaxGroupHeaders { get; set; }
		public bool SupportThemes { get; set; }
		public bool ShowDefaultContextMenu { get; set; }
		public event ActiveGroupChangedEventHandler ActiveGroupChanged;
		public event GroupCollapsingEventHandler GroupCollapsing;
		public event GroupExpandingEventHandler GroupExpanding;
		public event ItemClickEventHandler ItemClick;

		public UltraExplorerBarGroup ActiveGroup
		{
			get { return active; }
			set
			{
				if (value == active) return;
				active = value;
				Relayout();
				if (value != null && ActiveGroupChanged != null) ActiveGroupChanged(this, new GroupEventArgs(value));
			}
		}
		public UltraExplorerBarGroup SelectedGroup { get { return ActiveGroup; } set { ActiveGroup = value; } }

		// The look is not copied between bars; the stream only gets a marker so that it is not empty.
		public void SaveAsBinary(Stream stream) { stream.WriteByte(0); }
		/// <summary>
		/// Reads nothing from the stream, so a saved layout is never restored, unlike the library,
		/// which rebuilds the bar's layout from what SaveAsBinary wrote.
		/// </summary>
		public void LoadFromBinary(Stream stream) { }

		public void PerformItemClick(UltraExplorerBarItem item) { if (ItemClick != null) ItemClick(this, new ItemEventArgs(item)); }

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Relayout(); }

		Control Button(string text, Appearance image, bool bold, EventHandler click)
		{
			Button b = new Button { Text = text, Height = bold ? 28 : 24, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat, TabStop = false };
			b.FlatAppearance.BorderSize = bold ? 1 : 0;
			if (bold) b.Font = new Font(Font, FontStyle.Bold); else b.ForeColor = Color.Navy;
			Image img = image == null ? null : image.GetImage();
			if (img != null) { b.Image = img; b.ImageAlign = ContentAlignment.MiddleLeft; b.TextImageRelation = TextImageRelation.ImageBeforeText; }
			b.Click += click;
			return b;
		}

		internal void Relayout()
		{
			if (initializing || Groups == null) return;
			SuspendLayout();
			for (int i = Controls.Count - 1; i >= 0; i--) if (Controls[i].Tag == generated) { Control c = Controls[i]; Controls.RemoveAt(i); c.Dispose(); }
			foreach (UltraExplorerBarGroup g in Groups) if (g.HasContainer) g.Container.Visible = false;
			int width = ClientSize.Width;
			if (style == UltraExplorerBarStyle.OutlookNavigationPane)
			{
				int bottom = ClientSize.Height;
				for (int i = Groups.Count - 1; i >= 0; i--)
				{
					UltraExplorerBarGroup g = Groups[i];
					if (!g.Visible) continue;
					Control b = Button(g.Text ?? g.Key, g.Settings.AppearancesLarge.HeaderAppearance, true, (s, e) => ActiveGroup = g);
					b.Tag = generated;
					bottom -= b.Height;
					b.SetBounds(0, bottom, width, b.Height);
					b.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
					if (g == active) b.BackColor = SystemColors.ActiveCaption;
					Controls.Add(b);
				}
				if (active != null && active.Visible)
				{
					Control c = active.Container;
					c.SetBounds(0, 0, width, Math.Max(0, bottom));
					c.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
					c.Visible = true;
				}
			}
			else
			{
				int y = AutoScrollPosition.Y + 2;
				foreach (UltraExplorerBarGroup g in Groups)
				{
					if (!g.Visible) continue;
					UltraExplorerBarGroup grp = g;
					Control h = Button(g.Text ?? g.Key, g.Settings.AppearancesLarge.HeaderAppearance, true, (s, e) => Toggle(grp));
					h.Tag = generated;
					h.SetBounds(2, y, width - 4, h.Height);
					h.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
					Controls.Add(h);
					y += h.Height + 1;
					if (!g.Expanded) { y += GroupSpacing; continue; }
					if (g.Settings.Style == GroupStyle.ControlContainer)
					{
						Control c = g.Container;
						int ch = 0;
						foreach (Control child in c.Controls) ch = Math.Max(ch, child.Bottom);
						c.SetBounds(2, y, width - 4, Math.Max(ch, c.Height));
						c.Visible = true;
						y += c.Height + 1;
					}
					else
						foreach (UltraExplorerBarItem item in g.Items)
						{
							if (!item.Visible) continue;
							UltraExplorerBarItem it = item;
							Control b = Button(item.Text ?? item.Key, item.Settings.AppearancesSmall.Appearance, false, (s, e) => PerformItemClick(it));
							b.Tag = generated;
							b.SetBounds(8, y, width - 12, b.Height);
							b.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
							Controls.Add(b);
							y += b.Height;
						}
					y += GroupSpacing + 4;
				}
			}
			ResumeLayout();
		}

		void Toggle(UltraExplorerBarGroup g)
		{
			CancelableGroupEventArgs e = new CancelableGroupEventArgs(g);
			if (g.Expanded) { if (GroupCollapsing != null) GroupCollapsing(this, e); }
			else if (GroupExpanding != null) GroupExpanding(this, e);
			if (!e.Cancel) g.Expanded = !g.Expanded;
		}
	}
}
