// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinStatusBar: a status bar whose panels are kept by key.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005 }
	public enum PanelSizing { Automatic, Fixed, Spring }

	public class UltraStatusPanel : StatusBarPanel
	{
		public UltraStatusPanel() { AutoSize = StatusBarPanelAutoSize.Spring; }
		public string Key { get { return Name; } set { Name = value; } }
		public Appearance Appearance { get; set; }
		/// <summary>
		/// Setting Automatic gives a fixed-width panel in this stub, and the getter then reports
		/// Fixed; in Infragistics, Automatic sizes the panel to fit its content.
		/// </summary>
		public PanelSizing SizingMode { get { return AutoSize == StatusBarPanelAutoSize.Spring ? PanelSizing.Spring : PanelSizing.Fixed; } set { AutoSize = value == PanelSizing.Spring ? StatusBarPanelAutoSize.Spring : StatusBarPanelAutoSize.None; } }
	}

	public class UltraStatusPanelsCollection
	{
		readonly StatusBar bar;
		internal UltraStatusPanelsCollection(StatusBar bar) { this.bar = bar; }
		public int Count { get { return bar.Panels.Count; } }
		public UltraStatusPanel this[int i] { get { return (UltraStatusPanel)bar.Panels[i]; } }
		public UltraStatusPanel this[string key] { get { return (UltraStatusPanel)bar.Panels[key]; } }
		public UltraStatusPanel Add(string key) { UltraStatusPanel p = new UltraStatusPanel { Key = key }; bar.Panels.Add(p); return p; }
		public void Add(UltraStatusPanel p) { bar.Panels.Add(p); }
		public void AddRange(UltraStatusPanel[] panels) { bar.Panels.AddRange(panels); }
		public void Clear() { bar.Panels.Clear(); }
	}

	public class UltraStatusBar : StatusBar
	{
		readonly AppearanceSlot app;
		public UltraStatusBar() { app = new AppearanceSlot(this); ShowPanels = true; SizingGrip = false; Panels = new UltraStatusPanelsCollection(this); }
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public new UltraStatusPanelsCollection Panels { get; private set; }
		public ViewStyle ViewStyle { get; set; }
		public bool SupportThemes { get; set; }
	}
}
