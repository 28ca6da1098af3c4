// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinTabs: the tab styles shared by the tab controls.
namespace Infragistics.Win.UltraWinTabs
{
	public enum TabStyle { Default, Flat, PropertyPage, StateButtons, VisualStudio, Office2003, VisualStudio2005, Wizard, Excel }
}
