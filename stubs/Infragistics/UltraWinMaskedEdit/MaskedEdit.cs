// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinMaskedEdit: a text box that keeps its input mask (the text itself is not masked).
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum EditAsType { UseSpecifiedMask, String, Integer, Double, Currency, Date, Time, DateTime }
	public enum MaskedEditTabNavigation { NextControl, NextSection }
	public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }

	public class UltraMaskedEdit : TextBox, ISupportInitialize
	{
		readonly AppearanceSlot app;
		public UltraMaskedEdit() { app = new AppearanceSlot(this); }
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public string InputMask { get; set; }
		public EditAsType EditAs { get; set; }
		public bool InsertMode { get; set; } = true;
		public MaskedEditTabNavigation TabNavigation { get; set; }
		public char PromptChar { get; set; }
		public MaskMode DataMode { get; set; }
		public MaskMode DisplayMode { get; set; }
		public object Value { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
