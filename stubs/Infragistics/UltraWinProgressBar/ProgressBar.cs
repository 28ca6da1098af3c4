// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinProgressBar: the progress bar.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	public class UltraProgressBar : ProgressBar
	{
		public Appearance Appearance { get; set; }
		public Appearance FillAppearance { get; set; }
		public bool SupportThemes { get; set; }
	}
}
