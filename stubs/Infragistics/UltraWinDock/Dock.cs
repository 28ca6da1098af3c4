// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinDock: docking areas and windows that show their control filling them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Holds dock areas and panes as plain lists; only UltraDockManager.EndInit acts on them,
	/// docking each parentless pane control on HostControl along its area's edge, while the two
	/// panels make their children fill them and the splitter and style settings are only stored.
	/// </summary>
	public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
	public enum WindowStyle { Default, Standard, Office2003, VisualStudio2005, WindowsXP }

	public class PaneSettings
	{
		public DefaultableBoolean ShowCaption { get; set; }
		public DefaultableBoolean AllowClose { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
		public DefaultableBoolean AllowPin { get; set; }
	}

	public abstract class DockablePaneBase
	{
		public Guid Id { get; protected set; }
		public string Key { get; set; }
		public string Text { get; set; }
		public string TextTab { get; set; }
		public Size Size { get; set; }
		public PaneSettings Settings { get; } = new PaneSettings();
	}

	public class DockableControlPane : DockablePaneBase
	{
		public DockableControlPane() { }
		/// <summary>
		/// Only id is kept here; the floating and docked parent ids and indexes are ignored, unlike
		/// the library, which uses them to put the pane back where it floated and docked.
		/// </summary>
		public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { Id = id; }
		public DockableControlPane(Control control) { Control = control; }
		public Control Control { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
	}

	public class DockablePanesCollection : List<DockablePaneBase> { }

	public class DockAreaPane : DockablePaneBase
	{
		public DockAreaPane(DockedLocation location) { DockedLocation = location; }
		public DockAreaPane(DockedLocation location, Guid id) : this(location) { Id = id; }
		public DockedLocation DockedLocation { get; set; }
		public Guid DockedBefore { get; set; }
		public DockablePanesCollection Panes { get; } = new DockablePanesCollection();
	}

	public class DockAreasCollection : List<DockAreaPane> { }

	// The designer already places each docked control in a WindowDockingArea and DockableWindow; panes whose
	// control has no parent yet are docked directly on HostControl.
	public class UltraDockManager : Component, ISupportInitialize
	{
		public UltraDockManager() { }
		public UltraDockManager(IContainer container) { if (container != null) container.Add(this); }
		public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
		public Control HostControl { get; set; }
		public WindowStyle WindowStyle { get; set; }
		public UIElementBorderStyle BorderStyleSplitterBars { get; set; }
		public Appearance SplitterBarAppearance { get; set; }
		public int SplitterBarWidth { get; set; }
		public bool SupportThemes { get; set; }
		public bool AnimationEnabled { get; set; }
		public void BeginInit() { }
		public void EndInit()
		{
			if (HostControl == null) return;
			foreach (DockAreaPane area in DockAreas)
				foreach (DockablePaneBase p in area.Panes)
				{
					DockableControlPane cp = p as DockableControlPane;
					if (cp == null || cp.Control == null || cp.Control.Parent != null) continue;
					cp.Control.Dock = area.DockedLocation == DockedLocation.DockedLeft ? DockStyle.Left : area.DockedLocation == DockedLocation.DockedRight ? DockStyle.Right : area.DockedLocation == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Top;
					if (!area.Size.IsEmpty) cp.Control.Size = area.Size;
					HostControl.Controls.Add(cp.Control);
				}
		}
	}

	public class WindowDockingArea : Panel
	{
		public UltraDockManager Owner { get; set; }
		protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control is DockableWindow) e.Control.Dock = DockStyle.Fill; }
	}

	public class DockableWindow : Panel
	{
		public UltraDockManager Owner { get; set; }
		protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.Dock = DockStyle.Fill; }
	}

	public class UnpinnedTabArea : Control
	{
		public UltraDockManager Owner { get; set; }
	}

	public class AutoHideControl : Control
	{
		public AutoHideControl() { Visible = false; }
		public UltraDockManager Owner { get; set; }
	}
}
