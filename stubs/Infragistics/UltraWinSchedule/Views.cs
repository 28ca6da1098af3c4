// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinSchedule views: the day view (time slots and appointments of the selected days)
// and the month view (selects date ranges of its calendar info). Both are painted here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	public class TimeSlot
	{
		internal TimeSlot(DateTime start, DateTime end) { StartTime = start; EndTime = end; }
		public DateTime StartTime { get; private set; }
		public DateTime EndTime { get; private set; }
	}

	public class VisibleDay
	{
		internal VisibleDay(DateTime date) { Date = date; }
		public DateTime Date { get; private set; }
	}

	public class VisibleDaysCollection : IEnumerable
	{
		readonly List<VisibleDay> days;
		internal VisibleDaysCollection(List<VisibleDay> days) { this.days = days; }
		public int Count { get { return days.Count; } }
		public VisibleDay this[int i] { get { return days[i]; } }
		public IEnumerator GetEnumerator() { return days.GetEnumerator(); }
	}

	// StartDateTime is the start of the first selected slot, EndDateTime one minute before the end of the last.
	public class SelectedTimeSlotRange
	{
		readonly UltraDayView view;
		internal DateTime first, last;
		internal SelectedTimeSlotRange(UltraDayView view) { this.view = view; }
		public DateTime StartDateTime { get { return first; } }
		public DateTime EndDateTime { get { return last == DateTime.MinValue ? last : last.AddMinutes(view.Interval - 1); } }
		public void SetRange(DateTime start, DateTime end) { view.Select(view.SlotStart(start), view.SlotStart(end)); }
	}

	// Between CalendarLook, appearances and the DrawFilter, only the appointment appearance colours and the
	// draw filter's slot phases (BeforeDrawImageBackground, AfterDrawElement) are used.
	public class UltraDayView : Control, ISupportInitialize
	{
		UltraCalendarInfo info;
		readonly VScrollBar scroll = new VScrollBar { Dock = DockStyle.Right };
		DateTime anchor;
		bool dragging, raising;
		const int TimeColumn = 44;

		public UltraDayView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			SelectedTimeSlotRange = new SelectedTimeSlotRange(this);
			TimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
			scroll.Scroll += (s, e) => Invalidate();
			Controls.Add(scroll);
			CalendarInfo = new UltraCalendarInfo();
			UIElement = new UIElement(this, Rectangle.Empty, null) { hitTest = HitTest };
		}

		public UltraCalendarInfo CalendarInfo
		{
			get { return info; }
			set { if (info != null) info.Changed -= InfoChanged; info = value ?? new UltraCalendarInfo(); info.Changed += InfoChanged; Invalidate(); }
		}
		public UltraCalendarLook CalendarLook { get; set; }
		public AppearancesCollection Appearances { get; } = new AppearancesCollection();
		public Appearance Appearance { get; set; }
		/// <summary>
		/// The all-day event area is never drawn in this stub, so an appointment spanning whole
		/// days is painted as a block over that day's time slots, whereas the Infragistics day view
		/// shows all-day appointments in a separate area above the slots.
		/// </summary>
		public Appearance AllDayEventAreaAppearance { get; set; }
		public Appearance NonWorkingHourTimeSlotAppearance { get; set; }
		public Appearance WorkingHourTimeSlotAppearance { get; set; }
		public Appearance TimeSlotDescriptorAppearance { get; set; }
		/// <summary>
		/// Stored but never read in this stub; in the Infragistics day view, true makes the control
		/// open its built-in appointment dialog for the user.
		/// </summary>
		public bool AutoAppointmentDialog { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		/// <summary>
		/// CurrentTimeIndicatorVisible, IdleTimeBarColor and MinimumVisibleTimeSlots are only
		/// stored. This stub draws no current-time line or idle-time bar and sizes slots from the
		/// client height alone, unlike the Infragistics control, which uses these settings for
		/// those features.
		/// </summary>
		public DefaultableBoolean CurrentTimeIndicatorVisible { get; set; }
		public bool FlatMode { get; set; }
		public Color IdleTimeBarColor { get; set; }
		public int MinimumVisibleTimeSlots { get; set; }
		public TimeSlotInterval TimeSlotInterval { get; set; }
		public IUIElementDrawFilter DrawFilter { get { return filter; } set { filter = value; Invalidate(); } }
		IUIElementDrawFilter filter;
		public SelectedTimeSlotRange SelectedTimeSlotRange { get; private set; }
		public UIElement UIElement { get; private set; }
		public VisibleDaysCollection VisibleDays { get { return new VisibleDaysCollection(Days()); } }

		public event AfterTimeSlotSelectionChangedEventHandler AfterTimeSlotSelectionChanged;
		// Appointments are neither edited in place nor dragged here, so these never occur.
		public event BeforeAppointmentEditedEventHandler BeforeAppointmentEdited { add { } remove { } }
		public event BeforeAppointmentsMovedEventHandler BeforeAppointmentsMoved { add { } remove { } }
		public event BeforeAppointmentsDeletedEventHandler BeforeAppointmentsDeleted;

		internal int Interval { get { int i = (int)TimeSlotInterval; return i <= 0 ? 30 : i; } }
		int SlotCount { get { return 24 * 60 / Interval; } }
		int HeaderHeight { get { return Font.Height + 8; } }
		int VisibleSlots { get { return Math.Max(1, Math.Min(SlotCount, (ClientSize.Height - HeaderHeight) / 16)); } }
		int SlotHeight { get { return Math.Max(16, (ClientSize.Height - HeaderHeight) / VisibleSlots); } }
		internal DateTime SlotStart(DateTime t) { return t.Date.AddMinutes((int)(t.TimeOfDay.TotalMinutes / Interval) * Interval); }

		void InfoChanged(object s, EventArgs e) { Invalidate(); }

		List<VisibleDay> Days()
		{
			List<VisibleDay> l = new List<VisibleDay>();
			foreach (DateTime d in info.SelectedDateRanges.Days) l.Add(new VisibleDay(d));
			if (l.Count == 0) l.Add(new VisibleDay(info.ActiveDay.Date));
			return l;
		}

		internal void Select(DateTime first, DateTime last)
		{
			if (last < first) { DateTime t = first; first = last; last = t; }
			if (first == SelectedTimeSlotRange.first && last == SelectedTimeSlotRange.last) return;
			SelectedTimeSlotRange.first = first;
			SelectedTimeSlotRange.last = last;
			Invalidate();
			if (raising) return;
			raising = true;
			try { if (AfterTimeSlotSelectionChanged != null) AfterTimeSlotSelectionChanged(this, EventArgs.Empty); }
			finally { raising = false; }
		}

		Rectangle DayRect(int index, int count)
		{
			int w = (ClientSize.Width - TimeColumn - scroll.Width) / Math.Max(1, count);
			return new Rectangle(TimeColumn + index * w, 0, w, ClientSize.Height);
		}

		Rectangle SlotRect(int day, int count, int slot)
		{
			Rectangle d = DayRect(day, count);
			return new Rectangle(d.X, HeaderHeight + (slot - scroll.Value) * SlotHeight, d.Width, SlotHeight);
		}

		Rectangle AppointmentRect(Appointment a, int day, int count, DateTime date)
		{
			DateTime s = a.StartDateTime < date ? date : a.StartDateTime, e = a.EndDateTime > date.AddDays(1) ? date.AddDays(1) : a.EndDateTime;
			Rectangle d = DayRect(day, count);
			int y1 = HeaderHeight + (int)((s - date).TotalMinutes / Interval * SlotHeight) - scroll.Value * SlotHeight;
			int y2 = HeaderHeight + (int)((e - date).TotalMinutes / Interval * SlotHeight) - scroll.Value * SlotHeight;
			return new Rectangle(d.X + 6, y1 + 1, d.Width - 9, Math.Max(SlotHeight - 2, y2 - y1 - 2));
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			scroll.Maximum = Math.Max(0, SlotCount - 1);
			scroll.LargeChange = VisibleSlots;
			scroll.Enabled = VisibleSlots < SlotCount;
			if (scroll.Value == 0 && scroll.Enabled && SelectedTimeSlotRange.first == DateTime.MinValue) scroll.Value = Math.Min(8 * 60 / Interval, scroll.Maximum - scroll.LargeChange + 1);
		}

		UIElementDrawParams Params(UIElement el, Graphics g, DrawPhase phase) { return new UIElementDrawParams { Element = el, Graphics = g, DrawPhase = phase }; }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			List<VisibleDay> days = Days();
			int n = days.Count, sh = SlotHeight;
			Color apBack = Color.Lavender, apSel = Color.FromArgb(0, 0, 192);
			if (CalendarLook != null && CalendarLook.AppointmentAppearance != null && !CalendarLook.AppointmentAppearance.BackColor.IsEmpty && CalendarLook.AppointmentAppearance.Key == null) apBack = CalendarLook.AppointmentAppearance.BackColor;
			if (CalendarLook != null && CalendarLook.SelectedAppointmentAppearance != null && !CalendarLook.SelectedAppointmentAppearance.BackColor.IsEmpty) apSel = CalendarLook.SelectedAppointmentAppearance.BackColor;
			DrawPhase phases = DrawPhase.None;
			UIElementDrawParams p0 = Params(UIElement, g, DrawPhase.None);
			if (filter != null) try { phases = filter.GetPhasesToFilter(ref p0); } catch { }
			for (int slot = scroll.Value; slot < SlotCount; slot++)
			{
				Rectangle r = SlotRect(0, n, slot);
				if (r.Y > ClientSize.Height) break;
				DateTime time = DateTime.Today.AddMinutes(slot * Interval);
				g.FillRectangle(SystemBrushes.Control, 0, r.Y, TimeColumn, sh);
				if (time.Minute == 0) TextRenderer.DrawText(g, time.ToString("HH:mm"), Font, new Rectangle(0, r.Y, TimeColumn - 2, sh), SystemColors.ControlText, TextFormatFlags.Right | TextFormatFlags.Top);
				g.DrawLine(SystemPens.ControlDark, 0, r.Bottom - 1, TimeColumn, r.Bottom - 1);
				for (int d = 0; d < n; d++)
				{
					r = SlotRect(d, n, slot);
					DateTime start = days[d].Date.AddMinutes(slot * Interval);
					bool sel = start >= SelectedTimeSlotRange.first && start <= SelectedTimeSlotRange.last;
					// Working hours are fixed at 8:00 to 17:00 on every day here, where the
					// Infragistics control takes them from the calendar info's working-hour
					// settings.
					bool work = time.Hour >= 8 && time.Hour < 17;
					using (Brush b = new SolidBrush(sel ? SystemColors.Highlight : work ? Color.FromArgb(255, 255, 213) : Color.FromArgb(255, 244, 188))) g.FillRectangle(b, r);
					if (filter != null && (phases & (DrawPhase.BeforeDrawImageBackground | DrawPhase.AfterDrawElement)) != 0)
					{
						DayUIElement de = new DayUIElement(this, DayRect(d, n), UIElement, days[d].Date);
						TimeSlotUIElement te = new TimeSlotUIElement(this, r, de, new TimeSlot(start, start.AddMinutes(Interval)));
						UIElementDrawParams p = Params(te, g, DrawPhase.BeforeDrawImageBackground);
						try
						{
							if ((phases & DrawPhase.BeforeDrawImageBackground) != 0) filter.DrawElement(DrawPhase.BeforeDrawImageBackground, ref p);
							if ((phases & DrawPhase.AfterDrawElement) != 0) { p.DrawPhase = DrawPhase.AfterDrawElement; filter.DrawElement(DrawPhase.AfterDrawElement, ref p); }
						}
						catch { }
					}
					g.DrawLine(time.Minute + Interval >= 60 ? SystemPens.ControlDark : SystemPens.ControlLight, r.X, r.Bottom - 1, r.Right, r.Bottom - 1);
					g.DrawLine(SystemPens.ControlDark, r.X, r.Y, r.X, r.Bottom);
				}
			}
			for (int d = 0; d < n; d++)
			{
				DateTime date = days[d].Date;
				foreach (Appointment a in info.Appointments)
				{
					if (a.EndDateTime <= date || a.StartDateTime >= date.AddDays(1)) continue;
					// Overlapping appointments are drawn over one another at the full day width in
					// this stub, where the Infragistics day view places them side by side.
					Rectangle r = AppointmentRect(a, d, n, date);
					using (Brush b = new SolidBrush(a.Selected ? apSel : apBack)) g.FillRectangle(b, r);
					g.FillRectangle(Brushes.Navy, r.X - 5, r.Y, 5, r.Height);
					g.DrawRectangle(Pens.Navy, r);
					TextRenderer.DrawText(g, a.Subject, Font, r, a.Selected ? Color.White : Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
				}
				Rectangle h = DayRect(d, n);
				h.Height = HeaderHeight;
				g.FillRectangle(date == DateTime.Today ? Brushes.Orange : SystemBrushes.Control, h);
				g.DrawRectangle(SystemPens.ControlDark, h);
				TextRenderer.DrawText(g, date.ToString("ddd d.M.", CultureInfo.CurrentCulture), Font, h, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
			g.FillRectangle(SystemBrushes.Control, 0, 0, TimeColumn, HeaderHeight);
			base.OnPaint(e);
		}

		// Hit test used by UIElement.ElementFromPoint: an appointment, else a time slot inside its day.
		UIElement HitTest(Point pt)
		{
			List<VisibleDay> days = Days();
			int n = days.Count;
			for (int d = 0; d < n; d++)
			{
				Rectangle dr = DayRect(d, n);
				if (!dr.Contains(pt)) continue;
				DayUIElement de = new DayUIElement(this, dr, UIElement, days[d].Date);
				foreach (Appointment a in info.Appointments)
				{
					if (a.EndDateTime <= days[d].Date || a.StartDateTime >= days[d].Date.AddDays(1)) continue;
					Rectangle r = AppointmentRect(a, d, n, days[d].Date);
					if (r.Contains(pt)) return new UIElement(this, r, de, a);
				}
				if (pt.Y < HeaderHeight) return de;
				int slot = (pt.Y - HeaderHeight) / SlotHeight + scroll.Value;
				if (slot >= SlotCount) return de;
				DateTime start = days[d].Date.AddMinutes(slot * Interval);
				return new TimeSlotUIElement(this, SlotRect(d, n, slot), de, new TimeSlot(start, start.AddMinutes(Interval)));
			}
			return UIElement;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			UIElement el = UIElement.ElementFromPoint(e.Location);
			Appointment a = (Appointment)el.GetContext(typeof(Appointment));
			TimeSlot slot = (TimeSlot)el.GetContext(typeof(TimeSlot));
			if (a != null && e.Button == MouseButtons.Left)
			{
				if ((ModifierKeys & Keys.Control) == 0) foreach (Appointment o in info.SelectedAppointments) if (o != a) o.Selected = false;
				a.Selected = true;
			}
			else if (slot != null && (e.Button == MouseButtons.Left || slot.StartTime < SelectedTimeSlotRange.first || slot.StartTime > SelectedTimeSlotRange.last))
			{
				info.SelectedAppointments.Clear();
				if ((ModifierKeys & Keys.Shift) == 0 || SelectedTimeSlotRange.first == DateTime.MinValue) anchor = slot.StartTime;
				dragging = e.Button == MouseButtons.Left;
				Select(anchor, slot.StartTime);
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!dragging) return;
			TimeSlot slot = (TimeSlot)UIElement.ElementFromPoint(e.Location).GetContext(typeof(TimeSlot));
			if (slot != null) Select(anchor, slot.StartTime);
		}

		protected override void OnMouseUp(MouseEventArgs e) { dragging = false; base.OnMouseUp(e); }

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!scroll.Enabled) return;
			scroll.Value = Math.Max(0, Math.Min(scroll.Maximum - scroll.LargeChange + 1, scroll.Value - Math.Sign(e.Delta) * 2));
			Invalidate();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode != Keys.Delete || info.SelectedAppointments.Count == 0) return;
			List<Appointment> list = new List<Appointment>();
			foreach (Appointment a in info.SelectedAppointments) list.Add(a);
			BeforeAppointmentsDeletedEventArgs args = new BeforeAppointmentsDeletedEventArgs(list.ToArray());
			if (BeforeAppointmentsDeleted != null) BeforeAppointmentsDeleted(this, args);
			if (args.Cancel) return;
			if (args.DisplayPromptMsg && MessageBox.Show("Delete the selected appointments?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
			foreach (Appointment a in list) info.Appointments.Remove(a);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	// One month of days (Monday first); clicking or dragging over days replaces the calendar info's selected range.
	public class UltraMonthViewMulti : Control, ISupportInitialize
	{
		UltraCalendarInfo info;
		Month first = new Month(DateTime.Today);
		DateTime dragStart, dragEnd;
		bool dragging;
		readonly AppearanceSlot app;

		public UltraMonthViewMulti()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			app = new AppearanceSlot(this);
			CalendarInfo = new UltraCalendarInfo();
		}
		public UltraCalendarInfo CalendarInfo
		{
			get { return info; }
			set
			{
				if (info != null) info.Changed -= InfoChanged;
				info = value ?? new UltraCalendarInfo();
				info.Changed += InfoChanged;
				if (info.SelectedDateRanges.Count > 0) first = new Month(info.SelectedDateRanges[0].StartDate);
				Invalidate();
			}
		}
		public Month FirstMonth { get { return first; } set { first = value ?? new Month(DateTime.Today); Invalidate(); } }
		public UltraCalendarLook CalendarLook { get; set; }
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		public UIElementBorderStyle BorderStyle { get; set; }
		/// <summary>
		/// Stored but ignored; the stub always paints a single month, whereas the Infragistics
		/// control lays out a grid of months from this setting.
		/// </summary>
		public int MonthDimensions { get; set; }

		void InfoChanged(object s, EventArgs e) { Invalidate(); }

		int HeaderHeight { get { return Font.Height + 4; } }
		Size Cell { get { return new Size(Math.Max(1, ClientSize.Width / 7), Math.Max(1, (ClientSize.Height - 2 * HeaderHeight) / 6)); } }
		/// <summary>
		/// The week always starts on Monday here, regardless of any first-day-of-week setting on
		/// the calendar info, which the Infragistics control follows.
		/// </summary>
		DateTime GridStart { get { int dow = ((int)first.StartDate.DayOfWeek + 6) % 7; return first.StartDate.AddDays(-dow); } }

		DateTime? DateAt(Point p)
		{
			if (p.Y < 2 * HeaderHeight) return null;
			Size c = Cell;
			int col = Math.Min(6, p.X / c.Width), row = Math.Min(5, (p.Y - 2 * HeaderHeight) / c.Height);
			return GridStart.AddDays(row * 7 + col);
		}

		bool IsSelected(DateTime d)
		{
			if (dragging) return d >= (dragStart < dragEnd ? dragStart : dragEnd) && d <= (dragStart < dragEnd ? dragEnd : dragStart);
			foreach (DateRange r in info.SelectedDateRanges) if (r.Contains(d)) return true;
			return false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			int hh = HeaderHeight;
			Size c = Cell;
			Rectangle head = new Rectangle(0, 0, ClientSize.Width, hh);
			g.FillRectangle(SystemBrushes.ActiveCaption, head);
			TextRenderer.DrawText(g, "◄", Font, new Rectangle(0, 0, hh, hh), SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			TextRenderer.DrawText(g, "►", Font, new Rectangle(head.Width - hh, 0, hh, hh), SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			TextRenderer.DrawText(g, first.StartDate.ToString("MMMM yyyy", CultureInfo.CurrentCulture), Font, head, SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			string[] names = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
			for (int i = 0; i < 7; i++)
				TextRenderer.DrawText(g, names[(i + 1) % 7].Substring(0, 1), Font, new Rectangle(i * c.Width, hh, c.Width, hh), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			for (int i = 0; i < 42; i++)
			{
				DateTime d = GridStart.AddDays(i);
				Rectangle r = new Rectangle(i % 7 * c.Width, 2 * hh + i / 7 * c.Height, c.Width, c.Height);
				bool sel = IsSelected(d);
				if (sel) g.FillRectangle(SystemBrushes.Highlight, r);
				if (d == DateTime.Today) g.DrawRectangle(Pens.Red, r.X, r.Y, r.Width - 1, r.Height - 1);
				Color fore = sel ? SystemColors.HighlightText : d.Month != first.MonthNumber ? SystemColors.GrayText : ForeColor;
				TextRenderer.DrawText(g, d.Day.ToString(), Font, r, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Y < HeaderHeight)
			{
				if (e.X < HeaderHeight) FirstMonth = new Month(first.StartDate.AddMonths(-1));
				else if (e.X > ClientSize.Width - HeaderHeight) FirstMonth = new Month(first.StartDate.AddMonths(1));
				return;
			}
			DateTime? d = DateAt(e.Location);
			if (d == null || e.Button != MouseButtons.Left) return;
			dragStart = dragEnd = d.Value;
			dragging = true;
			Capture = true;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			DateTime? d = dragging ? DateAt(e.Location) : null;
			if (d != null && d.Value != dragEnd) { dragEnd = d.Value; Invalidate(); }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!dragging) return;
			dragging = false;
			Capture = false;
			info.SelectedDateRanges.Change(new List<DateRange> { new DateRange(dragStart, dragEnd) });
			Invalidate();
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	public class DayUIElement : UIElement
	{
		internal DayUIElement(Control control, Rectangle rect, UIElement parent, DateTime date) : base(control, rect, parent) { Date = date; }
		public DateTime Date { get; private set; }
	}

	public class TimeSlotUIElement : UIElement
	{
		internal TimeSlotUIElement(Control control, Rectangle rect, UIElement parent, TimeSlot slot) : base(control, rect, parent, slot) { }
	}
}
