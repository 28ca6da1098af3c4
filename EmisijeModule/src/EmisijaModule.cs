/*
 * Shows broadcast shows as appointments in an hourly day view for a selected date range and lets
 * the user create, edit and delete them through an injected controller. The constructor reads
 * permission flags and selects the last seven days; Load embeds a list form on the hidden tab,
 * links the month navigator to the same calendar info and registers RefreshEmisije under
 * "Emisije". Each range change goes through RefreshCalendar, which reloads the show rows, the
 * per-hour playback counts and the per-hour type counts used by the slot DrawFilter. Toolbar and
 * module-controller clicks share one switch; after a successful change it refreshes the "Emisije"
 * and "Quadero" views and reselects the show. ChangeToolbars keeps tool visibility and the context
 * menu in step with the appointment selection.
 */
using System;
using Modules;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using BelveTro.Common;
using EmisijeModule.Controllers;
using EmisijeModule.Data;
using BelveTro;
using KalendarNavigator;
using BelveTro.Common.UI;
using BelveTro.UI;

using EmisijeModule.UI;



namespace EmisijeModule
{
	/// <summary>
	/// Summary description for frmEmisijeView.
	/// </summary>
	public class EmisijaModule : System.Windows.Forms.Form
	{

		/// <summary>
		/// Delete and Edit are called through the interface, but Add and AddFromLog cast it to
		/// Controllers.Emisije, so any other IController throws InvalidCastException on those two
		/// paths.
		/// </summary>
		private IController _emisijaController;

		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabEmisije;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Hourly day view bound to kalendarInfo; its DrawFilter is replaced on every
        /// RefreshCalendar.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.UltraDayView prikazTjedna;
        /// <summary>
        /// Holds the selected date ranges and the appointments bound to browseEmisije. Several
        /// handlers read SelectedDateRanges[0] and throw if no range is selected.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo kalendarInfo;
        
        /// <summary>
        /// Filled by GetLogHoursForInterval with StartDateTime and PlaybackCount rows, then copied
        /// into _brojac.
        /// </summary>
        private System.Data.DataSet brojacSati;
        #region Brojac sati

      
        /// <summary>
        /// Keyed by hour start, valued by PlaybackCount; rebuilt from brojacSati on each reload and
        /// read by kalendar_DrawCount.
        /// </summary>
        private Hashtable _brojac = null;

        #endregion

        #region Browse dataset
        /// <summary>
        /// Appointment source: Pocetak, Zavrsetak, FormatiraniNaziv and EmisijaID are bound to
        /// start, end, subject and owner key in InitializeComponent.
        /// </summary>
        public EmisijeModule.Data.BrowseEmisijaSet browseEmisije;
        #endregion
        #region Module dataset
        /// <summary>
        /// Uses the toolbar manager as its tool set and raises ToolClicked and CompanyChangedEvent,
        /// both handled below.
        /// </summary>
        public Modules.ModuleController moduleController;
        #endregion

        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook weekViewLook;

        /// <summary>
        /// Tool keys read in ChangeToolbars and in the click switch must match the keys created in
        /// InitializeComponent, or the Tools indexer and the switch will not find them.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Bottom;
        private KalendarNavigator.MonthNavigator kalendarNavigator;
		/// <summary>
		/// Per-hour, per-type playback counts, queried row by row by kalendar_DrawCountTypes while
		/// slots are painted.
		/// </summary>
		private System.Data.DataSet typeCountData;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Permission flags: when one is false, the matching tool is hidden and its action method
        /// does nothing.
        /// </summary>
        private bool _canNovaEmisija = false;
        private bool _canlogovi = false;
        private bool _canIzmjeniEmisiju = false;
        private bool _canObrisiEmisiju = false;
        private bool _canEmisijaOdLogova = false;

