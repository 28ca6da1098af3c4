// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinTabControl: a tab control with keyed tabs that can be hidden, each owning a page control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabControl
{
	public enum UltraTabControlStyle { Default, Flat, PropertyPage, StateButtons, VisualStudio, Office2003, VisualStudio2005, Wizard, Excel, WindowsXPCommand, WindowsXPCommandButtons, NotePage, NotePageFlat }
	public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005 }

	public class UltraTab : IKeyed
	{
		string text;
		bool visible = true;
		internal UltraTabControl owner;
		public UltraTab() { }
		public UltraTab(string key, string text) { Key = key; this.text = text; }
		public string Key { get; set; }
		public string Text { get { return text; } set { text = value; if (owner != null) owner.Invalidate(); } }
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (owner != null) owner.TabVisibilityChanged(this); } }
		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
		public int Index { get { return owner == null ? -1 : owner.Tabs.IndexOf(this); } }
		public bool Selected { get { return owner != null && owner.SelectedTab == this; } }
		public void Select() { if (owner != null) owner.SelectedTab = this; }
		public UltraTabPageControl TabPage { get { return page; } set { page = value; if (value != null) value.tab = this; } }
		UltraTabPageControl page;
		public Appearance Appearance { get; set; }
		public Appearance ActiveAppearance { get; set; }
		public Appearance ClientAreaAppearance { get; set; }
		public Appearance HotTrackAppearance { get; set; }
		public Appearance SelectedAppearance { get; set; }
	}

	public class UltraTabsCollection : KeyedList<UltraTab>
	{
		readonly UltraTabControl owner;
		internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
		public UltraTab Add(string key, string text) { UltraTab t = new UltraTab(key, text); Add(t); return t; }
		public UltraTab Add(string key) { return Add(key, key); }
		protected override void OnAdded(UltraTab item)
		{
			item.owner = owner;
			if (item.TabPage == null) item.TabPage = new UltraTabPageControl();
			if (item.TabPage.Parent != owner) owner.Controls.Add(item.TabPage);
		}
		protected internal override void OnChanged() { base.OnChanged(); owner.LayoutPages(); }
	}

	public class UltraTabPageControl : Panel
	{
		internal UltraTab tab;
		public UltraTab Tab { get { return tab; } }
	}

	public class UltraTabSharedControlsPage : Panel
	{
		public UltraTabSharedControlsPage() { Visible = false; }
	}

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab) { PreviousSelectedTab = previousSelectedTab; Tab = tab; }
		public UltraTab Tab { get; private set; }
		public UltraTab PreviousSelectedTab { get; private set; }
	}
	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class SelectedTabChangingEventArgs : CancelEventArgs
	{
		public SelectedTabChangingEventArgs(UltraTab tab) { Tab = tab; }
		public UltraTab Tab { get; private set; }
	}
	public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);

	// The tab headers are painted along the top (none in the Wizard style); only the selected tab's page shows.
	// The first visible tab is selected when the control is created, and SelectedTabChanged is raised for it then.
	public class UltraTabControl : Control, ISupportInitialize
	{
		UltraTab selected;
		bool initialPending = true;
		UltraTabControlStyle style;
		public UltraTabControl()
		{
			Tabs = new UltraTabsCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
		}
		public UltraTabsCollection Tabs { get; private set; }
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }
		// Shared controls move to the selected tab's page.
		public List<Control> SharedControls { get; } = new List<Control>();
		public UltraTabControlStyle Style { get { return style; } set { style = value; LayoutPages(); Invalidate(); } }
		/// <summary>
		/// ViewStyle, TabStyle, TabButtonStyle, ShowTabListButton, HotTrack, SupportThemes and the
		/// appearance properties, here and on UltraTab, are only stored. Headers are always painted
		/// as plain system-coloured boxes, whereas the Infragistics control draws them with these
		/// settings.
		/// </summary>
		public ViewStyle ViewStyle { get; set; }
		public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
		public UIElementButtonStyle TabButtonStyle { get; set; }
		public DefaultableBoolean ShowTabListButton { get; set; }
		public bool HotTrack { get; set; }
		public bool SupportThemes { get; set; }
		public Appearance Appearance { get; set; }
		public Appearance ActiveTabAppearance { get; set; }
		public Appearance ClientAreaAppearance { get; set; }
		public Appearance HotTrackAppearance { get; set; }
		public Appearance SelectedTabAppearance { get; set; }
		public Appearance TabHeaderAreaAppearance { get; set; }
		public event SelectedTabChangedEventHandler SelectedTabChanged;
		public event SelectedTabChangingEventHandler SelectedTabChanging;

		public UltraTab ActiveTab { get { return SelectedTab; } set { SelectedTab = value; } }
		public UltraTab SelectedTab
		{
			get
			{
				if (selected == null || !selected.Visible) selected = FirstVisible();
				return selected;
			}
			set
			{
				if (value == selected && !initialPending) return;
				if (value != selected && SelectedTabChanging != null)
				{
					SelectedTabChangingEventArgs c = new SelectedTabChangingEventArgs(value);
					SelectedTabChanging(this, c);
					if (c.Cancel) return;
				}
				UltraTab old = selected;
				selected = value;
				initialPending = false;
				LayoutPages();
				Invalidate();
				if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(old == value ? null : old, value));
			}
		}

		UltraTab FirstVisible()
		{
			foreach (UltraTab t in Tabs) if (t.Visible) return t;
			return null;
		}

		int HeaderHeight { get { return style == UltraTabControlStyle.Wizard ? 0 : Font.Height + 10; } }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (initialPending && SelectedTab != null) SelectedTab = SelectedTab;
		}

		internal void TabVisibilityChanged(UltraTab tab)
		{
			if (!tab.Visible && tab == selected) { UltraTab next = FirstVisible(); if (next != null && !initialPending) SelectedTab = next; else selected = next; }
			LayoutPages();
			Invalidate();
		}

		internal void LayoutPages()
		{
			if (Tabs == null) return;
			UltraTab sel = SelectedTab;
			Rectangle r = DisplayRectangle;
			foreach (UltraTab t in Tabs)
			{
				if (t.TabPage == null) continue;
				bool show = t == sel;
				if (show) t.TabPage.Bounds = new Rectangle(r.X, r.Y + HeaderHeight, r.Width, Math.Max(0, r.Height - HeaderHeight));
				t.TabPage.Visible = show;
			}
			// The shared controls page is always kept hidden, so any controls placed on it show on
			// no tab, unlike the Infragistics control, where they appear on every tab. Only the
			// SharedControls list is moved onto the selected page.
			if (SharedControlsPage != null) SharedControlsPage.Visible = false;
			if (sel != null && sel.TabPage != null) foreach (Control c in SharedControls) if (c.Parent != sel.TabPage) { sel.TabPage.Controls.Add(c); c.BringToFront(); }
		}

		protected override void OnLayout(LayoutEventArgs levent) { LayoutPages(); base.OnLayout(levent); }
		protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); LayoutPages(); }

		Rectangle[] HeaderRects()
		{
			Rectangle[] rects = new Rectangle[Tabs.Count];
			if (HeaderHeight == 0) return rects;
			int x = 2;
			using (Font bold = new Font(Font, FontStyle.Bold))
				for (int i = 0; i < Tabs.Count; i++)
				{
					if (!Tabs[i].Visible) continue;
					int w = TextRenderer.MeasureText(Tabs[i].Text ?? "", bold).Width + 12;
					rects[i] = new Rectangle(x, 2, w, HeaderHeight - 2);
					x += w + 1;
				}
			return rects;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (HeaderHeight == 0) return;
			Rectangle[] rects = HeaderRects();
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight);
			for (int i = 0; i < Tabs.Count; i++)
			{
				if (rects[i].IsEmpty) continue;
				bool sel = Tabs[i] == selected;
				e.Graphics.FillRectangle(sel ? SystemBrushes.Window : SystemBrushes.Control, rects[i]);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, rects[i]);
				using (Font f = new Font(Font, sel ? FontStyle.Bold : FontStyle.Regular))
					TextRenderer.DrawText(e.Graphics, Tabs[i].Text, f, rects[i], Tabs[i].Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Rectangle[] rects = HeaderRects();
			for (int i = 0; i < rects.Length; i++)
				if (rects[i].Contains(e.Location) && Tabs[i].Enabled) { SelectedTab = Tabs[i]; return; }
		}

		public void BeginInit() { }
		public void EndInit() { LayoutPages(); }
	}
}
