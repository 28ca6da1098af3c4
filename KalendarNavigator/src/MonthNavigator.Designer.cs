namespace KalendarNavigator
{
    partial class MonthNavigator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti kalendar;
        private Infragistics.Win.Misc.UltraButton btnWeekMinus;
        private Infragistics.Win.Misc.UltraButton btnWeek;
        private Infragistics.Win.Misc.UltraButton btnWeekPlus;
        private Infragistics.Win.Misc.UltraButton btnToday;
    }
}