		/// <summary>
		/// Permission keys are read once here. ChangeToolbars consults these flags on every
		/// selection change, so rights changed later take effect only for a new instance.
		/// </summary>
		public EmisijaModule(IController EmisijaController)
		{
			//
			// Required for Windows Form Designer support
            //
            #region permisije
            _canEmisijaOdLogova = Context.User.HasKey("stat_emisije_fromlog_new2");
            _canIzmjeniEmisiju = Context.User.HasKey("stat_emisije_edit");
            _canlogovi = Context.User.HasKey("stat_emisije_fromlog_new");
            _canNovaEmisija = Context.User.HasKey("stat_emisije_new");
            _canObrisiEmisiju = Context.User.HasKey("stat_emisije_delete");
            #endregion
			// Must run before kalendarInfo is used below, because this call creates it and wires
			// its handlers.
			InitializeComponent();

            _emisijaController = EmisijaController;

            // The initial view covers the last seven days, today included.
            kalendarInfo.SelectedDateRanges.Add(DateTime.Today.AddDays(-6), DateTime.Today);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose. The container releases the
			// components created with it here: kalendarInfo, weekViewLook, moduleController and
			// toolbar.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Form disposes its child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance("NonWorkingHours", 8772094);
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance("WorkingHours", 8772334);
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance("AllDayArea", 8772955);
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance("OdsviraniSinopsisi", 8773767);
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance("TimeSlotDescriptorAppearance", 9557273);
            Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek3 = new Infragistics.Win.UltraWinSchedule.DayOfWeek(System.DayOfWeek.Sunday);
			Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek4 = new Infragistics.Win.UltraWinSchedule.DayOfWeek(System.DayOfWeek.Saturday);
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("Day", 9922588);
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("Emisije", 10465319);
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("novaEmisija");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (EmisijaModule));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("izmjeniEmisiju");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("obrisiEmisiju");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("logovi");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Emisija od logova2");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Kalendar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextUredjivanje");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("izmjeniEmisiju");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("obrisiEmisiju");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextUnos");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("novaEmisija");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("logovi");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Emisija od logova2");
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.kalendarNavigator = new KalendarNavigator.MonthNavigator();
			this.prikazTjedna = new Infragistics.Win.UltraWinSchedule.UltraDayView();
			this.kalendarInfo = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
			this.browseEmisije = new EmisijeModule.Data.BrowseEmisijaSet();
			this.weekViewLook = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
			this.tabEmisije = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.brojacSati = new System.Data.DataSet();
			this.moduleController = new Modules.ModuleController(this.components);
			this.toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._EmisijaModule_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._EmisijaModule_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._EmisijaModule_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._EmisijaModule_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.typeCountData = new System.Data.DataSet();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.prikazTjedna)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.browseEmisije)).BeginInit();
			this.tabEmisije.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.brojacSati)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeCountData)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.kalendarNavigator);
			this.ultraTabPageControl1.Controls.Add(this.prikazTjedna);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(776, 554);
			// 
			// kalendarNavigator
			// 
			this.kalendarNavigator.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.kalendarNavigator.BackColor = System.Drawing.Color.LightSteelBlue;
			this.kalendarNavigator.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.kalendarNavigator.Location = new System.Drawing.Point(92, 280);
			this.kalendarNavigator.Name = "kalendarNavigator";
			this.kalendarNavigator.Size = new System.Drawing.Size(180, 112);
			this.kalendarNavigator.TabIndex = 4;
			// 
			// prikazTjedna
			// 
			this.prikazTjedna.AllDayEventAreaAppearance = new Infragistics.Win.LinkedAppearance(8772955);
			appearance45.BackColor = System.Drawing.Color.SteelBlue;
			appearance45.BackColor2 = System.Drawing.Color.DodgerBlue;
			appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance49.BackColor = System.Drawing.Color.LightBlue;
			appearance49.BackColor2 = System.Drawing.Color.LightSkyBlue;
			appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance63.BackColor = System.Drawing.Color.MidnightBlue;
			appearance63.BackColor2 = System.Drawing.Color.RoyalBlue;
			appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance46.BackColor = System.Drawing.Color.PowderBlue;
			appearance46.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance46.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
			appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
			appearance47.BackColor = System.Drawing.Color.SlateBlue;
			appearance47.BackColor2 = System.Drawing.Color.Navy;
			appearance47.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance47.BackColorDisabled = System.Drawing.Color.FromArgb(255, 128, 128);
			appearance47.BackColorDisabled2 = System.Drawing.Color.FromArgb(255, 128, 0);
			appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance47.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance47.BorderColor = System.Drawing.Color.FromArgb(128, 128, 255);
			appearance47.BorderColor3DBase = System.Drawing.Color.FromArgb(0, 0, 192);
			appearance47.FontData.SizeInPoints = 14F;
			appearance47.ForeColor = System.Drawing.Color.LightGray;
			this.prikazTjedna.Appearances.Add(appearance45);
			this.prikazTjedna.Appearances.Add(appearance49);
			this.prikazTjedna.Appearances.Add(appearance63);
			this.prikazTjedna.Appearances.Add(appearance46);
			this.prikazTjedna.Appearances.Add(appearance47);
			this.prikazTjedna.AutoAppointmentDialog = false;
			this.prikazTjedna.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.prikazTjedna.CalendarInfo = this.kalendarInfo;
			this.prikazTjedna.CalendarLook = this.weekViewLook;
			this.toolbar.SetContextMenuUltra(this.prikazTjedna, "ContextUnos");
			this.prikazTjedna.CurrentTimeIndicatorVisible = Infragistics.Win.DefaultableBoolean.False;
			this.prikazTjedna.Dock = System.Windows.Forms.DockStyle.Fill;
			this.prikazTjedna.FlatMode = true;
			this.prikazTjedna.IdleTimeBarColor = System.Drawing.Color.Empty;
			this.prikazTjedna.Location = new System.Drawing.Point(0, 0);
			this.prikazTjedna.MinimumVisibleTimeSlots = 24;
			this.prikazTjedna.Name = "prikazTjedna";
			this.prikazTjedna.NonWorkingHourTimeSlotAppearance = new Infragistics.Win.LinkedAppearance(8772094);
			this.prikazTjedna.Size = new System.Drawing.Size(776, 554);
			this.prikazTjedna.TabIndex = 2;
			this.prikazTjedna.TimeSlotDescriptorAppearance = new Infragistics.Win.LinkedAppearance(9557273);
			this.prikazTjedna.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.SixtyMinutes;
			this.prikazTjedna.WorkingHourTimeSlotAppearance = new Infragistics.Win.LinkedAppearance(8772334);
			this.prikazTjedna.BeforeAppointmentsMoved += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentsMovedEventHandler(this.prikazTjedna_BeforeAppointmentsMoved);
			this.prikazTjedna.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.prikazTjedna_BeforeAppointmentEdited);
			this.prikazTjedna.MouseDown += new System.Windows.Forms.MouseEventHandler(this.prikazTjedna_MouseDown);
			this.prikazTjedna.DoubleClick += new System.EventHandler(this.prikazTjedna_DoubleClick);
			this.prikazTjedna.AfterTimeSlotSelectionChanged += new Infragistics.Win.UltraWinSchedule.AfterTimeSlotSelectionChangedEventHandler(this.prikazTjedna_AfterTimeSlotSelectionChanged);
			this.prikazTjedna.BeforeAppointmentsDeleted += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentsDeletedEventHandler(this.prikazTjedna_BeforeAppointmentsDeleted);
			// 
			// kalendarInfo
			// 
			this.kalendarInfo.AllowAllDayEvents = false;
			this.kalendarInfo.AppointmentActionsEnabled = false;
			// 
			// kalendarInfo.DataBindingsForAppointments
			// 
			this.kalendarInfo.DataBindingsForAppointments.BindingContextControl = this;
			this.kalendarInfo.DataBindingsForAppointments.DataMember = "BrowseEmisijeDataSet";
			this.kalendarInfo.DataBindingsForAppointments.DataSource = this.browseEmisije;
			this.kalendarInfo.DataBindingsForAppointments.DescriptionMember = "";
			this.kalendarInfo.DataBindingsForAppointments.EndDateTimeMember = "Zavrsetak";
			this.kalendarInfo.DataBindingsForAppointments.OwnerKeyMember = "EmisijaID";
			this.kalendarInfo.DataBindingsForAppointments.RecurrenceMember = "";
			this.kalendarInfo.DataBindingsForAppointments.StartDateTimeMember = "Pocetak";
			this.kalendarInfo.DataBindingsForAppointments.SubjectMember = "FormatiraniNaziv";
			// 
			// kalendarInfo.DataBindingsForOwners
			// 
			this.kalendarInfo.DataBindingsForOwners.BindingContextControl = this;
			this.kalendarInfo.DataBindingsForOwners.DataSource = this.browseEmisije;
			// 
			// kalendarInfo.DaysOfWeek
			// 
			dayOfWeek3.IsWorkDay = true;
			dayOfWeek4.IsWorkDay = true;
			this.kalendarInfo.DaysOfWeek.Add(dayOfWeek3);
			this.kalendarInfo.DaysOfWeek.Add(dayOfWeek4);
			this.kalendarInfo.BeforeSelectedDateRangeChange += new Infragistics.Win.UltraWinSchedule.BeforeSelectedDateRangeChangeEventHandler(this.kalendarInfo_BeforeSelectedDateRangeChange);
			this.kalendarInfo.AfterSelectedAppointmentsChange += new System.EventHandler(this.kalendarInfo_AfterSelectedAppointmentsChange);
			// 
			// browseEmisije
			// 
			this.browseEmisije.DataSetName = "BrowseEmisijaSet";
			this.browseEmisije.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// weekViewLook
			// 
			appearance3.BackColor = System.Drawing.Color.MidnightBlue;
			appearance3.BackColor2 = System.Drawing.Color.Blue;
			appearance3.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.FontData.BoldAsString = "True";
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance11.BackColor = System.Drawing.Color.Lavender;
			appearance11.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance11.ForeColor = System.Drawing.Color.MidnightBlue;
			appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
			this.weekViewLook.Appearances.Add(appearance3);
			this.weekViewLook.Appearances.Add(appearance11);
			this.weekViewLook.AppointmentAppearance = new Infragistics.Win.LinkedAppearance(10465319);
			this.weekViewLook.DayHeaderAppearance = new Infragistics.Win.LinkedAppearance(9922588);
			scrollBarLook1.ScrollBarArrowStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarArrowStyle.TopRightAndBottomLeft;
			this.weekViewLook.ScrollBarLook = scrollBarLook1;
			appearance5.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
			appearance5.ForeColor = System.Drawing.Color.White;
			this.weekViewLook.SelectedAppointmentAppearance = appearance5;
			// 
			// tabEmisije
			// 
			this.tabEmisije.Controls.Add(this.panel1);
			this.tabEmisije.Location = new System.Drawing.Point(-10000, -10000);
			this.tabEmisije.Name = "tabEmisije";
			this.tabEmisije.Size = new System.Drawing.Size(776, 554);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(776, 554);
			this.panel1.TabIndex = 0;
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.tabEmisije);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(776, 554);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
			this.ultraTabControl1.TabIndex = 0;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Scheduler";
			ultraTab2.TabPage = this.tabEmisije;
			ultraTab2.Text = "Popis emisija";
			ultraTab2.Visible = false;
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   ultraTab1,
																									   ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(776, 554);
			// 
			// brojacSati
			// 
			this.brojacSati.DataSetName = "NewDataSet";
			this.brojacSati.Locale = new System.Globalization.CultureInfo("hr-HR");
			// 
			// moduleController
			// 
			this.moduleController.Tools = this.toolbar;
			this.moduleController.ToolClicked += new Modules.ModuleController.OnToolClicked(this.moduleController_ToolClicked);
			this.moduleController.CompanyChangedEvent += new Modules.ModuleController.OnCompanyChanged(this.moduleController_CompanyChangedEvent);
			// 
			// toolbar
			// 
			this.toolbar.DesignerFlags = 1;
			this.toolbar.DockWithinContainer = this;
			this.toolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbar.ShowFullMenusDelay = 500;
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonTool1.SharedProps.Caption = "Nova emisija";
			buttonTool1.SharedProps.Category = "Unos emisija";
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance10;
			buttonTool2.SharedProps.Caption = "Izmjeni emisiju";
			buttonTool2.SharedProps.Category = "Uređivanje emisije";
			appearance12.Image = ((object)(resources.GetObject("appearance11.Image")));
			buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance12;
			buttonTool3.SharedProps.Caption = "Obriši emisiju";
			buttonTool3.SharedProps.Category = "Uređivanje emisije";
			appearance13.Image = ((object)(resources.GetObject("appearance12.Image")));
			buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance13;
			buttonTool4.SharedProps.Caption = "Emisija od logova (s otvaranjem)";
			buttonTool4.SharedProps.Category = "Unos emisija";
			buttonTool4.SharedProps.Visible = false;
			appearance15.Image = ((object)(resources.GetObject("appearance13.Image")));
			buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance15;
			buttonTool5.SharedProps.Caption = "Emisija od logova";
			buttonTool5.SharedProps.Category = "Unos emisija";
			controlContainerTool1.Control = this.kalendarNavigator;
			controlContainerTool1.SharedProps.Caption = "Kalendar";
			controlContainerTool1.SharedProps.Category = "Kalendar";
			popupMenuTool1.SharedProps.Caption = "ContextUredjivanje";
			popupMenuTool1.SharedProps.Category = "Uređivanje emisije";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool7,
																							   buttonTool8});
			popupMenuTool2.SharedProps.Caption = "ContextUnos";
			popupMenuTool2.SharedProps.Category = "Unos emisija";
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool9,
																							   buttonTool10,
																							   buttonTool11});
			this.toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							 buttonTool1,
																							 buttonTool2,
																							 buttonTool3,
																							 buttonTool4,
																							 buttonTool5,
																							 controlContainerTool1,
																							 popupMenuTool1,
																							 popupMenuTool2});
			this.toolbar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbar_ToolClick);
			// 
			// _EmisijaModule_Toolbars_Dock_Area_Left
			// 
			this._EmisijaModule_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this._EmisijaModule_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(64, 64, 255);
			this._EmisijaModule_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._EmisijaModule_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._EmisijaModule_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Left.Name = "_EmisijaModule_Toolbars_Dock_Area_Left";
			this._EmisijaModule_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 554);
			this._EmisijaModule_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbar;
			// 
			// _EmisijaModule_Toolbars_Dock_Area_Right
			// 
			this._EmisijaModule_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this._EmisijaModule_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(64, 64, 255);
			this._EmisijaModule_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._EmisijaModule_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._EmisijaModule_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(776, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Right.Name = "_EmisijaModule_Toolbars_Dock_Area_Right";
			this._EmisijaModule_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 554);
			this._EmisijaModule_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbar;
			// 
			// _EmisijaModule_Toolbars_Dock_Area_Top
			// 
			this._EmisijaModule_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this._EmisijaModule_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(64, 64, 255);
			this._EmisijaModule_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._EmisijaModule_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._EmisijaModule_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Top.Name = "_EmisijaModule_Toolbars_Dock_Area_Top";
			this._EmisijaModule_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(776, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbar;
			// 
			// _EmisijaModule_Toolbars_Dock_Area_Bottom
			// 
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(64, 64, 255);
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 554);
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.Name = "_EmisijaModule_Toolbars_Dock_Area_Bottom";
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(776, 0);
			this._EmisijaModule_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbar;
			// 
			// typeCountData
			// 
			this.typeCountData.DataSetName = "NewDataSet";
			this.typeCountData.Locale = new System.Globalization.CultureInfo("hr-HR");
			// 
			// EmisijaModule
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(64, 64, 255);
			this.ClientSize = new System.Drawing.Size(776, 554);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Bottom);
			this.Name = "EmisijaModule";
			this.Text = "frmEmisijeView";
			this.Load += new System.EventHandler(this.EmisijeModule_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.prikazTjedna)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.browseEmisije)).EndInit();
			this.tabEmisije.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.brojacSati)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeCountData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Init
		/// <summary>
		/// Order matters: the toolbars are set for an empty selection before the navigator is
		/// linked, and the refresh callback is registered last, once the calendar is ready to
		/// reload.
		/// </summary>
		private void EmisijeModule_Load(object sender, System.EventArgs e)
		{
            // The list view is built over a new Emisije controller on the shared connection and
            // takes panel1's place on the hidden "Popis emisija" tab.
            BelveTro.Common.UI.GenericBrowseForm f = new BelveTro.Common.UI.GenericBrowseForm(Controllers.Emisije.GetController(Context.Connection));
            f.UseAsChooser = false;
            FormUtils.ReplaceControl(panel1,f);

            //Prvi poziv refresha
            kalendarInfo_AfterSelectedAppointmentsChange(this, new EventArgs()); //da se osvježe toolbari
            // The navigator's month view shares kalendarInfo, so the selected ranges and
            // appointments are the same objects the day view uses.
            kalendarNavigator.MonthView.CalendarInfo = kalendarInfo;
            kalendarNavigator.SetWeek();
            

            //Registracija osvježavanja
            ModuleManager.RegisterViewRefresh("Emisije", new ModuleManager.ModuleRefresh(RefreshEmisije));
		}
        /// <summary>
        /// Registered callback for the "Emisije" view. ViewName and RefreshParams are ignored; it
        /// reloads the current first range for the active company.
        /// </summary>
        private void RefreshEmisije(string ViewName, object RefreshParams)
        {
            // Only the first selected range is used. This throws if no range is selected.
            RefreshCalendar(
                kalendarInfo.SelectedDateRanges[0].StartDate,
                kalendarInfo.SelectedDateRanges[0].EndDate, BelveTro.ActiveCompany.CompanyID);
        }
		#endregion

		#region Darw
        /// <summary>
        /// Example: if _brojac maps 10:00 to 5, a call for 10:00 returns 5 and a call for 11:00
        /// returns 0.
        /// </summary>
        private int kalendar_DrawCount(DateTime StartTime)
        {
            // _brojac stays null until the first RefreshCalendar. Hours with no log rows count as
            // 0.
            if (_brojac.ContainsKey(StartTime))
                return (int)_brojac[StartTime];
            else return 0;
        }
		/// <summary>
		/// Passed to DrawFilter as a delegate. For one slot start it fills the caller's table with
		/// Type → PlaybackCount from typeCountData.
		/// </summary>
		private void kalendar_DrawCountTypes(DateTime StartTime, Hashtable CountTypes)
		{
			// The caller's table is reused for every slot drawn, so the previous slot's counts are
			// dropped first.
			CountTypes.Clear();
			// Rows match only when StartDateTime equals the slot start exactly, so the counts must
			// be stored per whole hour.
			DataRow[] rows =
				typeCountData.Tables[0].Select("StartDateTime=" + SQLFormatter.FormatDateTimeSQL(StartTime));
			foreach(DataRow r in rows)
			{
				// Each Type may appear at most once per hour, because Hashtable.Add throws
				// ArgumentException on a duplicate key.
				CountTypes.Add(r["Type"], r["PlaybackCount"]);
			}
			
		}
		#endregion

		#region Calendar
        /// <summary>
        /// Runs before the selection changes, so the reload uses e.NewSelectedDateRanges;
        /// kalendarInfo.SelectedDateRanges still holds the old range at this point.
        /// </summary>
        private void kalendarInfo_BeforeSelectedDateRangeChange(object sender, Infragistics.Win.UltraWinSchedule.BeforeSelectedDateRangeChangeEventArgs e)
        {
            ChangeToolbars();
            // An empty new selection leaves the current data loaded.
            if (e.NewSelectedDateRanges.Count > 0)
            {
                RefreshCalendar(
                    e.NewSelectedDateRanges[0].StartDate, e.NewSelectedDateRanges[0].EndDate, BelveTro.ActiveCompany.CompanyID);
            }
        }
		/// <summary>
		/// Loads three data sets for [StartDate, adjusted EndDate) and one company: hour counts
		/// into brojacSati, show rows into browseEmisije and type counts into typeCountData.
		/// _brojac is rebuilt from the hour counts.
		/// </summary>
		private void RefreshCalendar(DateTime StartDate, DateTime EndDate,int CompanyID)
		{
            // The filter is replaced on every reload. The new one reads per-hour type counts
            // through kalendar_DrawCountTypes, and those rows are only refilled at the end of this
            // method.
            prikazTjedna.DrawFilter = null;

            // Makes the end exclusive and past the whole last day. A Mon–Sun range ending Sunday
            // 00:00 becomes Monday 00:01, so Sunday's hours are included.
            EndDate = EndDate.AddDays(1).AddMinutes(1);

            // Cleared before filling so rows from the previous range are not mixed in with the new
            // ones.
            brojacSati.Clear();
            DataAccess da = new DataAccess(Context.Connection);
			da.GetLogHoursForInterval(brojacSati, StartDate, EndDate,CompanyID);
			// Clearing the bound set removes the old range's appointments before the new rows
			// arrive.
			browseEmisije.Clear();
            PlayItemTypes.Types types = new PlayItemTypes.Types();
            prikazTjedna.DrawFilter = new DrawFilter(Font, new DrawFilter.OnDrawCountTypes(kalendar_DrawCountTypes),types);
			da.GetBrowseEmisije(browseEmisije, StartDate, EndDate,CompanyID);
            // The cast applies before the multiply. Seven selected days give 7 days 1 minute,
            // truncated to 7, so the initial capacity is 7 × 24 = 168 hourly slots.
            _brojac = new Hashtable((int)(EndDate - StartDate).TotalDays * 24);
            // The indexer overwrites instead of throwing, so if two rows share a StartDateTime the
            // later PlaybackCount wins.
            foreach (DataRow r in brojacSati.Tables[0].Rows)
            {
                _brojac[r["StartDateTime"]] = r["PlaybackCount"];
            }
			// Cleared and refilled after the new DrawFilter is in place. Painting before this line
			// finds no type rows.
			typeCountData.Clear();
			da.GetLogHoursTypeCountForInterval(typeCountData,StartDate,EndDate,CompanyID);				
		}
        #endregion

        #region Utils
        /// <summary>
        /// Selects the first appointment whose owner key matches and leaves any other selection as
        /// it is. Callers refresh the views first and only then call it.
        /// </summary>
        private void SelectEmisijaByID(int EmisijaID)
        {
            foreach (Appointment app in kalendarInfo.Appointments)
            {
                // OwnerKey is bound to EmisijaID, so it parses as the show's ID. int.Parse throws
                // on a non-numeric key.
                if (int.Parse(app.OwnerKey) == EmisijaID)
                {
                    app.Selected = true;
                    break;
                }
            }
        }
		#endregion

        #region ModuleController
        /// <summary>
        /// Uses the CompanyID from the event, not ActiveCompany, for the direct reload. Throws if
        /// no date range is selected.
        /// </summary>
        private void moduleController_CompanyChangedEvent(int CompanyID)
        {
            browseEmisije.Clear();
            DateTime startEmisija;
            DateTime endEmisija;
            // The range is captured before the reload. Re-adding it afterwards raises
            // kalendarInfo_BeforeSelectedDateRangeChange, which loads again with the active
            // company.
            startEmisija = kalendarInfo.SelectedDateRanges[0].StartDate;
            endEmisija = kalendarInfo.SelectedDateRanges[0].EndDate;
            RefreshCalendar(startEmisija, endEmisija,CompanyID);
            kalendarInfo.SelectedDateRanges.Clear();
            kalendarInfo.SelectedDateRanges.Add(startEmisija, endEmisija);
        }
        private void prikazTjedna_BeforeAppointmentEdited(object sender, Infragistics.Win.UltraWinSchedule.CancelableAppointmentEventArgs e)
        {
            // Calendar entries are views of BrowseEmisijaSet rows and are never edited in place;
            // editing goes through the controller dialog.
            e.Cancel = true; //Appointment je u svakom slučaju virtualni, te se ne smije editirati
        }
        /// <summary>
        /// Keys are matched exactly. A key with no case does nothing.
        /// </summary>
        private void moduleController_ToolClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                #region Alati za unos i izmjenu
                case "novaEmisija":
                    {
                        NovaEmisija();
                        break;
                    }
                case "izmjeniEmisiju":
                    {
                        IzmijeniEmisiju();
                        break;
                    }
                case "obrisiEmisiju":
                    {
                        // Only the first selected appointment is deleted, even if several are
                        // selected.
                        if (kalendarInfo.SelectedAppointments.Count > 0)
                        {
                            DateTime startEmisija;
                            DateTime endEmisija;
                            startEmisija = kalendarInfo.SelectedAppointments[0].StartDateTime;
                            endEmisija = kalendarInfo.SelectedAppointments[0].EndDateTime;
                            // One second is taken off so the restored selection ends inside the
                            // show's last hour. A 10:00–12:00 show gives 10:00–11:59:59 and does
                            // not reach the 12:00 slot.
                            endEmisija = endEmisija.Subtract(new System.TimeSpan(0, 0, 0, 1));

                            // Delete returns whether the show was removed. On false nothing is
                            // refreshed and the selection stays.
                            if (_emisijaController.Delete(int.Parse(kalendarInfo.SelectedAppointments[0].OwnerKey)))
                            {
                                // Both views are refreshed because a deleted show changes the
                                // calendar and the "Quadero" view.
                                ModuleManager.RefreshModuleView("Emisije", null);
                                ModuleManager.RefreshModuleView("Quadero", null);
                                // The emptied slots stay selected, so the toolbar switches back to
                                // the creation tools.
                                prikazTjedna.SelectedTimeSlotRange.SetRange(startEmisija, endEmisija);
                                // Called directly so the tool visibility follows the changed
                                // appointment selection.
                                kalendarInfo_AfterSelectedAppointmentsChange(this, new EventArgs());
                            }
                        }
                        break;
                    }
                case "Emisija od logova2":
                    {
                        DateTime StartDate;
                        DateTime EndDate;
                        // The end comes back one minute past the selected slots.
                        GetTimeSlotRange(out StartDate, out EndDate);

                        int newEmisijaID = -1;
                        ((EmisijeModule.Controllers.Emisije)_emisijaController).AddFromLog(out newEmisijaID, StartDate, EndDate, BelveTro.ActiveCompany.CompanyID);
                        ModuleManager.RefreshModuleView("Emisije", null);
                        ModuleManager.RefreshModuleView("Quadero", null);
                        // Selection has to wait until the refresh has rebuilt the appointments
                        // from the reloaded rows.
                        foreach (Appointment app in kalendarInfo.Appointments)
                        {
                            // The new show is found by start time alone, so every appointment
                            // starting exactly at the selection start gets selected.
                            if (app.StartDateTime == StartDate)
                            {
                                app.Selected = true;
                            }
                        }
                        break;
                    }
                #endregion
                // No tool with this key is added in InitializeComponent. The views are refreshed
                // after the dialog closes, whatever its result.
                case "Štancanje emisija":
                    {
                        using (StancanjeEmisijaForm frm = new StancanjeEmisijaForm())
                            frm.ShowDialog();
                        ModuleManager.RefreshModuleView("Emisije", null);
                        ModuleManager.RefreshModuleView("Quadero", null);
                        break;
                    }
                case "Široko brisanje":
                    {
                        using (EmisijeModule.UI.SirokoBrisanjeForm frm = new SirokoBrisanjeForm())
                            frm.ShowDialog();
                        ModuleManager.RefreshModuleView("Emisije", null);
                        ModuleManager.RefreshModuleView("Quadero", null);
                        break;
                    }
                case "ImportEmisijaFireOps":
                    {
                        using (EmisijeModule.UI.ImportEmisijaFireOpsForm frm = new ImportEmisijaFireOpsForm())
                            frm.ShowDialog();
                        ModuleManager.RefreshModuleView("Emisije", null);
                        ModuleManager.RefreshModuleView("Quadero", null);
                        break;
                    }
            }
        }
        /// <summary>
        /// Example: a selection ending at 11:59 is passed on as ending at 12:00.
        /// </summary>
        private void GetTimeSlotRange(out DateTime Start, out DateTime End)
        {
            Start = prikazTjedna.SelectedTimeSlotRange.StartDateTime;
            End = prikazTjedna.SelectedTimeSlotRange.EndDateTime;
            // The controller receives the selection end plus one minute, the same adjustment
            // NovaEmisija makes.
            End = End.AddMinutes(1);
        }
        #endregion
        private void prikazTjedna_BeforeAppointmentsMoved(object sender, Infragistics.Win.UltraWinSchedule.CancelableAppointmentsEventArgs e)
        {
            // Shows cannot be dragged to a new time; only the controller changes their times.
            e.Cancel = true;
        }
        #region Context
        /// <summary>
        /// Also called directly after programmatic changes, so the toolbar follows the current
        /// appointment selection.
        /// </summary>
        private void kalendarInfo_AfterSelectedAppointmentsChange(object sender, EventArgs e)
        {
            ChangeToolbars();
        }
        private void prikazTjedna_AfterTimeSlotSelectionChanged(object sender, EventArgs e)
        {
            // A selection may not cross midnight. Mon 22:00 → Tue 02:00 is cut to Mon 22:00 → Mon
            // 23:59:59, so new shows stay within one day.
            if (prikazTjedna.SelectedTimeSlotRange.EndDateTime.Date > prikazTjedna.SelectedTimeSlotRange.StartDateTime.Date)
            {
                prikazTjedna.SelectedTimeSlotRange.SetRange(
                    prikazTjedna.SelectedTimeSlotRange.StartDateTime,
                    new DateTime(prikazTjedna.SelectedTimeSlotRange.StartDateTime.Year, prikazTjedna.SelectedTimeSlotRange.StartDateTime.Month, prikazTjedna.SelectedTimeSlotRange.StartDateTime.Day, 23, 59, 59));
            }
            // Runs after any clamp, so the toolbar sees the final range.
            ChangeToolbars();
        }
        /// <summary>
        /// With no appointment selected, only creation tools are offered; with one selected, only
        /// edit and delete. Each tool is also gated by its permission flag.
        /// </summary>
        private void ChangeToolbars()
        {
            if (kalendarInfo.SelectedAppointments.Count == 0)
            {
                // Swaps the right-click menu between the two popup tools defined in
                // InitializeComponent: ContextUnos for creation, ContextUredjivanje for editing.
                toolbar.SetContextMenuUltra(prikazTjedna, "ContextUnos");
                if (_canNovaEmisija) toolbar.Tools["novaEmisija"].SharedProps.Visible = true;
                else toolbar.Tools["novaEmisija"].SharedProps.Visible = false;
                toolbar.Tools["izmjeniEmisiju"].SharedProps.Visible = false;
                toolbar.Tools["obrisiEmisiju"].SharedProps.Visible = false;
                if (_canEmisijaOdLogova) toolbar.Tools["Emisija od logova2"].SharedProps.Visible = true;
                else toolbar.Tools["Emisija od logova2"].SharedProps.Visible = false;
            }
            else
            {
                toolbar.SetContextMenuUltra(prikazTjedna, "ContextUredjivanje");
                toolbar.Tools["novaEmisija"].SharedProps.Visible = false;
                // "logovi" is hidden only here. In the no-selection branch it keeps its current
                // visibility, which starts as hidden.
                toolbar.Tools["logovi"].SharedProps.Visible = false;
                if (_canIzmjeniEmisiju) toolbar.Tools["izmjeniEmisiju"].SharedProps.Visible = true;
                else toolbar.Tools["izmjeniEmisiju"].SharedProps.Visible = false;
                if (_canObrisiEmisiju) toolbar.Tools["obrisiEmisiju"].SharedProps.Visible = true;
                else toolbar.Tools["obrisiEmisiju"].SharedProps.Visible = false;
                toolbar.Tools["Emisija od logova2"].SharedProps.Visible = false;
            }
        }
        private void prikazTjedna_BeforeAppointmentsDeleted(object sender, Infragistics.Win.UltraWinSchedule.BeforeAppointmentsDeletedEventArgs e)
        {
            // The permission is checked here as well, because this path does not go through the
            // toolbar.
            if (_canObrisiEmisiju && kalendarInfo.SelectedAppointments.Count > 0)
            {
                DateTime startEmisija;
                DateTime endEmisija;
                startEmisija = kalendarInfo.SelectedAppointments[0].StartDateTime;
                endEmisija = kalendarInfo.SelectedAppointments[0].EndDateTime;
                // Same adjustment as the delete tool: the selection is kept within the deleted
                // show's hours.
                endEmisija = endEmisija.Subtract(new System.TimeSpan(0, 0, 0, 1));

                // On false the reload and reselection are skipped, but the cancel below still
                // keeps the entry.
                if (_emisijaController.Delete(int.Parse(kalendarInfo.SelectedAppointments[0].OwnerKey)))
                {
                    DateTime calendarStart;
                    DateTime calendarEnd;
                    calendarStart = kalendarInfo.SelectedDateRanges[0].StartDate;
                    calendarEnd = kalendarInfo.SelectedDateRanges[0].EndDate;
                    // RefreshCalendar adds another day and a minute to this end. For a range
                    // ending Sunday, the load here runs to Tuesday 00:01.
                    RefreshCalendar(calendarStart, calendarEnd.AddDays(1), BelveTro.ActiveCompany.CompanyID);
                    // Restores a slot selection over the removed show's hours so the creation
                    // tools apply there.
                    prikazTjedna.SelectedTimeSlotRange.SetRange(startEmisija, endEmisija);
                    kalendarInfo_AfterSelectedAppointmentsChange(this, new EventArgs());                    
                }
            }
            // The calendar entry is always cancelled. On success the view has already been rebuilt
            // from the data source; on failure the show stays visible.
            e.Cancel = true;
        }
        private void prikazTjedna_DoubleClick(object sender, System.EventArgs e)
        {
            ChangeToolbars();            
            // Double-clicking a show edits it; double-clicking empty time creates a show over the
            // selected slots.
            if (kalendarInfo.SelectedAppointments.Count > 0) IzmijeniEmisiju();
            else NovaEmisija();
        }
        /// <summary>
        /// ChangeToolbars runs here with the selection as it was before this click.
        /// </summary>
        private void prikazTjedna_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ChangeToolbars();            
            if (e.Button == MouseButtons.Right)
            {
                // A right click replaces the selection with the appointment under the pointer, so
                // the context menu matches what was clicked.
                kalendarInfo.SelectedAppointments.Clear();
                // ElementFromPoint takes control-relative coordinates, which MouseEventArgs
                // supplies.
                UIElement elem = prikazTjedna.UIElement.ElementFromPoint(new Point(e.X, e.Y));
                // GetContext returns null when no appointment lies under the pointer, so a right
                // click on empty time leaves nothing selected.
                Appointment app = (Appointment)elem.GetContext(typeof(Appointment));
                if (app != null)
                {
                    app.Selected = true;
                }
                Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement timeSlotUIElem = (Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement)elem.GetContext(typeof(Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement));
                if (timeSlotUIElem != null)
                {
                    System.DateTime dt = prikazTjedna.SelectedTimeSlotRange.StartDateTime;
                    System.DateTime dt2 = prikazTjedna.SelectedTimeSlotRange.EndDateTime;
                }
            }
        }
        /// <summary>
        /// Creates a show over the selected slots, passing the end plus one minute. On success it
        /// refreshes both views and selects the new show by the ID Add returns.
        /// </summary>
        private void NovaEmisija()
        {
            // Nothing is created unless the selection starts on or after the first visible day.
            if (_canNovaEmisija && prikazTjedna.SelectedTimeSlotRange.StartDateTime >= prikazTjedna.VisibleDays[0].Date)
            {
                int newEmisijaID = -1;
                // newEmisijaID is only used when Add returns true.
                if (((EmisijeModule.Controllers.Emisije)_emisijaController).Add(out newEmisijaID, prikazTjedna.SelectedTimeSlotRange.StartDateTime, prikazTjedna.SelectedTimeSlotRange.EndDateTime.AddMinutes(1), BelveTro.ActiveCompany.CompanyID))
                {
                    ModuleManager.RefreshModuleView("Emisije", null);
                    ModuleManager.RefreshModuleView("Quadero", null);
                    SelectEmisijaByID(newEmisijaID);
                }
            }
        }
        /// <summary>
        /// Edits the first selected show through the controller dialog. After a successful edit it
        /// refreshes the views and reselects the show by the same ID, since the refresh rebuilds
        /// the appointments.
        /// </summary>
        private void IzmijeniEmisiju()
        {
            if (_canIzmjeniEmisiju && kalendarInfo.SelectedAppointments.Count > 0)
            {
                int emisijaID = int.Parse(kalendarInfo.SelectedAppointments[0].OwnerKey);
                if (_emisijaController.Edit(emisijaID))
                {
                    ModuleManager.RefreshModuleView("Emisije", null);
                    ModuleManager.RefreshModuleView("Quadero", null);
                    SelectEmisijaByID(emisijaID);
                }
            }
        }
		#endregion

        private void toolbar_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Toolbar clicks share one switch with the module controller's tool events.
            moduleController_ToolClicked(e);
        }
	}
}
