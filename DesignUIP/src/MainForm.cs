/*
 * Hosts modules as tabbed MDI children and builds their navigation at load. RegisterModules adds a
 * navigator group, a command bar and a menu button for each module with a main form, and copies
 * each module's main menu into the window's toolbars. Showing a module, either by switching groups
 * or by activating one of its forms, fills its command bar from the buttons and container tools of
 * the form's ModuleController. Clicks on copied menu buttons and on bar items go back to that
 * controller through the hashtables, carrying the module's own tool. A timer re-applies tool
 * visibility, and the chosen company and the last module persist in user config.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Reflection;
using BelveTro;
using BelveTro.Common;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using BelveTro.Common.UI;
namespace DesignUIP
{
	/// <summary>
	/// Main MDI window. It shows one tab per module form, a navigator group with its own command
	/// bar per module, the company picker and module menus.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Group key of the module shown last. It is null until the first ShowModuleForm call, and
		/// ResolveCommandVisibility does nothing while it is null.
		/// </summary>
		string _activeModuleName;
		/// <summary>
		/// Navigator docked on the left, with one ControlContainer group per module that has a main
		/// form; each group holds that module's command bar.
		/// </summary>
		Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar commands;
		Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		Infragistics.Win.UltraWinDock.UltraDockManager dockmanager;
		/// <summary>
		/// Copied toolbar button key maps to the module's original tool, and the next map gives its
		/// controller.
		/// </summary>
		Hashtable _toolBarItems = new Hashtable();
		Hashtable _toolBarItemModules = new Hashtable();
		/// <summary>
		/// Maps a module name to that module's command bar. It is filled in RegisterModules and
		/// read by GetCommandsForForm and ResolveCommandVisibility.
		/// </summary>
		Hashtable _commandBars = new Hashtable();
		/// <summary>
		/// Button maps to its command bar item, and item maps back to controller and button for
		/// bar_ItemClick.
		/// </summary>
		Hashtable _commandItems = new Hashtable();
		Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbars;
		/// <summary>
		/// Maps a command bar item to the controller that receives its clicks in bar_ItemClick.
		/// </summary>
		Hashtable _controllerTools = new Hashtable();
		/// <summary>
		/// Maps a command bar item to the module's ButtonTool. bar_ItemClick forwards this tool,
		/// and ResolveCommandVisibility reads its Visible flag.
		/// </summary>
		Hashtable _itemTools = new Hashtable();
		Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager tabbedmdi;
		Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusbar;
		/// <summary>
		/// Supplies the module list, module forms, names and images, and is told about company
		/// changes.
		/// </summary>
		Modules.ModuleManager moduleManager;
		/// <summary>
		/// Binary copy of styleHolderExplorerBar's settings. It is written once in RegisterModules
		/// and rewound before each module bar loads it.
		/// </summary>
		MemoryStream _commandStyle;
		private ProgressDisplay.ProgressDisplay progressDisplay;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _MainFormAutoHideControl;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
		private System.Timers.Timer tmrFirmaChange;
		/// <summary>
		/// Polls ResolveCommandVisibility. It is disabled in the designer and enabled at the end of
		/// Form1_Load.
		/// </summary>
		private System.Timers.Timer commandTimer;
		/// <summary>
		/// Its FormActivated event drives activityReporter_FormActivated, which loads commands for
		/// the activated form.
		/// </summary>
		private ActivityReporter activityReporter;
		/// <summary>
		/// Header strip above the tabs that shows the active module's name and image.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel lblNazivModula;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		// The style holder is invisible on the form
		// It is used solely to hold command explorer bar style
		// We can only set style on other controls via design timme properties
		// And we can't copy design-time properties runtime
		// As a workaround we copy properties simply by saving and restoring
		// control style via a stream
		// The command bar is stored in each modules container
		Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar styleHolderExplorerBar;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only designer setup runs here; the company, the modules and the restored module are set
		/// up in Form1_Load.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("0d9700a0-ff53-4480-9743-88fbbdd04c94"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f7c0c85a-531b-43ea-99bf-ff7d3fee4633"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("0d9700a0-ff53-4480-9743-88fbbdd04c94"), -1);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("bb320af4-cb99-42a4-b257-90b87ce2b18f"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("8d716048-a456-4710-99d9-192db594d81d"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("bb320af4-cb99-42a4-b257-90b87ce2b18f"), -1);
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main menu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Moduli");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Radio stanica:");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Radio stanica");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Radio stanica");
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Radio stanica:");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Moduli");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.styleHolderExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.commands = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.lblNazivModula = new Infragistics.Win.Misc.UltraLabel();
			this.dockmanager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._MainFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._MainFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._MainFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._MainFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._MainFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.toolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.tabbedmdi = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
			this.statusbar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.moduleManager = new Modules.ModuleManager(this.components);
			this.progressDisplay = new ProgressDisplay.ProgressDisplay(this.components);
			this.tmrFirmaChange = new System.Timers.Timer();
			this.commandTimer = new System.Timers.Timer();
			this.activityReporter = new BelveTro.Common.UI.ActivityReporter(this.components);
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.ultraExplorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.styleHolderExplorerBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commands)).BeginInit();
			this.commands.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockmanager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbars)).BeginInit();
			this.windowDockingArea1.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabbedmdi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tmrFirmaChange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commandTimer)).BeginInit();
			this.windowDockingArea2.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraExplorerBarContainerControl1
			// 
			this.ultraExplorerBarContainerControl1.Controls.Add(this.styleHolderExplorerBar);
			this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
			this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(182, 406);
			this.ultraExplorerBarContainerControl1.TabIndex = 0;
			// 
			// styleHolderExplorerBar
			// 
			this.styleHolderExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance1.BackColor2 = System.Drawing.Color.AliceBlue;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.styleHolderExplorerBar.Appearance = appearance1;
			this.styleHolderExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.styleHolderExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraExplorerBarItem3.Text = "Dodaj kalamburgud";
			ultraExplorerBarItem4.Text = "Izmijeni kalamburgud";
			ultraExplorerBarItem5.Text = "Obrisi kalamburgud";
			ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
																													  ultraExplorerBarItem3,
																													  ultraExplorerBarItem4,
																													  ultraExplorerBarItem5});
			ultraExplorerBarGroup1.Text = "Naredbe prve";
			ultraExplorerBarItem6.Text = "Opcije necega";
			ultraExplorerBarItem7.Text = "Tralalalala";
			ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
																													  ultraExplorerBarItem6,
																													  ultraExplorerBarItem7});
			ultraExplorerBarGroup2.Text = "Jos naredbi";
			ultraExplorerBarGroup3.Text = "Kalendar";
			this.styleHolderExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
																															 ultraExplorerBarGroup1,
																															 ultraExplorerBarGroup2,
																															 ultraExplorerBarGroup3});
			appearance2.BackColor = System.Drawing.Color.Lavender;
			appearance2.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance2.FontData.BoldAsString = "True";
			this.styleHolderExplorerBar.GroupSettings.AppearancesLarge.HeaderAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.styleHolderExplorerBar.GroupSettings.AppearancesSmall.ItemAreaAppearance = appearance3;
			this.styleHolderExplorerBar.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.None;
			this.styleHolderExplorerBar.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
			this.styleHolderExplorerBar.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.False;
			this.styleHolderExplorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			this.styleHolderExplorerBar.GroupSpacing = 2;
			this.styleHolderExplorerBar.ImageSizeLarge = new System.Drawing.Size(24, 24);
			this.styleHolderExplorerBar.ImageTransparentColor = System.Drawing.Color.Magenta;
			appearance4.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.styleHolderExplorerBar.ItemSettings.AppearancesSmall.Appearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.Lavender;
			this.styleHolderExplorerBar.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance5;
			this.styleHolderExplorerBar.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
			this.styleHolderExplorerBar.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.styleHolderExplorerBar.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.UseHotTrackAppearance;
			this.styleHolderExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.styleHolderExplorerBar.Margins.Bottom = 2;
			this.styleHolderExplorerBar.Margins.Left = 2;
			this.styleHolderExplorerBar.Margins.Right = 2;
			this.styleHolderExplorerBar.Margins.Top = 2;
			this.styleHolderExplorerBar.Name = "styleHolderExplorerBar";
			this.styleHolderExplorerBar.Size = new System.Drawing.Size(182, 406);
			this.styleHolderExplorerBar.SupportThemes = false;
			this.styleHolderExplorerBar.TabIndex = 0;
			this.styleHolderExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.XP;
			// 
			// commands
			// 
			this.commands.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			this.commands.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.commands.Controls.Add(this.ultraExplorerBarContainerControl1);
			ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl1;
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			ultraExplorerBarGroup4.Settings.AppearancesLarge.HeaderAppearance = appearance6;
			ultraExplorerBarGroup4.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			ultraExplorerBarGroup4.Text = "Emisije (proba)";
			ultraExplorerBarGroup5.Text = "Baza pjesama (proba)";
			this.commands.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
																											   ultraExplorerBarGroup4,
																											   ultraExplorerBarGroup5});
			appearance7.BackColor = System.Drawing.Color.Lavender;
			appearance7.BackColor2 = System.Drawing.Color.SteelBlue;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance7.FontData.BoldAsString = "True";
			appearance7.FontData.Name = "Tahoma";
			appearance7.FontData.SizeInPoints = 12F;
			appearance7.ForeColor = System.Drawing.Color.Black;
			this.commands.GroupSettings.AppearancesLarge.ActiveHeaderAppearance = appearance7;
			appearance8.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance8.BackColor2 = System.Drawing.Color.AliceBlue;
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance8.ForeColor = System.Drawing.Color.Black;
			this.commands.GroupSettings.AppearancesLarge.HeaderAppearance = appearance8;
			appearance9.ForeColor = System.Drawing.Color.White;
			this.commands.GroupSettings.AppearancesLarge.SelectedHeaderAppearance = appearance9;
			this.commands.ImageSizeLarge = new System.Drawing.Size(24, 24);
			this.commands.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.commands.Location = new System.Drawing.Point(0, 0);
			this.commands.Name = "commands";
			this.commands.NavigationAllowGroupReorder = false;
			this.commands.NavigationCurrentGroupAreaHeaderVisible = false;
			appearance10.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.commands.NavigationOverflowButtonAreaAppearance = appearance10;
			this.commands.Size = new System.Drawing.Size(182, 502);
			this.commands.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
			this.commands.SupportThemes = false;
			this.commands.TabIndex = 10;
			this.commands.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.commands_ActiveGroupChanged);
			// 
			// lblNazivModula
			// 
			appearance11.BackColor = System.Drawing.Color.Lavender;
			appearance11.BackColor2 = System.Drawing.Color.SteelBlue;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance11.BorderColor = System.Drawing.Color.Gray;
			appearance11.ForeColor = System.Drawing.Color.Black;
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			appearance11.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance11.ImageVAlign = Infragistics.Win.VAlign.Bottom;
			appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblNazivModula.Appearance = appearance11;
			this.lblNazivModula.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this.lblNazivModula.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
			this.lblNazivModula.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblNazivModula.ImageSize = new System.Drawing.Size(24, 24);
			this.lblNazivModula.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lblNazivModula.Location = new System.Drawing.Point(0, 0);
			this.lblNazivModula.Name = "lblNazivModula";
			this.lblNazivModula.Padding = new System.Drawing.Size(4, 2);
			this.lblNazivModula.Size = new System.Drawing.Size(688, 36);
			this.lblNazivModula.TabIndex = 19;
			this.lblNazivModula.Text = "Emisije (proba)";
			// 
			// dockmanager
			// 
			this.dockmanager.BorderStyleSplitterBars = Infragistics.Win.UIElementBorderStyle.None;
			dockAreaPane1.DockedBefore = new System.Guid("bb320af4-cb99-42a4-b257-90b87ce2b18f");
			dockableControlPane1.Control = this.commands;
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(160, 144, 304, 288);
			dockableControlPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane1.Size = new System.Drawing.Size(100, 100);
			dockableControlPane1.Text = "Naredbe";
			dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
																								  dockableControlPane1});
			dockAreaPane1.Size = new System.Drawing.Size(182, 502);
			dockAreaPane1.TextTab = "";
			dockableControlPane2.Control = this.lblNazivModula;
			dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(216, 32, 576, 24);
			dockableControlPane2.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane2.Size = new System.Drawing.Size(100, 100);
			dockableControlPane2.Text = "lblNazivModula";
			dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
																								   dockableControlPane2});
			dockAreaPane2.Size = new System.Drawing.Size(688, 36);
			this.dockmanager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
																									 dockAreaPane1,
																									 dockAreaPane2});
			this.dockmanager.HostControl = this;
			appearance12.BackColor = System.Drawing.Color.SlateGray;
			this.dockmanager.SplitterBarAppearance = appearance12;
			this.dockmanager.SplitterBarWidth = 2;
			this.dockmanager.SupportThemes = false;
			this.dockmanager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2003;
			// 
			// _MainFormUnpinnedTabAreaLeft
			// 
			this._MainFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._MainFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this._MainFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 49);
			this._MainFormUnpinnedTabAreaLeft.Name = "_MainFormUnpinnedTabAreaLeft";
			this._MainFormUnpinnedTabAreaLeft.Owner = this.dockmanager;
			this._MainFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 502);
			this._MainFormUnpinnedTabAreaLeft.TabIndex = 1;
			// 
			// _MainFormUnpinnedTabAreaRight
			// 
			this._MainFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._MainFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this._MainFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(872, 49);
			this._MainFormUnpinnedTabAreaRight.Name = "_MainFormUnpinnedTabAreaRight";
			this._MainFormUnpinnedTabAreaRight.Owner = this.dockmanager;
			this._MainFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 502);
			this._MainFormUnpinnedTabAreaRight.TabIndex = 2;
			// 
			// _MainFormUnpinnedTabAreaTop
			// 
			this._MainFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._MainFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this._MainFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 49);
			this._MainFormUnpinnedTabAreaTop.Name = "_MainFormUnpinnedTabAreaTop";
			this._MainFormUnpinnedTabAreaTop.Owner = this.dockmanager;
			this._MainFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(872, 0);
			this._MainFormUnpinnedTabAreaTop.TabIndex = 3;
			// 
			// _MainFormUnpinnedTabAreaBottom
			// 
			this._MainFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._MainFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this._MainFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 551);
			this._MainFormUnpinnedTabAreaBottom.Name = "_MainFormUnpinnedTabAreaBottom";
			this._MainFormUnpinnedTabAreaBottom.Owner = this.dockmanager;
			this._MainFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(872, 0);
			this._MainFormUnpinnedTabAreaBottom.TabIndex = 4;
			// 
			// _MainFormAutoHideControl
			// 
			this._MainFormAutoHideControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this._MainFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._MainFormAutoHideControl.Name = "_MainFormAutoHideControl";
			this._MainFormAutoHideControl.Owner = this.dockmanager;
			this._MainFormAutoHideControl.TabIndex = 5;
			// 
			// toolbars
			// 
			appearance13.BackColor = System.Drawing.Color.Lavender;
			appearance13.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance13.ForeColor = System.Drawing.Color.Black;
			this.toolbars.Appearance = appearance13;
			this.toolbars.DesignerFlags = 1;
			this.toolbars.DockWithinContainer = this;
			this.toolbars.ImageTransparentColor = System.Drawing.Color.Magenta;
			appearance14.BackColor = System.Drawing.Color.Lavender;
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.toolbars.MenuSettings.Appearance = appearance14;
			this.toolbars.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Text = "Main menu";
			labelTool1.InstanceProps.Spring = Infragistics.Win.DefaultableBoolean.True;
			comboBoxTool2.InstanceProps.Width = 150;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  popupMenuTool1,
																							  labelTool1,
																							  comboBoxTool2});
			this.toolbars.Toolbars.AddRange(new UltraToolbar[] {
																   ultraToolbar1});
			appearance15.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance15.BackColor2 = System.Drawing.Color.Lavender;
			this.toolbars.ToolbarSettings.Appearance = appearance15;
			comboBoxTool1.SharedProps.Caption = "Radio stanica";
			comboBoxTool1.SharedProps.MergeOrder = 1;
			valueList1.DropDownListMinWidth = 0;
			valueListItem1.DataValue = "ValueListItem0";
			valueListItem1.DisplayText = "Stanica Alfa";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Stanica Beta";
			valueListItem3.DataValue = "ValueListItem2";
			valueListItem3.DisplayText = "Stanica Gama";
			valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
																						valueListItem1,
																						valueListItem2,
																						valueListItem3});
			comboBoxTool1.ValueList = valueList1;
			labelTool2.SharedProps.Caption = "Radio stanica: ";
			labelTool2.SharedProps.MergeOrder = 1;
			popupMenuTool2.SharedProps.Caption = "Moduli";
			this.toolbars.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  comboBoxTool1,
																							  labelTool2,
																							  popupMenuTool2});
			this.toolbars.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbars_ToolClick);
			// 
			// _MainForm_Toolbars_Dock_Area_Left
			// 
			this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Lavender;
			this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.Color.Black;
			this._MainForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 49);
			this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
			this._MainForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 502);
			this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbars;
			// 
			// _MainForm_Toolbars_Dock_Area_Right
			// 
			this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Lavender;
			this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.Color.Black;
			this._MainForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(872, 49);
			this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
			this._MainForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 502);
			this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbars;
			// 
			// _MainForm_Toolbars_Dock_Area_Top
			// 
			this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Lavender;
			this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.Color.Black;
			this._MainForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
			this._MainForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(872, 49);
			this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbars;
			// 
			// _MainForm_Toolbars_Dock_Area_Bottom
			// 
			this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Lavender;
			this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.Color.Black;
			this._MainForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 551);
			this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
			this._MainForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(872, 0);
			this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbars;
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Controls.Add(this.dockableWindow1);
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
			this.windowDockingArea1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.windowDockingArea1.Location = new System.Drawing.Point(0, 49);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.dockmanager;
			this.windowDockingArea1.Size = new System.Drawing.Size(184, 502);
			this.windowDockingArea1.TabIndex = 11;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.commands);
			this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.dockmanager;
			this.dockableWindow1.Size = new System.Drawing.Size(182, 502);
			this.dockableWindow1.TabIndex = 0;
			// 
			// tabbedmdi
			// 
			this.tabbedmdi.BorderStyle = Infragistics.Win.UltraWinTabbedMdi.MdiClientBorderStyle.StaticRaised;
			this.tabbedmdi.FlatMode = true;
			this.tabbedmdi.MdiParent = this;
			this.tabbedmdi.TabGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio;
			this.tabbedmdi.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
			// 
			// statusbar
			// 
			appearance16.BackColor = System.Drawing.Color.Lavender;
			appearance16.BackColor2 = System.Drawing.Color.LightSteelBlue;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance16.ForeColor = System.Drawing.Color.White;
			this.statusbar.Appearance = appearance16;
			this.statusbar.Location = new System.Drawing.Point(0, 551);
			this.statusbar.Name = "statusbar";
			this.statusbar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
																										 ultraStatusPanel2});
			this.statusbar.Size = new System.Drawing.Size(872, 23);
			this.statusbar.TabIndex = 17;
			this.statusbar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2003;
			// 
			// tmrFirmaChange
			// 
			this.tmrFirmaChange.AutoReset = false;
			this.tmrFirmaChange.Interval = 1;
			this.tmrFirmaChange.SynchronizingObject = this;
			// 
			// commandTimer
			// 
			this.commandTimer.Enabled = false;
			this.commandTimer.SynchronizingObject = this;
			this.commandTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.commandTimer_Elapsed);
			// 
			// activityReporter
			// 
			this.activityReporter.ContainerForm = null;
			this.activityReporter.FormActivated += new BelveTro.Common.UI.ActivityReporter.OnFormActivated(this.activityReporter_FormActivated);
			this.activityReporter.FormDeactivated += new BelveTro.Common.UI.ActivityReporter.OnFormDeactivated(this.activityReporter_FormDeactivated);
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Controls.Add(this.dockableWindow2);
			this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Top;
			this.windowDockingArea2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.windowDockingArea2.Location = new System.Drawing.Point(184, 49);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.dockmanager;
			this.windowDockingArea2.Size = new System.Drawing.Size(688, 38);
			this.windowDockingArea2.TabIndex = 31;
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.Controls.Add(this.lblNazivModula);
			this.dockableWindow2.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.dockmanager;
			this.dockableWindow2.Size = new System.Drawing.Size(688, 36);
			this.dockableWindow2.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(872, 574);
			this.Controls.Add(this._MainFormAutoHideControl);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this._MainFormUnpinnedTabAreaTop);
			this.Controls.Add(this._MainFormUnpinnedTabAreaBottom);
			this.Controls.Add(this._MainFormUnpinnedTabAreaLeft);
			this.Controls.Add(this._MainFormUnpinnedTabAreaRight);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.statusbar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "MainForm";
			this.Text = "FireStat II";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ultraExplorerBarContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.styleHolderExplorerBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commands)).EndInit();
			this.commands.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dockmanager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbars)).EndInit();
			this.windowDockingArea1.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabbedmdi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tmrFirmaChange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commandTimer)).EndInit();
			this.windowDockingArea2.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.DoEvents();
			// The exception handler is set up before any configuration or database access below.
			BelveTro.Exceptions.ExceptionHandler.InitializeExceptionHandler("FireStat");
			// These Context values are set before Context.SystemConfig and Context.LogonUser are
			// used further down.
			Context.ApplicationName = "FireStat";
			Context.ConfigFileName = "FireStat.cfg";
			Context.DbAppRole = "FireStat";
			Context.DbAppRolePassword = "<db-app-role-password>";
			// This notice appears on every start, before the database version is checked.
			MessageBox.Show(
				"Ovo je BETA 2 verzija FireStat-a II.", 
				"FireStat II BETA 2", 
				MessageBoxButtons.OK, 
				MessageBoxIcon.Information);
			// db_version must be present and equal to "4". Otherwise an error is shown and the
			// main form is never run. A failed logon ends the program without a message.
			if (Context.SystemConfig["db_version", typeof(string)] != null)
			{
				if ((string)Context.SystemConfig["db_version", typeof(string)] != "4")
					ShowDBVersionError();
				else
				{
					if (Context.LogonUser())
						System.Windows.Forms.Application.Run(new MainForm());
				}
			}
			else
				ShowDBVersionError();			
		}

		/// <summary>
		/// Called from both failure branches of Main's version check; after it returns, Main ends
		/// and so does the program.
		/// </summary>
		static void ShowDBVersionError()
		{
			MessageBox.Show(
				"Verzija baze podataka ne odgovara verziji aplikacije. Nemoguće je nastaviti s radom.", 
				"FireStat II", 
				MessageBoxButtons.OK, 
				MessageBoxIcon.Error);
		}

		/// <summary>
		/// Called from commands_ActiveGroupChanged with the group key, which is the module name.
		/// </summary>
		private void ShowModuleForm(string ModuleName)
		{
			// if control was not yet created create and register it
			Form frm = moduleManager.GetModuleForm(ModuleName);
			if (frm != null)
			{
				GetCommandsForForm(frm, ModuleName);
			}
			// Making the form an MDI child puts it into the tabbed area that tabbedmdi manages.
			frm.MdiParent = this;
			frm.Show();
			frm.Activate();

			// This must be set before ResolveCommandVisibility, which picks the command bar by
			// this name.
			_activeModuleName = ModuleName;

			// Applies tool visibility at once instead of waiting for the next commandTimer tick.
			ResolveCommandVisibility();
		}

		/// <summary>
		/// Reads the tools of the form's ModuleController and mirrors them into the module's
		/// command bar, making two passes over the same tool list.
		/// </summary>
		private void GetCommandsForForm(System.Windows.Forms.Form FormWithCommands, string ModuleName)
		{
			System.Reflection.FieldInfo[] fieldInfos = BelveTro.Common.Reflections.GetFieldsByType(FormWithCommands, typeof(Modules.ModuleController));
			// Only the first ModuleController field found on the form is used.
			if (fieldInfos.Length > 0)
			{
				// get controller for the form
				Modules.ModuleController controller = (Modules.ModuleController)fieldInfos[0].GetValue(FormWithCommands);
				// add tools from form's controller to the commandbar
				if (controller.Tools != null)
				{
					// Command bars exist only for modules with HasMainForm and are keyed by module
					// name.
					UltraExplorerBar commandBar = _commandBars[ModuleName] as UltraExplorerBar;

					// create groups
					foreach (Infragistics.Win.UltraWinToolbars.ToolBase tool in controller.Tools.Tools)
					{
						// Container groups are created in a separate pass before any button is
						// handled. A button sharing a category would otherwise create a plain
						// group first, and the container control would go into a group without the
						// ControlContainer style.
						Infragistics.Win.UltraWinToolbars.ControlContainerTool ctrl = tool as Infragistics.Win.UltraWinToolbars.ControlContainerTool;
						if (ctrl != null)
						{
							// This method runs on every module show and every form activation. The
							// Exists checks reuse groups and items instead of adding duplicates,
							// and the maps below are overwritten with the same entries.
							if (!commandBar.Groups.Exists(ctrl.SharedProps.Category))
							{
								// The group's key and its text are both the tool's category.
								Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup grp = commandBar.Groups.Add(ctrl.SharedProps.Category, ctrl.SharedProps.Category);
								grp.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
							}

							Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = commandBar.Groups[ctrl.SharedProps.Category];

							// Set size and location of the tool conetrol
							group.Container.Location = new System.Drawing.Point(0, 0);
							// The container is sized to the control so the whole control fits
							// inside the group.
							group.Container.Size = ctrl.Control.Size;
							ctrl.Control.Visible = true;
							ctrl.Control.Location = new System.Drawing.Point(0,0);
							// Adding the control to the container moves it out of its current
							// parent, because a WinForms control has only one parent.
							group.Container.Controls.Add(ctrl.Control);
						}
					}
					// create command items
					foreach (Infragistics.Win.UltraWinToolbars.ToolBase tool in controller.Tools.Tools)
					{
						// Tools that are neither ButtonTool nor ControlContainerTool never appear
						// on the bar.
						Infragistics.Win.UltraWinToolbars.ButtonTool btn = tool as Infragistics.Win.UltraWinToolbars.ButtonTool;
						if (btn != null)
						{
							if (!commandBar.Groups.Exists(btn.SharedProps.Category))
								commandBar.Groups.Add(btn.SharedProps.Category, btn.SharedProps.Category);

							Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = commandBar.Groups[btn.SharedProps.Category];

							// Items are keyed by caption. Two buttons with the same caption in one
							// category share one item, and the later button wins in _itemTools and
							// _controllerTools.
							if (!group.Items.Exists(btn.SharedProps.Caption))
							{
								Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item =
									group.Items.Add(btn.SharedProps.Caption, btn.SharedProps.Caption);
								// The image is taken from the button only once, when the item is
								// created.
								item.Settings.AppearancesSmall.Appearance.Image = btn.SharedProps.AppearancesSmall.Appearance.Image;
							}

							Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem cmdBarItem = group.Items[btn.SharedProps.Caption];

							// save tool and controller
							_commandItems[btn] = cmdBarItem;
							_controllerTools[cmdBarItem] = controller;
							_itemTools[cmdBarItem] = btn;
						}

					}

				}
			}
		}
		
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Order matters here. InitCompany runs first and throws when no company exists, and
			// RegisterModules must create the groups before the saved module can be looked up.
			InitCompany();
			RegisterModules();
			string modName = (string)BelveTro.Context.UserConfig.GetValue("last_module", typeof(string));
			// The saved module is restored only if its group still exists. Setting ActiveGroup
			// raises ActiveGroupChanged, which shows that module's form.
			if (modName != null && commands.Groups.Exists(modName))
				commands.ActiveGroup = commands.Groups[modName];
			else
				commands.ActiveGroup = commands.Groups[0];

			// The label, its dock area pane, the docking area and the window are all set to the
			// same 32-pixel height so the header strip keeps one size.
			int lblSize = 32;
			lblNazivModula.Size = new Size(654, lblSize);
			dockmanager.DockAreas[1].Size = new Size(654, lblSize);
			windowDockingArea2.Size = new Size(654, lblSize);
			dockableWindow2.Size = new Size(654, lblSize);
			// Polling starts once the window is loaded: before that Mono runs the timer's
			// handler on the timer's own thread, not on the window's.
			commandTimer.Enabled = true;
		}

		/// <remarks>
		/// Format command explorer bar. This style is stored
		/// in StyleHolder bar, since it's impossible to set
		/// design-time props runtime
		/// </remarks>
		private void FormatCommandExplorerBar(UltraExplorerBar Commands)
		{
			// apply style from style holder to moduleCommand explorer bar
			_commandStyle.Seek(0, SeekOrigin.Begin);
			// Loading replaces the bar's settings, including the saved XP view style, so Dock,
			// ViewStyle and the handlers are set after it. The stream is rewound first because
			// each load reads it to the end.
			Commands.LoadFromBinary(_commandStyle);
			// _commandStyle must already exist; RegisterModules writes it before the first call.
			Commands.Dock = DockStyle.Fill;
			// Every module bar shares bar_ItemClick, which finds the controller from the clicked
			// item.
			Commands.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(bar_ItemClick);
			Commands.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Standard;
			Commands.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(Commands_GroupCollapsing);
		}
		/// Instead of registering each module to a specific module type,
		/// we will have one module type that is valid for all modules
		/// and call search method which is going to identify modules (classes)
		private void RegisterModules()
		{
			// Save command stuff
			_commandStyle = new MemoryStream();
			// Sample groups are cleared before saving, so the stream holds only appearance
			// settings and each module bar loaded from it starts with no groups.
			styleHolderExplorerBar.Groups.Clear();
			styleHolderExplorerBar.SaveAsBinary(_commandStyle);
			// The designer's sample groups are removed as well, so every group on the navigator
			// comes from a module below.
			commands.Groups.Clear();

			// The designer's Moduli popup gets one entry for each module with a main form.
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool = (PopupMenuTool)this.toolbars.Tools["Moduli"];
			// A module without a main form gets no group, bar or button, but its main menu is
			// still copied below.
			foreach (Modules.IModule Module in moduleManager.Modules)
			{
				// create form command bar
				if (Module.HasMainForm)
				{
				
					// The group key is the module name. ActiveGroupChanged passes it to
					// ShowModuleForm, and toolbars_ToolClick compares it with tool keys.
					Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup moduleCommandGroup = commands.Groups.Add(Module.ModuleName, Module.ModuleName);
					moduleCommandGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
					if (Module.CommandImage != null)
						moduleCommandGroup.Settings.AppearancesLarge.HeaderAppearance.Image = Module.CommandImage;
					// create and register commandBar
					UltraExplorerBar moduleCommandBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
					// The bar is registered before formatting so GetCommandsForForm and
					// ResolveCommandVisibility can find it by module name.
					_commandBars[Module.ModuleName] = moduleCommandBar;
					// The bar fills the group's container once FormatCommandExplorerBar sets Dock
					// to Fill.
					moduleCommandGroup.Container.Controls.Add(moduleCommandBar);

					FormatCommandExplorerBar(moduleCommandBar);

					// create module command
					Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(Module.ModuleName);

					// Attach images
					if (Module.CommandImageSmall != null)
						ButtonTool.SharedProps.AppearancesSmall.Appearance.Image = Module.CommandImageSmall;
					// The button's key and caption are both the module name, so toolbars_ToolClick
					// matches a click on it to the group.
					ButtonTool.SharedProps.Caption = Module.ModuleName;
					// Register tool with toolbar
					toolbars.Tools.Add(ButtonTool);
					// The menu entry reuses the button tool's key, so clicking it goes through
					// toolbars_ToolClick like the button.
					popupMenuTool.Tools.AddTool(Module.ModuleName);
				
				}

				if (Module.MainMenu != null)
				{
					// The copied menu keeps the module's tool keys, and CopyTool records its
					// buttons in _toolBarItems and _toolBarItemModules for toolbars_ToolClick.
					CopyTool(Module.MainMenu, this.toolbars, Module.Controller);
					// add tool to the main menu
					UltraToolbar mainMenu = this.toolbars.Toolbars["Main menu"];
					// For a popup menu, CopyTool has already added the copy to the manager, so
					// this line only places an instance on the main menu bar.
					mainMenu.Tools.AddTool(Module.MainMenu.Key);
				}
			}
			// end for each module
		}
		
		
		/// <summary>
		/// This method cannot be moved to moduleController because we need all information
		/// about module and form to create Command Bar item.
		/// </summary>
		/// <param name="Controller">Module controller object</param>
		/// <returns>The copied tool</returns>
		private Infragistics.Win.UltraWinToolbars.ToolBase CopyTool(Infragistics.Win.UltraWinToolbars.ToolBase OriginalTool, Infragistics.Win.UltraWinToolbars.UltraToolbarsManager Manager, Modules.ModuleController Controller)
		{

			// detect tool types
			if (OriginalTool is Infragistics.Win.UltraWinToolbars.PopupMenuTool)
			{
				Infragistics.Win.UltraWinToolbars.PopupMenuTool ParentPopupMenuTool = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)OriginalTool;
				// create module command

				Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool = 
					new Infragistics.Win.UltraWinToolbars.PopupMenuTool(ParentPopupMenuTool.Key);

				// The popup copy registers itself before its children are copied, so a nested
				// popup is already in the manager when its parent adds it.
				Manager.Tools.Add(PopupMenuTool);
				PopupMenuTool.SharedProps.Caption = ParentPopupMenuTool.SharedProps.Caption;

				foreach (Infragistics.Win.UltraWinToolbars.ToolBase ChildTool in ParentPopupMenuTool.Tools)
				{
					// Example: a popup File holds button Open and popup Export, which holds button
					// Csv. Copying File adds File first. Open comes back unregistered and is added
					// below. Export adds itself and Csv in its own recursive call, so Exists skips
					// it. File then gets instances of Open and Export.
					Infragistics.Win.UltraWinToolbars.ToolBase childTool = CopyTool(ChildTool, Manager, Controller);
					// A nested popup has already added itself to Manager in its recursive call,
					// while a copied button has not. Only keys not yet present are added.
					if (!Manager.Tools.Exists(childTool.Key))
						Manager.Tools.Add(childTool);
					// Menus hold instances by key, so each child must be in the manager before
					// this call.
					PopupMenuTool.Tools.AddTool(childTool.Key);
				}
				return PopupMenuTool;

			}
			else if (OriginalTool is Infragistics.Win.UltraWinToolbars.ButtonTool)
			{
				Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool = (Infragistics.Win.UltraWinToolbars.ButtonTool)OriginalTool;
				// create module command
				Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool = 
					new Infragistics.Win.UltraWinToolbars.ButtonTool(buttonTool.Key);

				ButtonTool.SharedProps.Caption = buttonTool.SharedProps.Caption;
				ButtonTool.SharedProps.AppearancesSmall.Appearance.Image = buttonTool.SharedProps.AppearancesSmall.Appearance.Image;
				// The key, caption, small image and Visible are the only properties copied from
				// the module's button.
				ButtonTool.SharedProps.Visible = buttonTool.SharedProps.Visible;

				// Both maps are keyed by the copy's key. A click is forwarded to the controller
				// with the module's own tool, not with the copy.
				_toolBarItems[ButtonTool.Key] = buttonTool;
				_toolBarItemModules[ButtonTool.Key] = Controller;

				return ButtonTool;
			}
			else // what the is this?
				System.Diagnostics.Trace.Assert(false, "nepohendlani tip tool-a", OriginalTool.GetType().ToString());
			// Reached only after the assertion, for a tool that is neither a popup menu nor a
			// button.
			return null;
		}
		
		private void commands_ActiveGroupChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
		{
			Console.WriteLine(e.Group.Key);
			// The module is saved on every change, so it is restored at the next start.
			BelveTro.Context.UserConfig.SetValue("last_module", e.Group.Key);

			ShowModuleForm(e.Group.Key);
			e.Group.EnsureGroupInView();
			// The header label takes the module name and the image that moduleManager returns for
			// it.
			lblNazivModula.Text = e.Group.Key;
			lblNazivModula.Appearance.Image = moduleManager.GetModuleImage(e.Group.Key);
		}

		/// <summary>
		/// Two kinds of keys arrive here. Module buttons have keys equal to navigator group keys,
		/// and copied module menu buttons are found in _toolBarItems. The group check comes first,
		/// so a menu button whose key equals a module name activates that module. Other tools, such
		/// as the company combo box, match neither and are ignored.
		/// </summary>
		private void toolbars_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// check if the tool is module main tool (system modules)
			if (commands.Groups.Exists(e.Tool.Key))
				commands.Groups[e.Tool.Key].Active = true;
			else
				// it is a single module command?
				if (_toolBarItems.ContainsKey(e.Tool.Key))
				{
					// Example: clicking copied key X finds the controller in
					// _toolBarItemModules[X] and the module's tool in _toolBarItems[X], then
					// raises ToolClicked on that controller.
					System.Diagnostics.Trace.Assert(_toolBarItemModules[e.Tool.Key] != null, "modul nema kontroler", "modul za naredbu: " + e.Tool.Key + " nema modulecontroller");
					(_toolBarItemModules[e.Tool.Key] as Modules.ModuleController).RaiseToolClicked(
						new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(_toolBarItems[e.Tool.Key] as Infragistics.Win.UltraWinToolbars.ToolBase, null));
				}
		}
		
	

		private void InitCompany()
		{
			// The key is the designer's Radio stanica tool, which also has an instance on the main
			// menu bar.
			Infragistics.Win.UltraWinToolbars.ComboBoxTool cb = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)toolbars.Tools["Radio stanica"];
			// Pretpostavlja se da je ComboBox tool u glavnoj komandnoj traci nastao bind podataka korisnika u konfiguracione svrhe
			// tu se mijenjaju podatci u usrconfig
			cb.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(cb_ToolValueChanged);

			// The companies are loaded into a new CompaniesData set. The first row is the default
			// when no company was saved.
			BelveTro.Common.CompaniesData ds = new BelveTro.Common.CompaniesData();
			BelveTro.Common.Company.GetCompanies(ds);
			if (ds.Companies.Rows.Count == 0)
			{
				// Without at least one company the load is aborted.
				throw new Exception("u bazi ne postoji ni jedna firma, program ne moze nastaviti");
			}
			// The designer's sample entries are dropped, so the list holds only companies from the
			// database.
			cb.ValueList.ValueListItems.Clear();
			foreach (CompaniesData.CompaniesRow dr in ds.Companies)
			{
				// Each entry's data value is the CompanyID and its display text is the company
				// name, so the combo's Value is an ID.
				cb.ValueList.ValueListItems.Add(dr.CompanyID, dr.CompanyName);
			}
			// pamti se u konfiguraciju aplikacije
			// ako tu vrijednost nismo pohranili, uzmimo prvu firmu
			if (BelveTro.Context.UserConfig.GetValue("last_companyid", typeof(int)) == null)
				cb.Value = ds.Companies[0].CompanyID;
			else
				cb.Value = BelveTro.Context.UserConfig["last_companyid", typeof(int)];
		}

		/// <summary>
		/// The new value is applied in this order: ActiveCompany, then user config, then
		/// moduleManager.CompanyChanged.
		/// </summary>
		private void cb_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			// Sprema se firma koja je aktivna
			Infragistics.Win.UltraWinToolbars.ComboBoxTool cbInit = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)toolbars.Tools["Radio stanica"];
			// The list values are CompanyID integers added in InitCompany.
			BelveTro.ActiveCompany.CompanyID = (int)cbInit.Value;
			// na svu sreću usrcfg objekt osigurava da su podaci odmah snimljeni na disk
			BelveTro.Context.UserConfig.SetValue("last_companyid", BelveTro.ActiveCompany.CompanyID);
			// modules can perform additinal operations
			moduleManager.CompanyChanged(BelveTro.ActiveCompany.CompanyID);
		}

		/// <summary>
		/// One handler serves all module bars and is attached in FormatCommandExplorerBar. It
		/// depends on GetCommandsForForm having recorded the item.
		/// </summary>
		private void bar_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
		{
			(_controllerTools[e.Item] as Modules.ModuleController).RaiseToolClicked(
				new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(_itemTools[e.Item] as Infragistics.Win.UltraWinToolbars.ToolBase, null));
		}

		/// <summary>
		/// Each item shows or hides with its tool's SharedProps.Visible. A plain group with no
		/// visible item is hidden, and container groups always stay visible.
		/// </summary>
		private void ResolveCommandVisibility()
		{
			// Nothing happens before the first module is shown.
			if (_activeModuleName != null)
			{
				UltraExplorerBar commandBar = _commandBars[_activeModuleName] as UltraExplorerBar;
				// A module name with no bar in _commandBars leaves everything unchanged.
				if (commandBar != null)
				{
					foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup grp in commandBar.Groups)
					{
						if (grp.Settings.Style != GroupStyle.ControlContainer)
						{
							// Example: with item A visible and item B hidden, A shows, B hides and
							// the group stays visible; with both hidden, the group is hidden.
							bool anyVisible = false;
							foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item in grp.Items)
							{
								// Every item in a plain group was added by GetCommandsForForm,
								// which always records its button in _itemTools.
								Infragistics.Win.UltraWinToolbars.ButtonTool tool = _itemTools[item] as Infragistics.Win.UltraWinToolbars.ButtonTool;
								item.Visible = tool.SharedProps.Visible;
								anyVisible = anyVisible || item.Visible;
							}
							grp.Visible = anyVisible;
						}
						else
							grp.Visible = true;
					}
				}
			}
		}

		private void commandTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Polling picks up visibility changes that modules make on their tools without notice.
			// With the timer's default 100 ms interval this runs about ten times a second, and
			// SynchronizingObject keeps it on the UI thread.
			ResolveCommandVisibility();
		}

		/// <summary>
		/// Runs when activityReporter reports an activated form. The form's commands go into the
		/// bar of the MDI child that contains it.
		/// </summary>
		private void activityReporter_FormActivated(System.Windows.Forms.Form ActivatedForm, string FormName)
		{
			// if it is a form in mdi area it's module form,
			// and then we may continue
			// could be done with parent child relationship
			System.Windows.Forms.Control ctrl = ActivatedForm.Parent;
			// This walks up to the nearest MDI child form, which is the module's form. Commands
			// are read from the activated form itself but go into that module's bar.
			while(ctrl != null)
			{
				if (ctrl is System.Windows.Forms.Form)
					if (((System.Windows.Forms.Form)ctrl).IsMdiChild)
						break;

				ctrl = ctrl.Parent;
			}

			// The loop ends with ctrl null when no MDI child form lies above the activated form.
			System.Windows.Forms.Form parentForm = ctrl as System.Windows.Forms.Form;
			string moduleName = null;
			if (parentForm != null)
				if (parentForm.IsMdiChild)
					moduleName = moduleManager.NameFromForm(parentForm);
			// moduleName comes from moduleManager.NameFromForm and is the key into _commandBars.
			System.Diagnostics.Trace.Assert(moduleName != null, "forma bez modula?");

			// now that we have moduleName lets show module command
			GetCommandsForForm(ActivatedForm, moduleName);
		}

		/// <summary>
		/// Deactivation takes no action, so groups and items stay on the bar.
		/// </summary>
		private void activityReporter_FormDeactivated(System.Windows.Forms.Form DeactivatedForm, string FormName)
		{
		}

		/// <summary>
		/// Attached to every module bar in FormatCommandExplorerBar.
		/// </summary>
		private void Commands_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
		{
			// Command groups can never be collapsed.
			e.Cancel = true;
		}
		
	}
}
