// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.Misc: the button and the label.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
		readonly AppearanceSlot app;
		public UltraButton() { app = new AppearanceSlot(this); }
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public Appearance HotTrackAppearance { get; set; }
		public Appearance PressedAppearance { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool SupportThemes { get; set; }
		public bool ShowFocusRect { get; set; }
		public bool ShowOutline { get; set; }
		public Size ImageSize { get; set; }
		public Color ImageTransparentColor { get; set; }
		// Clicks even when the form is not shown, as long as the button is enabled.
		public new void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }

		// Mono closes a modal form as soon as its DialogResult is set, before the Click handlers run;
		// as in .NET, the handlers run first and the form's Closing may then keep it open.
		protected override void OnClick(EventArgs e)
		{
			DialogResult r = DialogResult;
			DialogResult = DialogResult.None;
			try { base.OnClick(e); } finally { DialogResult = r; }
			Form f = FindForm();
			if (f != null && f.Visible && r != DialogResult.None) f.DialogResult = r;
		}
	}

	public class UltraLabel : Label
	{
		readonly AppearanceSlot app;
		public UltraLabel() { app = new AppearanceSlot(this); }
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public Appearance HotTrackAppearance { get; set; }
		public UIElementBorderStyle BorderStyleInner { get; set; }
		public UIElementBorderStyle BorderStyleOuter { get; set; }
		public Size ImageSize { get; set; }
		public Color ImageTransparentColor { get; set; }
		public new Size Padding { get { return new Size(base.Padding.Left, base.Padding.Top); } set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); } }
		public bool WrapText { get; set; }
	}
}
