// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinScrollBar: the scroll bar look the calendar looks keep.
namespace Infragistics.Win.UltraWinScrollBar
{
	public enum ScrollBarArrowStyle { Default, BothAtLeftTop, BothAtRightBottom, TopRightAndBottomLeft, None }

	public class ScrollBarLook
	{
		public ScrollBarArrowStyle ScrollBarArrowStyle { get; set; }
		public Appearance Appearance { get; set; }
	}
}
