/*
 * A WinForms control that pairs a multi-month calendar with four buttons which replace its
 * selection with a Monday-to-Sunday week (previous, current or next) or with today. Each button
 * handler only calls a public Set method, so hosting code can trigger the same changes. Each Set
 * method works the same way: clear the calendar's selected ranges, add one new range, then set
 * FirstMonth to the month where that range starts. The week methods build the new week from the
 * start of the first selected range, so a range must already be selected. MonthView hands out the
 * calendar itself.
 */
using System;

namespace KalendarNavigator
{
    public partial class MonthNavigator : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Konstruktor kontrole
        /// </summary>
        public MonthNavigator()
        {
            // Dispose only disposes components when it is non-null, and InitializeComponent here
            // never assigns it.
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Polje sa rasponima dana
        /// </summary>
        Infragistics.Win.UltraWinSchedule.SelectedDateRanges sdr;

        /// <summary>
        /// Obavlja osnovne konfiguracije komponenti kao i zapisuje
        /// temeljne prevedene tekstove u komponente
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance calendarAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance btnMonthMinusAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance btnMonthAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance btnMonthPlusAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance btnTodayAppearance = new Infragistics.Win.Appearance();
            this.kalendar = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.btnWeekMinus = new Infragistics.Win.Misc.UltraButton();
            this.btnWeek = new Infragistics.Win.Misc.UltraButton();
            this.btnWeekPlus = new Infragistics.Win.Misc.UltraButton();
            this.btnToday = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.kalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // kalendar
            // 
            calendarAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            calendarAppearance.ForeColor = System.Drawing.Color.Black;
            this.kalendar.Appearance = calendarAppearance;
            this.kalendar.BackColor = System.Drawing.SystemColors.Window;
            this.kalendar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.kalendar.Location = new System.Drawing.Point(0, 0);
            this.kalendar.Name = "kalendar";
            this.kalendar.Size = new System.Drawing.Size(126, 110);
            this.kalendar.TabIndex = 0;
            // 
            // btnWeekMinus
            // 
            this.btnWeekMinus.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            btnMonthMinusAppearance.BackColor = System.Drawing.Color.Lavender;
            btnMonthMinusAppearance.ForeColor = System.Drawing.Color.Black;
            this.btnWeekMinus.Appearance = btnMonthMinusAppearance;
            this.btnWeekMinus.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnWeekMinus.Location = new System.Drawing.Point(128, 0);
            this.btnWeekMinus.Name = "btnWeekMinus";
            this.btnWeekMinus.Size = new System.Drawing.Size(40, 28);
            this.btnWeekMinus.SupportThemes = false;
            this.btnWeekMinus.TabIndex = 1;
            this.btnWeekMinus.Text = "tjedan -";
            this.btnWeekMinus.Click += new System.EventHandler(this.btnWeekMinus_Click);
            // 
            // btnWeek
            // 
            this.btnWeek.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            btnMonthAppearance.BackColor = System.Drawing.Color.Lavender;
            btnMonthAppearance.ForeColor = System.Drawing.Color.Black;
            this.btnWeek.Appearance = btnMonthAppearance;
            this.btnWeek.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnWeek.Location = new System.Drawing.Point(128, 28);
            this.btnWeek.Name = "btnWeek";
            this.btnWeek.Size = new System.Drawing.Size(40, 24);
            this.btnWeek.SupportThemes = false;
            this.btnWeek.TabIndex = 2;
            this.btnWeek.Text = "tjedan";
            this.btnWeek.Click += new System.EventHandler(this.btnWeek_Click);
            // 
            // btnWeekPlus
            // 
            this.btnWeekPlus.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            btnMonthPlusAppearance.BackColor = System.Drawing.Color.Lavender;
            btnMonthPlusAppearance.ForeColor = System.Drawing.Color.Black;
            this.btnWeekPlus.Appearance = btnMonthPlusAppearance;
            this.btnWeekPlus.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnWeekPlus.Location = new System.Drawing.Point(128, 52);
            this.btnWeekPlus.Name = "btnWeekPlus";
            this.btnWeekPlus.Size = new System.Drawing.Size(40, 28);
            this.btnWeekPlus.SupportThemes = false;
            this.btnWeekPlus.TabIndex = 3;
            this.btnWeekPlus.Text = "tjedan +";
            this.btnWeekPlus.Click += new System.EventHandler(this.btnWeekPlus_Click);
            // 
            // btnToday
            // 
            this.btnToday.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            btnTodayAppearance.BackColor = System.Drawing.Color.Lavender;
            btnTodayAppearance.ForeColor = System.Drawing.Color.Black;
            this.btnToday.Appearance = btnTodayAppearance;
            this.btnToday.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnToday.Location = new System.Drawing.Point(128, 84);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(40, 24);
            this.btnToday.SupportThemes = false;
            this.btnToday.TabIndex = 4;
            this.btnToday.Text = "danas";
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // MonthNavigator
            // 
            this.Controls.Add(this.btnToday);
            this.Controls.Add(this.btnWeekPlus);
            this.Controls.Add(this.btnWeek);
            this.Controls.Add(this.btnWeekMinus);
            this.Controls.Add(this.kalendar);
            this.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "MonthNavigator";
            this.Size = new System.Drawing.Size(168, 110);
            ((System.ComponentModel.ISupportInitialize)(this.kalendar)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Postavlja tjedan kao tjedan prije aktivacije.
        /// </summary>
        public void SetWeekMinus()
        {
            // Going back seven days keeps the same weekday, so the week built below is the one
            // before the current selection.
            DateTime Poc = this.kalendar.CalendarInfo.SelectedDateRanges[0].StartDate - new TimeSpan(7, 0, 0, 0);
            // DayOfWeek gives Sunday as 0; mapping it to 7 makes Monday 1 through Sunday 7, so
            // weeks run Monday to Sunday.
            int DOW = (int)Poc.DayOfWeek;
            if (DOW == 0) DOW = 7;
            sdr = this.kalendar.CalendarInfo.SelectedDateRanges;
            sdr.Clear();
            // Wednesday (DOW 3) gives a range from two days earlier (Monday) to four days later
            // (Sunday); a Sunday (DOW 7) gives Monday six days earlier through that Sunday.
            sdr.Add(Poc - new TimeSpan(DOW - 1, 0, 0, 0), Poc + new TimeSpan(7 - DOW, 0, 0, 0));
            // The calendar scrolls to the month where the week begins, even when the week ends in
            // the next month.
            this.kalendar.FirstMonth = this.kalendar.CalendarInfo.GetMonth(sdr[0].StartDate);
        }

        /// <summary>
        /// Odabire prethodni tjedan
        /// </summary>
        /// <param name="sender">Objekt pozivatelja.</param>
        /// <param name="e">Parametre pozivatelja.</param>
        private void btnWeekMinus_Click(object sender, EventArgs e)
        {
            SetWeekMinus();
        }

        /// <summary>
        /// Odabire cijeli tjedan (ponedjeljak - nedjelja) odabranog dana
        /// </summary>
        public void SetWeek()
        {
            // The weekday comes from the selection start itself, so calling this again keeps the
            // same week.
            int DOW = (int)this.kalendar.CalendarInfo.SelectedDateRanges[0].StartDate.DayOfWeek;
            if (DOW == 0) DOW = 7;
            sdr = this.kalendar.CalendarInfo.SelectedDateRanges;
            DateTime Poc = sdr[0].StartDate;
            sdr.Clear();
            sdr.Add(Poc - new TimeSpan(DOW - 1, 0, 0, 0), Poc + new TimeSpan(7 - DOW, 0, 0, 0));
            // The calendar shows the month of the week's Monday first.
            this.kalendar.FirstMonth = this.kalendar.CalendarInfo.GetMonth(sdr[0].StartDate);
        }

        /// <summary>
        /// Odabire cijeli tjedan odabranog dana
        /// </summary>
        /// <param name="sender">Objekt pozivatelja.</param>
        /// <param name="e">Parametre pozivatelja.</param>
        private void btnWeek_Click(object sender, EventArgs e)
        {
            SetWeek();
        }
        /// <summary>
        /// Postavlja tjedan kao tjedan nakon aktivacije.
        /// </summary>
        public void SetWeekPlus()
        {
            // The seven-day shift forward mirrors SetWeekMinus and selects the following week.
            DateTime Poc = this.kalendar.CalendarInfo.SelectedDateRanges[0].StartDate + new TimeSpan(7, 0, 0, 0);
            int DOW = (int)Poc.DayOfWeek;
            if (DOW == 0) DOW = 7;
            sdr = this.kalendar.CalendarInfo.SelectedDateRanges;
            sdr.Clear();
            sdr.Add(Poc - new TimeSpan(DOW - 1, 0, 0, 0), Poc + new TimeSpan(7 - DOW, 0, 0, 0));
            // If the new Monday falls in a later month, the calendar shows that month first.
            this.kalendar.FirstMonth = this.kalendar.CalendarInfo.GetMonth(sdr[0].StartDate);
        }

        /// <summary>
        /// Odabire sljedeći tjedan
        /// </summary>
        /// <param name="sender">Objekt pozivatelja.</param>
        /// <param name="e">Parametre pozivatelja.</param>
        private void btnWeekPlus_Click(object sender, EventArgs e)
        {
            SetWeekPlus();
        }



        /// <summary>
        /// Postavlja današnji dan kao odabrani
        /// </summary>
        public void SetToday()
        {
            // The shared sdr field is reassigned here, as in every Set method, so it always refers
            // to the calendar's live collection.
            sdr = this.kalendar.CalendarInfo.SelectedDateRanges;
            sdr.Clear();
            // The range runs from today's midnight to one millisecond later, so it covers only
            // today's date.
            sdr.Add(DateTime.Now.Date, DateTime.Now.Date.AddMilliseconds(1));
            this.kalendar.FirstMonth = this.kalendar.CalendarInfo.GetMonth(sdr[0].StartDate);
        }

        /// <summary>
        /// Svrha dogadjaja jeste postavljanje tekuceg dana kao dana aktivacije .
        /// </summary>
        /// <param name="sender">Objekt pozivatelja.</param>
        /// <param name="e">Parametre pozivatelja.</param>
        private void btnToday_Click(object sender, EventArgs e)
        {
            SetToday();
        }
    
        /// <summary>
        /// Referenca na objekt kalendara
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti MonthView
        {
            get
            {
                // Callers get the calendar itself, not a copy, so their changes affect this
                // control.
                return kalendar;
            }
        }

        /// <summary>
        /// Oslobadja resurse koji su zauzeti
        /// </summary>
        /// <param name="disposing">Postavlja se na true ako treba osloboditi managed resurse.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base control still releases its own resources, whether or not components was
            // disposed.
            base.Dispose(disposing);
        }
    }
}
