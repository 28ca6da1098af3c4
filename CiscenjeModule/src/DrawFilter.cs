/*
 * Shades day-view time slots by a count from a caller-supplied callback. For each time slot about
 * to draw its image background, it builds the slot's start date and time, asks the callback for a
 * count, and fills the slot with a color based on that count. Selected slots and zero counts get
 * no fill.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace CiscenjeModule
	{
	/// <summary>
	/// Summary description for DrawFilter.
	/// </summary>
	public class DrawFilter : Infragistics.Win.IUIElementDrawFilter
		{
		public delegate int OnDrawCount(System.DateTime StartDateTime);
		private Font _font;
		public DrawFilter(Font Font,OnDrawCount DrawCount)
			{
			_font = Font;	
			_onDrawCount = DrawCount;
			}

		/// <summary>
		/// Set by the constructor and extended through the event. With several handlers, only the
		/// last handler's return value is used.
		/// </summary>
		private OnDrawCount _onDrawCount;
		public event OnDrawCount _drawCount
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
				{
				_onDrawCount += value;
				}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
				{
				_onDrawCount -= value;
				}
			}
		public bool DrawElement(Infragistics.Win.DrawPhase drawPhase,ref Infragistics.Win.UIElementDrawParams drawParams)
			{			
			if(drawParams.Element is Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement && drawPhase == Infragistics.Win.DrawPhase.BeforeDrawImageBackground)
				{
				if(_onDrawCount != null)
					{
					TimeSlotUIElement element = (TimeSlotUIElement)drawParams.Element;
					TimeSlot slot = (TimeSlot)element.GetContext(typeof(TimeSlot));
					System.DateTime filterStart = ((UltraDayView)element.Control).SelectedTimeSlotRange.StartDateTime;
					System.DateTime filterEnd = ((UltraDayView)element.Control).SelectedTimeSlotRange.EndDateTime;
					DayUIElement dayElement = (DayUIElement)element.GetAncestor(typeof(DayUIElement));
					DateTime date = dayElement.Date;
					// Adds the slot's time of day to the day's date. For example, a given day plus
					// 09:30:00 gives 09:30 on that day.
					DateTime startDate = date + new TimeSpan(slot.StartTime.Hour,slot.StartTime.Minute,slot.StartTime.Second);

					int iCount = _onDrawCount(startDate);
					// && binds tighter than ||, so a slot inside the half-open selection or a zero
					// count skips the fill.
					if( startDate >= filterStart && startDate < filterEnd || iCount == 0 ) return false;			
					Rectangle rect = drawParams.Element.Rect;			
					Color color = Color.DarkSlateGray;
					if(iCount>0)
						{
						// For example, a count of 100 gives RGB(70, 255, 140), because green is
						// 280 and is capped at 255. Negative counts keep dark slate gray.
						color = Color.FromArgb(Math.Min(255,iCount/2+20),Math.Min(255,2*iCount+80),Math.Min(255,iCount+40));
						}
					drawParams.Graphics.FillRectangle(new SolidBrush(color),rect);
					}				
				}
			return false;
			}
		public DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
			{
			// Only this phase is requested, which matches the phase check in DrawElement.
			return Infragistics.Win.DrawPhase.BeforeDrawImageBackground;
			}
		}
	}
