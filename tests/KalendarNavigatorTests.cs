using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using KalendarNavigator;
using Xunit;

namespace Tests
{
	// 005's EmisijaModule hands its calendar info (with a date selected) to the navigator's month view and
	// moves the selection with "tjedan -", "tjedan", "tjedan +" and "danas"; each must select a whole
	// Monday-to-Sunday week (or today) and raise BeforeSelectedDateRangeChange with the new range.
	public class KalendarNavigatorTests
	{
		[Fact]
		public void WeekButtonsSelectMondayToSundayWeeksAndTodaySelectsToday()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			info.SelectedDateRanges.Add(new DateTime(2024, 6, 2), new DateTime(2024, 6, 2));
			List<string> seen = new List<string>();
			info.BeforeSelectedDateRangeChange += (s, e) =>
			{
				if (e.NewSelectedDateRanges.Count > 0)
					seen.Add(e.NewSelectedDateRanges[0].StartDate.ToString("dd.MM.") + "-" + e.NewSelectedDateRanges[0].EndDate.ToString("dd.MM."));
			};
			MonthNavigator nav = new MonthNavigator();
			nav.MonthView.CalendarInfo = info;

			// A Sunday belongs to the week that started on the Monday before it.
			nav.SetWeek();
			AssertRange(info, new DateTime(2024, 5, 27), new DateTime(2024, 6, 2));
			nav.SetWeekPlus();
			AssertRange(info, new DateTime(2024, 6, 3), new DateTime(2024, 6, 9));
			nav.SetWeekMinus();
			nav.SetWeekMinus();
			AssertRange(info, new DateTime(2024, 5, 20), new DateTime(2024, 5, 26));
			Assert.Equal(5, nav.MonthView.FirstMonth.MonthNumber);
			Assert.Equal(new[] { "27.05.-02.06.", "03.06.-09.06.", "27.05.-02.06.", "20.05.-26.05." }, seen.ToArray());

			nav.SetToday();
			AssertRange(info, DateTime.Today, DateTime.Today);
		}

		static void AssertRange(UltraCalendarInfo info, DateTime start, DateTime end)
		{
			Assert.Equal(1, info.SelectedDateRanges.Count);
			Assert.Equal(start, info.SelectedDateRanges[0].StartDate);
			Assert.Equal(end, info.SelectedDateRanges[0].EndDate);
		}
	}
}
