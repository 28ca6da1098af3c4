// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinTabbedMdi: the tabbed MDI manager leaves the form's plain MDI as it is.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	public enum MdiClientBorderStyle { Default, None, Fixed3D, FixedSingle, StaticRaised }

	public class MdiTabGroupSettings { public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; } }
	public class MdiTabSettings { public DefaultableBoolean AllowClose { get; set; } }

	public class UltraTabbedMdiManager : Component, ISupportInitialize
	{
		public UltraTabbedMdiManager() { }
		public UltraTabbedMdiManager(IContainer container) { if (container != null) container.Add(this); }
		public Form MdiParent { get; set; }
		public MdiClientBorderStyle BorderStyle { get; set; }
		public bool FlatMode { get; set; }
		public bool Enabled { get; set; } = true;
		public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();
		public MdiTabSettings TabSettings { get; } = new MdiTabSettings();
		public Appearance Appearance { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
