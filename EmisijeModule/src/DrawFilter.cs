/*
 * Draws count bars over each time slot of an Infragistics day view, after the slot itself is
 * painted. The constructor used fixes the data source. One callback returns a single count, drawn
 * as one bar scaled against a ceiling of 60. The other fills a table of counts per item type,
 * drawn as adjacent colored segments. Both return paths give false, so normal slot drawing is
 * never suppressed.
 */
using System;
using System.Drawing;
using System.Collections;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.DayView;

using PlayItemTypes;

namespace EmisijeModule
{
	/// <summary>
	/// Kreira texturu oko vremenskih slotova.
	/// </summary>
	public class DrawFilter : IUIElementDrawFilter
	{
		private System.Drawing.Font _font;
		/// <summary>
		/// Picks the drawing style. Both constructors set 2, a thin bar; 1 would fill the whole
		/// slot with a shade that lightens as the count grows.
		/// </summary>
		private int _method;
		
		/// <summary>
		/// Count that maps to full bar width; larger counts are capped or rescaled.
		/// </summary>
		private int _maxEmitiranja;

		public delegate int OnDrawCount(DateTime StartDateTime);
		public delegate void OnDrawCountTypes(DateTime StartDateTime, Hashtable CountTypes);

		public event OnDrawCount _drawCount;
		public event OnDrawCountTypes _drawCountTypes;

		private Hashtable _typeColors = new Hashtable();
		/// <summary>
		/// Refilled by the callback on every slot draw; its keys are looked up in _typeColors to
		/// color the segments.
		/// </summary>
		private Hashtable _countTypes;

		public DrawFilter(System.Drawing.Font Font, OnDrawCount DrawCount)
		{
			this._font = Font;
			this._drawCount = DrawCount;
			
			this._method = 2;
			this._maxEmitiranja = 60;
		}

		public DrawFilter(System.Drawing.Font Font, OnDrawCountTypes DrawCountTypes, PlayItemTypes.Types ItemTypes)
		{
			this._font = Font;
			this._drawCountTypes = DrawCountTypes;
			
			this._method = 2;
			this._maxEmitiranja = 60;

			this._countTypes = new Hashtable(10);

			foreach (PlayItemTypes.Types.Item item in ItemTypes.Items)
			{
				Color itemColor = Color.FromArgb(item.ItemColor.R, item.ItemColor.G, item.ItemColor.B);
				// Colors are keyed by item code, matching the keys the callback writes into
				// _countTypes.
				this._typeColors.Add(item.Code, item.ItemColor);
			}
		}
		#region IUIElementDrawFilter
		public bool DrawElement(DrawPhase drawPhase,ref UIElementDrawParams drawParams)
		{

			if ((drawParams.Element is TimeSlotUIElement) && (drawPhase == DrawPhase.AfterDrawElement))
			{
				if ((this._drawCount != null) || (this._drawCountTypes != null))
				{
					TimeSlotUIElement timeSlotElem = (TimeSlotUIElement)drawParams.Element;
					TimeSlot timeSlot = (TimeSlot)timeSlotElem.GetContext(typeof(TimeSlot));
					DateTime curStartDateTime = ((UltraDayView)timeSlotElem.Control).SelectedTimeSlotRange.StartDateTime;
					DateTime curEndDateTime = ((UltraDayView)timeSlotElem.Control).SelectedTimeSlotRange.EndDateTime;


					DayUIElement day = (DayUIElement)timeSlotElem.GetAncestor(typeof(DayUIElement));
					DateTime dayDate = day.Date;

					DateTime timeSlotDateTime;
					int iLevel;
					Rectangle rect;

					// Slot start is the day's date plus the slot's time of day, for example
					// midnight plus 14:30:00.
					timeSlotDateTime = dayDate + new TimeSpan(timeSlot.StartTime.Hour, timeSlot.StartTime.Minute, timeSlot.StartTime.Second);

					// Ako je delegat definiran
					if (this._drawCount != null)
					{
						iLevel = this._drawCount(timeSlotDateTime);

						// Slots inside the current selection and slots with a zero count are left
						// undrawn.
						if ((timeSlotDateTime >= curStartDateTime && timeSlotDateTime < curEndDateTime) || iLevel == 0)
							return false;

						switch (this._method)
						{
							case 1:
								rect = drawParams.Element.Rect;
								Color rectColor = Color.DarkSlateGray;

								if (iLevel > 0)
								{
									int tmpR = Math.Min(255, 2 * iLevel + 50);
									int tmpG = Math.Min(255, 2 * iLevel + 80);
									int tmpB = Math.Min(255, 2 * iLevel + 70);

									rectColor = Color.FromArgb(tmpR, tmpG, tmpB);
								}

								System.Drawing.Brush rectBrush1 = new SolidBrush(rectColor);

								drawParams.Graphics.FillRectangle(rectBrush1, rect);
								break;

							case 2:
								rect = drawParams.Element.Rect;
								rect.X = rect.X + 6;
								rect.Width = rect.Width - 6;

								rect.Height = 8;

								// Integer math with the 6-pixel inset: width 100 and count 30
								// gives 50; count 90 gives 150, capped to 100.
								rect.Width = Math.Min(rect.Width, rect.Width * iLevel / this._maxEmitiranja);

								System.Drawing.Brush rectBrush2 = new SolidBrush(Color.FromArgb(0,6,237));

								drawParams.Graphics.FillRectangle(rectBrush2, rect);
								break;
						}

					}
					else
					{
						// Ako je delegat definiran
						if (this._drawCountTypes != null)
						{
							this._drawCountTypes(timeSlotDateTime, this._countTypes);
									
							rect = drawParams.Element.Rect;
							rect.X = rect.X + 6;
							rect.Width = rect.Width - 6;

							rect.Height = 8;

							int valuesCount = 0;

							foreach (DictionaryEntry en in this._countTypes)
							{
								valuesCount += (int)en.Value;
							}

							float ratio;

							// Scale is 2 pixels per count for width 120 and a total of 60 or less.
							// A total of 80 shrinks it to 1.5, so the segments still fit.
							if (valuesCount > this._maxEmitiranja)
								ratio = (float)rect.Width / valuesCount;
							else
								ratio = (float)rect.Width / this._maxEmitiranja;

							float curLeft = rect.Left;

							foreach (DictionaryEntry en in this._countTypes)
							{
								rect.X = (int)curLeft;
								// The extra pixel covers gaps from truncation, while the float
								// curLeft keeps the positions from drifting.
								rect.Width = (int)((int)en.Value * ratio) + 1;

								System.Drawing.Brush rectBrush2 = new SolidBrush((Color)this._typeColors[en.Key]);

								drawParams.Graphics.FillRectangle(rectBrush2, rect);

								curLeft += ((int)en.Value * ratio);
							}
						}
					}
				}
			}
			

			return false;
		}
		
		public DrawPhase	GetPhasesToFilter(ref UIElementDrawParams drawParams) 
		{
			return DrawPhase.AfterDrawElement;
		}	
		#endregion
	}
}
