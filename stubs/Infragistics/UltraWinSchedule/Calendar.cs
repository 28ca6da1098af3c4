// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinSchedule: the calendar info (appointments, selected date ranges), its look, the date combo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	public enum TimeSlotInterval { OneMinute = 1, TwoMinutes = 2, FiveMinutes = 5, SixMinutes = 6, TenMinutes = 10, FifteenMinutes = 15, TwentyMinutes = 20, ThirtyMinutes = 30, SixtyMinutes = 60 }

	public class Appointment
	{
		bool selected;
		internal UltraCalendarInfo owner;
		public Appointment() { }
		public Appointment(DateTime startDateTime, DateTime endDateTime) { StartDateTime = startDateTime; EndDateTime = endDateTime; }
		public DateTime StartDateTime { get; set; }
		public DateTime EndDateTime { get; set; }
		public string Subject { get; set; }
		public string Description { get; set; }
		public string Location { get; set; }
		public string OwnerKey { get; set; }
		public object Tag { get; set; }
		public object BindingListObject { get; internal set; }
		public bool AllDayEvent { get; set; }
		public Appearance Appearance { get; set; }
		public bool Selected
		{
			get { return selected; }
			set
			{
				if (selected == value) return;
				if (owner == null) { selected = value; return; }
				if (value) owner.SelectedAppointments.Add(this); else owner.SelectedAppointments.Remove(this);
			}
		}
		internal void SetSelected(bool value) { selected = value; }
		public override string ToString() { return Subject; }
	}

	public class AppointmentsCollection : IEnumerable
	{
		internal readonly List<Appointment> list = new List<Appointment>();
		readonly UltraCalendarInfo owner;
		internal AppointmentsCollection(UltraCalendarInfo owner) { this.owner = owner; }
		public int Count { get { owner.EnsureBound(); return list.Count; } }
		public Appointment this[int i] { get { owner.EnsureBound(); return list[i]; } }
		public Appointment Add(DateTime start, DateTime end, string subject) { Appointment a = new Appointment(start, end) { Subject = subject }; Add(a); return a; }
		public Appointment Add(DateTime start, string subject) { return Add(start, start.AddMinutes(30), subject); }
		public int Add(Appointment a) { owner.EnsureBound(); a.owner = owner; list.Add(a); owner.OnChanged(); return list.Count - 1; }
		public void Remove(Appointment a) { owner.EnsureBound(); a.Selected = false; list.Remove(a); owner.OnChanged(); }
		public void Clear() { owner.SelectedAppointments.Clear(); list.Clear(); owner.OnChanged(); }
		public IEnumerator GetEnumerator() { owner.EnsureBound(); return list.ToArray().GetEnumerator(); }
	}

	public class SelectedAppointmentsCollection : IEnumerable
	{
		readonly List<Appointment> list = new List<Appointment>();
		readonly UltraCalendarInfo owner;
		internal SelectedAppointmentsCollection(UltraCalendarInfo owner) { this.owner = owner; }
		public int Count { get { owner.EnsureBound(); return list.Count; } }
		public Appointment this[int i] { get { owner.EnsureBound(); return list[i]; } }
		public void Add(Appointment a) { if (list.Contains(a)) return; list.Add(a); a.SetSelected(true); owner.OnSelectedAppointmentsChanged(); }
		public void Remove(Appointment a) { if (!list.Remove(a)) return; a.SetSelected(false); owner.OnSelectedAppointmentsChanged(); }
		public void Clear() { if (list.Count == 0) return; foreach (Appointment a in list) a.SetSelected(false); list.Clear(); owner.OnSelectedAppointmentsChanged(); }
		public bool Contains(Appointment a) { return list.Contains(a); }
		internal void Keep(Predicate<Appointment> stays) { list.RemoveAll(a => !stays(a)); }
		internal void AddSilently(Appointment a) { list.Add(a); a.SetSelected(true); }
		public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
	}

	public class DateRange
	{
		public DateRange(DateTime startDate, DateTime endDate) { StartDate = startDate.Date; EndDate = endDate.Date; if (EndDate < StartDate) { DateTime t = StartDate; StartDate = EndDate; EndDate = t; } }
		public DateTime StartDate { get; private set; }
		public DateTime EndDate { get; private set; }
		public bool Contains(DateTime date) { return date.Date >= StartDate && date.Date <= EndDate; }
	}

	// The selected dates as whole-day ranges. Clear and Add raise the owner's BeforeSelectedDateRangeChange
	// (which may cancel) and AfterSelectedDateRangeChange.
	public class SelectedDateRanges : IEnumerable
	{
		internal readonly List<DateRange> list = new List<DateRange>();
		readonly UltraCalendarInfo owner;
		internal SelectedDateRanges(UltraCalendarInfo owner) { this.owner = owner; }
		public int Count { get { return list.Count; } }
		public DateRange this[int i] { get { return list[i]; } }
		public DateRange Add(DateTime date) { return Add(date, date); }
		public DateRange Add(DateTime startDate, DateTime endDate)
		{
			DateRange r = new DateRange(startDate, endDate);
			List<DateRange> next = new List<DateRange>(list) { r };
			return Change(next) ? r : null;
		}
		public void Clear() { if (list.Count > 0 || owner != null) Change(new List<DateRange>()); }
		public int SelectedDaysCount { get { int n = 0; foreach (DateTime d in Days) n++; return n; } }
		internal IEnumerable<DateTime> Days
		{
			get
			{
				SortedSet<DateTime> days = new SortedSet<DateTime>();
				foreach (DateRange r in list) for (DateTime d = r.StartDate; d <= r.EndDate; d = d.AddDays(1)) days.Add(d);
				return days;
			}
		}
		internal bool Change(List<DateRange> next)
		{
			if (owner != null && !owner.OnBeforeSelectedDateRangeChange(next)) return false;
			list.Clear();
			list.AddRange(next);
			if (owner != null) owner.OnAfterSelectedDateRangeChange();
			return true;
		}
		internal static SelectedDateRanges Detached(List<DateRange> ranges) { SelectedDateRanges s = new SelectedDateRanges(null); s.list.AddRange(ranges); return s; }
		public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
	}

	public class Day
	{
		internal Day(DateTime date) { Date = date.Date; }
		public DateTime Date { get; private set; }
		public System.DayOfWeek DayOfWeek { get { return Date.DayOfWeek; } }
		public int DayOfMonth { get { return Date.Day; } }
	}

	public class Month
	{
		internal Month(DateTime date) { StartDate = new DateTime(date.Year, date.Month, 1); }
		public DateTime StartDate { get; private set; }
		public int MonthNumber { get { return StartDate.Month; } }
		public int Year { get { return StartDate.Year; } }
		public int DaysInMonth { get { return DateTime.DaysInMonth(Year, MonthNumber); } }
	}

	public class DayOfWeek
	{
		public DayOfWeek(System.DayOfWeek day) { Day = day; }
		public System.DayOfWeek Day { get; private set; }
		public bool IsWorkDay { get; set; }
		public string LongDescription { get; set; }
		public string ShortDescription { get; set; }
	}

	public class DaysOfWeekCollection : List<DayOfWeek> { }

	public class AppointmentsDataBinding
	{
		internal UltraCalendarInfo owner;
		object source;
		string member;
		public object DataSource { get { return source; } set { source = value; owner.Rebind(); } }
		public string DataMember { get { return member; } set { member = value; owner.Rebind(); } }
		public Control BindingContextControl { get; set; }
		public string StartDateTimeMember { get; set; }
		public string EndDateTimeMember { get; set; }
		public string SubjectMember { get; set; }
		public string DescriptionMember { get; set; }
		public string OwnerKeyMember { get; set; }
		public string RecurrenceMember { get; set; }
		public string LocationMember { get; set; }
		public string AllDayEventMember { get; set; }
		public string DataKeyMember { get; set; }
	}

	public class OwnersDataBinding
	{
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public Control BindingContextControl { get; set; }
		public string KeyMember { get; set; }
		public string NameMember { get; set; }
	}

	public class BeforeSelectedDateRangeChangeEventArgs : CancelEventArgs
	{
		public BeforeSelectedDateRangeChangeEventArgs(SelectedDateRanges newSelectedDateRanges) { NewSelectedDateRanges = newSelectedDateRanges; }
		public SelectedDateRanges NewSelectedDateRanges { get; private set; }
	}
	public delegate void BeforeSelectedDateRangeChangeEventHandler(object sender, BeforeSelectedDateRangeChangeEventArgs e);

	public class CancelableAppointmentEventArgs : CancelEventArgs
	{
		public CancelableAppointmentEventArgs(Appointment appointment) { Appointment = appointment; }
		public Appointment Appointment { get; private set; }
	}
	public class CancelableAppointmentsEventArgs : CancelEventArgs
	{
		public CancelableAppointmentsEventArgs(Appointment[] appointments) { Appointments = appointments; }
		public Appointment[] Appointments { get; private set; }
	}
	public class BeforeAppointmentsDeletedEventArgs : CancelEventArgs
	{
		public BeforeAppointmentsDeletedEventArgs(Appointment[] appointments) { Appointments = appointments; DisplayPromptMsg = true; }
		public Appointment[] Appointments { get; private set; }
		public bool DisplayPromptMsg { get; set; }
	}
	public delegate void BeforeAppointmentEditedEventHandler(object sender, CancelableAppointmentEventArgs e);
	public delegate void BeforeAppointmentsMovedEventHandler(object sender, CancelableAppointmentsEventArgs e);
	public delegate void BeforeAppointmentsDeletedEventHandler(object sender, BeforeAppointmentsDeletedEventArgs e);
	public delegate void AfterTimeSlotSelectionChangedEventHandler(object sender, EventArgs e);

	// Holds the appointments (bound through DataBindingsForAppointments, rebuilt when the list changes) and the
	// selection shared by the views that use it.
	public class UltraCalendarInfo : Component, ISupportInitialize
	{
		IList boundList;
		bool dirty;
		Day activeDay = new Day(DateTime.Today);
		internal event EventHandler Changed;

		public UltraCalendarInfo()
		{
			Appointments = new AppointmentsCollection(this);
			SelectedAppointments = new SelectedAppointmentsCollection(this);
			SelectedDateRanges = new SelectedDateRanges(this);
			DataBindingsForAppointments = new AppointmentsDataBinding { owner = this };
		}
		public UltraCalendarInfo(IContainer container) : this() { if (container != null) container.Add(this); }

		public AppointmentsCollection Appointments { get; private set; }
		public SelectedAppointmentsCollection SelectedAppointments { get; private set; }
		public SelectedDateRanges SelectedDateRanges { get; private set; }
		public AppointmentsDataBinding DataBindingsForAppointments { get; private set; }
		public OwnersDataBinding DataBindingsForOwners { get; } = new OwnersDataBinding();
		public DaysOfWeekCollection DaysOfWeek { get; } = new DaysOfWeekCollection();
		public bool AllowAllDayEvents { get; set; }
		public bool AppointmentActionsEnabled { get; set; }
		public System.DayOfWeek FirstDayOfWeek { get; set; } = System.DayOfWeek.Monday;
		public Day ActiveDay { get { return activeDay; } set { activeDay = value ?? new Day(DateTime.Today); OnChanged(); } }
		public DateTime ActiveDate { get { return activeDay.Date; } set { ActiveDay = new Day(value); } }
		/// <summary>
		/// The create argument is ignored here and a new Day is returned for every call, so two
		/// calls for the same date give different objects; Infragistics keeps one Day per date and
		/// can return null when create is false and that day does not exist yet.
		/// </summary>
		public Day GetDay(DateTime date, bool create) { return new Day(date); }
		public Month GetMonth(DateTime date) { return new Month(date); }

		public event BeforeSelectedDateRangeChangeEventHandler BeforeSelectedDateRangeChange;
		public event EventHandler AfterSelectedDateRangeChange;
		public event EventHandler AfterSelectedAppointmentsChange;
		public event EventHandler AfterActiveDayChanged;

		internal bool OnBeforeSelectedDateRangeChange(List<DateRange> next)
		{
			if (BeforeSelectedDateRangeChange == null) return true;
			BeforeSelectedDateRangeChangeEventArgs e = new BeforeSelectedDateRangeChangeEventArgs(SelectedDateRanges.Detached(next));
			BeforeSelectedDateRangeChange(this, e);
			return !e.Cancel;
		}
		internal void OnAfterSelectedDateRangeChange()
		{
			if (SelectedDateRanges.Count > 0 && !SelectedDateRanges[0].Contains(activeDay.Date)) { activeDay = new Day(SelectedDateRanges[0].StartDate); if (AfterActiveDayChanged != null) AfterActiveDayChanged(this, EventArgs.Empty); }
			if (AfterSelectedDateRangeChange != null) AfterSelectedDateRangeChange(this, EventArgs.Empty);
			OnChanged();
		}
		internal void OnSelectedAppointmentsChanged()
		{
			if (AfterSelectedAppointmentsChange != null) AfterSelectedAppointmentsChange(this, EventArgs.Empty);
			OnChanged();
		}
		internal void OnChanged() { EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); }

		internal void Rebind()
		{
			if (boundList is IBindingList) ((IBindingList)boundList).ListChanged -= ListChanged;
			boundList = null;
			AppointmentsDataBinding b = DataBindingsForAppointments;
			if (b.DataSource == null) return;
			boundList = b.BindingContextControl != null && b.BindingContextControl.BindingContext != null
				? ((CurrencyManager)b.BindingContextControl.BindingContext[b.DataSource, b.DataMember ?? ""]).List
				: ListBindingHelper.GetList(b.DataSource, b.DataMember) as IList;
			if (boundList is IBindingList) ((IBindingList)boundList).ListChanged += ListChanged;
			dirty = true;
			OnChanged();
		}

		void ListChanged(object sender, ListChangedEventArgs e) { dirty = true; OnChanged(); }

		// Rebuilds the bound appointments from the list; selected ones stay selected when their owner key remains.
		internal void EnsureBound()
		{
			if (!dirty || boundList == null) return;
			dirty = false;
			AppointmentsDataBinding b = DataBindingsForAppointments;
			PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(boundList);
			Func<object, string, object> get = (item, member) =>
			{
				PropertyDescriptor p = string.IsNullOrEmpty(member) ? null : props.Find(member, true);
				object v = p == null ? null : p.GetValue(item);
				return v == DBNull.Value ? null : v;
			};
			List<string> selectedKeys = new List<string>();
			foreach (Appointment a in SelectedAppointments) selectedKeys.Add(a.OwnerKey + "|" + a.StartDateTime.Ticks);
			int before = selectedKeys.Count;
			List<Appointment> list = Appointments.list;
			foreach (Appointment a in list) a.SetSelected(false);
			list.Clear();
			SelectedAppointments.Keep(a => false);
			foreach (object item in boundList)
			{
				object start = get(item, b.StartDateTimeMember);
				if (!(start is DateTime)) continue;
				object end = get(item, b.EndDateTimeMember);
				// Only the start, end, owner key, subject and description members are read here;
				// the location, all-day, recurrence and data key members are set on the binding
				// but ignored by this stub, whereas Infragistics fills those appointment fields
				// from the bound row too.
				object key = get(item, b.OwnerKeyMember), subject = get(item, b.SubjectMember), desc = get(item, b.DescriptionMember);
				Appointment a = new Appointment((DateTime)start, end is DateTime ? (DateTime)end : (DateTime)start)
				{
					Subject = subject == null ? null : subject.ToString(),
					Description = desc == null ? null : desc.ToString(),
					OwnerKey = key == null ? null : key.ToString(),
					BindingListObject = item,
					owner = this
				};
				list.Add(a);
				if (selectedKeys.Contains(a.OwnerKey + "|" + a.StartDateTime.Ticks)) SelectedAppointments.AddSilently(a);
			}
			if (before != SelectedAppointments.Count) OnSelectedAppointmentsChanged();
		}

		public void BeginInit() { }
		public void EndInit() { Rebind(); }
	}

	public class UltraCalendarLook : Component
	{
		public UltraCalendarLook() { }
		public UltraCalendarLook(IContainer container) { if (container != null) container.Add(this); }
		public AppearancesCollection Appearances { get; } = new AppearancesCollection();
		public Appearance AppointmentAppearance { get; set; }
		public Appearance SelectedAppointmentAppearance { get; set; }
		public Appearance DayHeaderAppearance { get; set; }
		public Appearance DayAppearance { get; set; }
		public Appearance ActiveDayAppearance { get; set; }
		public Appearance SelectedDayAppearance { get; set; }
		public Appearance TodayAppearance { get; set; }
		public Appearance WeekHeaderAppearance { get; set; }
		public Appearance MonthHeaderAppearance { get; set; }
		public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }
		public bool FlatMode { get; set; }
	}

	// A date picker whose Value is the boxed date, today's until set.
	public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
	{
		readonly AppearanceSlot app;
		public UltraCalendarCombo() { app = new AppearanceSlot(this); Format = DateTimePickerFormat.Short; base.Value = DateTime.Today; }
		public Appearance Appearance { get { return app.Get(); } set { app.Set(value); } }
		/// <summary>
		/// A value that is not a DateTime, null included, is ignored and the previous date stays
		/// shown; the Infragistics combo accepts null and then shows an empty date.
		/// </summary>
		public new object Value { get { return base.Value; } set { if (value is DateTime) base.Value = (DateTime)value; } }
		/// <summary>
		/// Buttons added here are kept but never drawn or clicked in this stub, unlike the
		/// Infragistics combo, which shows them under its dropdown calendar.
		/// </summary>
		public DateButtonsCollection DateButtons { get; } = new DateButtonsCollection();
		public int NonAutoSizeHeight { get; set; }
		public UltraCalendarInfo CalendarInfo { get; set; }
		public UltraCalendarLook CalendarLook { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class DateButtonsCollection : List<Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton> { }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	public enum DateButtonType { Date, Today, None }

	public class DateButton
	{
		public string Caption { get; set; }
		public string Key { get; set; }
		public DateButtonType Type { get; set; }
		public DateTime Date { get; set; }
	}
}
