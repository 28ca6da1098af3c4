/*
 * Presents three tabs, spotovi, agencije and klijenti, in one form, with a nine-button toolbar
 * that follows the selected tab. Each tab gets a generic browse form, built from its own
 * controller the first time the tab is selected. Selecting a tab builds its form if needed and
 * sets the form's rights from the current user's keys; ShowTool then shows that tab's permitted
 * buttons and hides the rest. A toolbar click arrives through the module controller, selects the
 * tab its category names, then calls that form's action. Browse forms report later changes through
 * OnToolChange, which toggles the selected tab's edit and delete buttons.
 */
namespace ReklameModule.UI
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinTabControl;
	using ReklameModule;
	using System.Data.SqlClient;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinToolbars;
	using System.Collections.Generic;
	using Data;
	using Modules;

	public class ReklameView : System.Windows.Forms.Form
	{
        /// <summary>
        /// Each controller is paired with the browse form and panel of the same name on the lines
        /// below.
        /// </summary>
        private BelveTro.Common.IController _agencijeController;
        private BelveTro.Common.IController _klijentiController;
        private BelveTro.Common.IController _spotoviController;

        private BelveTro.Common.UI.GenericBrowseForm _frmAgencije;
        private BelveTro.Common.UI.GenericBrowseForm _frmKlijenti;
        private BelveTro.Common.UI.GenericBrowseForm _frmSpotovi;

		/// <summary>
		/// Assigned as the tab control's shared controls page; no controls are added to it here.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabReklame;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageSpotovi;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageAgencije;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageKlijenti;
		/// <summary>
		/// Each panel fills its tab page with a white area. It is the first argument to
		/// FormUtils.ReplaceControl when that tab's browse form is built.
		/// </summary>
		private System.Windows.Forms.Panel panelSpotovi;
		private System.Windows.Forms.Panel panelAgencije;
		private System.Windows.Forms.Panel panelKlijenti;
		/// <summary>
		/// Each flag is set once its tab's browse form is created and is never cleared in this
		/// class. Each form is therefore made at most once per view.
		/// </summary>
		private bool _isAgencijeLoaded = false;
		private bool _isKlijentiLoaded = false;
		private bool _isSpotoviLoaded = false;

		#region naši meniji
		/// <summary>
		/// Holds the nine ButtonTools keyed newX, editX and deleteX. ShowTool, OnToolChange and the
		/// click handler all look buttons up by these string keys, so a renamed key must be changed
		/// in every one of those places.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReklameView_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReklameView_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReklameView_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReklameView_Toolbars_Dock_Area_Bottom;
		#endregion
		#region Propertiesi
		/// <summary>
		/// Built on the components container and given the toolbar as its Tools. Its ToolClicked
		/// event is wired to moduleController_ToolClicked; no other toolbar click handler is
		/// attached in this class.
		/// </summary>
		public Modules.ModuleController moduleController;
		#endregion
		/// <summary>
		/// A Reklame dataset created in InitializeComponent, named "Reklame", given the en-US
		/// locale and set up inside the BeginInit/EndInit pair.
		/// </summary>
		private ReklameModule.Data.Reklame reklame;
		private System.ComponentModel.IContainer components;
		
		public ReklameView()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
            // The three controllers are created once per view on the shared connection. Each is
            // handed to its browse form when that form's tab is first opened.
            _agencijeController = Controllers.Agencije.GetController(BelveTro.Context.Connection);
            _klijentiController = Controllers.Klijenti.GetController(BelveTro.Context.Connection);
            _spotoviController = Controllers.Spotovi.GetController(BelveTro.Context.Connection);
		}

		/// <summary>
		/// components owns the toolbar manager and moduleController, so disposing it here releases
		/// both with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is created as the first step of InitializeComponent, so it is null
				// only when construction stopped before that step.
				if( components != null )
					components.Dispose();
			}
			// The base form's own cleanup runs whether disposing is true or false.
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
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newSpot");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReklameView));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("editSpot");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("deleteSpot");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newAgencija");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("editAgencija");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("deleteAgencija");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newKlijent");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("editKlijent");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("deleteKlijent");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.tabPageSpotovi = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelSpotovi = new System.Windows.Forms.Panel();
            this.tabPageAgencije = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelAgencije = new System.Windows.Forms.Panel();
            this.tabPageKlijenti = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelKlijenti = new System.Windows.Forms.Panel();
            this.tabReklame = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ReklameView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReklameView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReklameView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReklameView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.moduleController = new Modules.ModuleController(this.components);
            this.reklame = new ReklameModule.Data.Reklame();
            this.tabPageSpotovi.SuspendLayout();
            this.tabPageAgencije.SuspendLayout();
            this.tabPageKlijenti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabReklame)).BeginInit();
            this.tabReklame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reklame)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPageSpotovi
            // 
            this.tabPageSpotovi.Controls.Add(this.panelSpotovi);
            this.tabPageSpotovi.Location = new System.Drawing.Point(1, 20);
            this.tabPageSpotovi.Name = "tabPageSpotovi";
            this.tabPageSpotovi.Size = new System.Drawing.Size(706, 541);
            // 
            // panelSpotovi
            // 
            this.panelSpotovi.BackColor = System.Drawing.Color.White;
            this.panelSpotovi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpotovi.Location = new System.Drawing.Point(0, 0);
            this.panelSpotovi.Name = "panelSpotovi";
            this.panelSpotovi.Size = new System.Drawing.Size(706, 541);
            this.panelSpotovi.TabIndex = 0;
            // 
            // tabPageAgencije
            // 
            this.tabPageAgencije.Controls.Add(this.panelAgencije);
            this.tabPageAgencije.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageAgencije.Name = "tabPageAgencije";
            this.tabPageAgencije.Size = new System.Drawing.Size(706, 541);
            // 
            // panelAgencije
            // 
            this.panelAgencije.BackColor = System.Drawing.Color.White;
            this.panelAgencije.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAgencije.Location = new System.Drawing.Point(0, 0);
            this.panelAgencije.Name = "panelAgencije";
            this.panelAgencije.Size = new System.Drawing.Size(706, 541);
            this.panelAgencije.TabIndex = 0;
            // 
            // tabPageKlijenti
            // 
            this.tabPageKlijenti.Controls.Add(this.panelKlijenti);
            this.tabPageKlijenti.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageKlijenti.Name = "tabPageKlijenti";
            this.tabPageKlijenti.Size = new System.Drawing.Size(706, 541);
            // 
            // panelKlijenti
            // 
            this.panelKlijenti.BackColor = System.Drawing.Color.White;
            this.panelKlijenti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKlijenti.Location = new System.Drawing.Point(0, 0);
            this.panelKlijenti.Name = "panelKlijenti";
            this.panelKlijenti.Size = new System.Drawing.Size(706, 541);
            this.panelKlijenti.TabIndex = 0;
            // 
            // tabReklame
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.Color.White;
            this.tabReklame.Appearance = appearance12;
            this.tabReklame.BackColor = System.Drawing.Color.White;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            this.tabReklame.ClientAreaAppearance = appearance13;
            this.tabReklame.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabReklame.Controls.Add(this.tabPageSpotovi);
            this.tabReklame.Controls.Add(this.tabPageAgencije);
            this.tabReklame.Controls.Add(this.tabPageKlijenti);
            this.tabReklame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabReklame.HotTrack = true;
            this.tabReklame.Location = new System.Drawing.Point(0, 0);
            this.tabReklame.Name = "tabReklame";
            this.tabReklame.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabReklame.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
            this.tabReklame.Size = new System.Drawing.Size(708, 562);
            this.tabReklame.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.WindowsXPCommand;
            this.tabReklame.SupportThemes = false;
            this.tabReklame.TabIndex = 0;
            ultraTab1.Key = "spotovi";
            ultraTab1.TabPage = this.tabPageSpotovi;
            ultraTab1.Text = "Popis spotova";
            ultraTab2.Key = "agencije";
            ultraTab2.TabPage = this.tabPageAgencije;
            ultraTab2.Text = "Popis agencija";
            ultraTab3.Key = "klijenti";
            ultraTab3.TabPage = this.tabPageKlijenti;
            ultraTab3.Text = "Popis klijenata";
            this.tabReklame.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tabReklame.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
            this.tabReklame.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabReklame_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(706, 541);
            // 
            // toolbar
            // 
            this.toolbar.DesignerFlags = 1;
            this.toolbar.DockWithinContainer = this;
            this.toolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbar.ShowFullMenusDelay = 500;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool1.SharedProps.Caption = "Dodaj novi spot";
            buttonTool1.SharedProps.Category = "Spotovi";
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool2.SharedProps.Caption = "Izmjeni odabrani spot";
            buttonTool2.SharedProps.Category = "Spotovi";
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool3.SharedProps.Caption = "Obriši spot";
            buttonTool3.SharedProps.Category = "Spotovi";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool4.SharedProps.Caption = "Dodaj novu agenciju";
            buttonTool4.SharedProps.Category = "Agencije";
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool5.SharedProps.Caption = "Izmjeni odabranu agenciju";
            buttonTool5.SharedProps.Category = "Agencije";
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance8;
            buttonTool6.SharedProps.Caption = "Obriši agenciju";
            buttonTool6.SharedProps.Category = "Agencije";
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance9;
            buttonTool7.SharedProps.Caption = "Dodaj novog klijenta";
            buttonTool7.SharedProps.Category = "Klijenti";
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance10;
            buttonTool8.SharedProps.Caption = "Izmjeni odabranog klijenta";
            buttonTool8.SharedProps.Category = "Klijenti";
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance11;
            buttonTool9.SharedProps.Caption = "Obriši klijenta";
            buttonTool9.SharedProps.Category = "Klijenti";
            this.toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
            // 
            // _ReklameView_Toolbars_Dock_Area_Left
            // 
            this._ReklameView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._ReklameView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._ReklameView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ReklameView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReklameView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ReklameView_Toolbars_Dock_Area_Left.Name = "_ReklameView_Toolbars_Dock_Area_Left";
            this._ReklameView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 562);
            this._ReklameView_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbar;
            // 
            // _ReklameView_Toolbars_Dock_Area_Right
            // 
            this._ReklameView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._ReklameView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._ReklameView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ReklameView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReklameView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(708, 0);
            this._ReklameView_Toolbars_Dock_Area_Right.Name = "_ReklameView_Toolbars_Dock_Area_Right";
            this._ReklameView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 562);
            this._ReklameView_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbar;
            // 
            // _ReklameView_Toolbars_Dock_Area_Top
            // 
            this._ReklameView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._ReklameView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._ReklameView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ReklameView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReklameView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ReklameView_Toolbars_Dock_Area_Top.Name = "_ReklameView_Toolbars_Dock_Area_Top";
            this._ReklameView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(708, 0);
            this._ReklameView_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbar;
            // 
            // _ReklameView_Toolbars_Dock_Area_Bottom
            // 
            this._ReklameView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._ReklameView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._ReklameView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ReklameView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReklameView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 562);
            this._ReklameView_Toolbars_Dock_Area_Bottom.Name = "_ReklameView_Toolbars_Dock_Area_Bottom";
            this._ReklameView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(708, 0);
            this._ReklameView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbar;
            // 
            // moduleController
            // 
            this.moduleController.Tools = this.toolbar;
            this.moduleController.ToolClicked += new Modules.ModuleController.OnToolClicked(this.moduleController_ToolClicked);
            // 
            // reklame
            // 
            this.reklame.DataSetName = "Reklame";
            this.reklame.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // ReklameView
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(708, 562);
            this.Controls.Add(this.tabReklame);
            this.Controls.Add(this._ReklameView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ReklameView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ReklameView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ReklameView_Toolbars_Dock_Area_Bottom);
            this.Name = "ReklameView";
            this.Text = "frmreklameView";
            this.tabPageSpotovi.ResumeLayout(false);
            this.tabPageAgencije.ResumeLayout(false);
            this.tabPageKlijenti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabReklame)).EndInit();
            this.tabReklame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reklame)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Meniji
		// handler za sve menije u ovoj formi
		private void moduleController_ToolClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// The entity case keys must match the ButtonTool keys created in InitializeComponent.
			// If a tool is renamed, its click no longer reaches a case.
			// A tool's category names its tab: the tab is opened first, which builds its browse form.
			if (e.Tool.SharedProps.Category != null && tabReklame.Tabs.Exists(e.Tool.SharedProps.Category.ToLower()))
				tabReklame.SelectedTab = tabReklame.Tabs[e.Tool.SharedProps.Category.ToLower()];
			// Example: newAgencija has category "Agencije", which lowercases to "agencije",
			// ultraTab2's key. Selecting that tab runs tabReklame_SelectedTabChanged, which
			// creates _frmAgencije on the first visit, and only then does this switch call
			// NoviObject on it.
			switch (e.Tool.Key)
			{
                #region Spot
				case "newSpot":
					this._frmSpotovi.NoviObject();
					break;
				case "editSpot":
					this._frmSpotovi.IzmjeniObject();
					break;
				case "deleteSpot":
					this._frmSpotovi.ObrisiObject();
					break;
				#endregion	
				#region Agencija
				case "newAgencija":
					this._frmAgencije.NoviObject();
					break;
				case "editAgencija":
					this._frmAgencije.IzmjeniObject();
					break;
				case "deleteAgencija":
					this._frmAgencije.ObrisiObject();
					break;
				#endregion
				#region Klijent
				case "newKlijent":
					this._frmKlijenti.NoviObject();
					break;
				case "editKlijent":
					this._frmKlijenti.IzmjeniObject();
					break;
				case "deleteKlijent":
					this._frmKlijenti.ObrisiObject();
					break;
				#endregion
				#region Ostalo
                // Neither Dokaznice nor LogSpotovi is among the nine tools added in
                // InitializeComponent. Which tab, if any, is selected before these cases run
                // therefore depends on the category their tools carry.
                case "Dokaznice":
                    // Shown modally, so this handler waits until the proof form is closed.
                    DokazniceForm frmOrderDokaznice = new DokazniceForm();
                    frmOrderDokaznice.ShowDialog();
                    break;
                case "LogSpotovi":
                    // A new import form is created on each click.
                    ReklameIzLogovaForm rilForm = new ReklameIzLogovaForm();
                    // The spot list is refreshed only when the import dialog returns OK and the
                    // spot browse form has already been created.
                    if (rilForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (_frmSpotovi != null)
                        {
                            _frmSpotovi.RefreshBrowser();
                        }
                    }
                    break;
                #endregion
			}		
		}
		#endregion

		/// <summary>
		/// Each browse form is built on the first visit to its tab and then kept. The loaded flag
		/// stops a later visit from creating a second form and subscribing the tool-change handler
		/// again.
		/// </summary>
		private void tabReklame_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
            // The keys tested here are the Key values given to ultraTab1 to ultraTab3 in
            // InitializeComponent, not the tab captions.
            if (e.Tab.Key == "agencije")
            {
                if (!_isAgencijeLoaded)
                {
                    _frmAgencije = new BelveTro.Common.UI.GenericBrowseForm(_agencijeController);
                    _frmAgencije.OnToolChange += new BelveTro.Common.UI.GenericBrowseForm.ToolChange(GenericBrowse_OnToolChange);
                    _frmAgencije.UseAsChooser = false;
                    // The three rights are read from the user once, when the form is built. Later
                    // visits reuse the stored flags, which ShowTool reads.
                    _frmAgencije.CanNewItem = BelveTro.Context.User.HasKey("stat_reklame_agencija_new");
                    _frmAgencije.CanEditItem = BelveTro.Context.User.HasKey("stat_reklame_agencija_edit");
                    _frmAgencije.CanDeleteItem = BelveTro.Context.User.HasKey("stat_reklame_agencija_del");
                    // The loaded flag is set only after the form has been built, wired and placed.
                    // If any step above throws, the flag stays false and the next visit builds the
                    // form again.
                    BelveTro.UI.FormUtils.ReplaceControl(panelAgencije, _frmAgencije);
                    _isAgencijeLoaded = true;
                }
                // txtTrazilica_SetFocus is called on every visit to this tab, including the first,
                // once the form is in place.
                _frmAgencije.txtTrazilica_SetFocus();
            }
            else if (e.Tab.Key == "klijenti")
            {
                if (!_isKlijentiLoaded)
                {
                    _frmKlijenti = new BelveTro.Common.UI.GenericBrowseForm(_klijentiController);
                    _frmKlijenti.OnToolChange += new BelveTro.Common.UI.GenericBrowseForm.ToolChange(GenericBrowse_OnToolChange);
                    _frmKlijenti.UseAsChooser = false;
                    _frmKlijenti.CanNewItem = BelveTro.Context.User.HasKey("stat_reklame_klijent_new");
                    _frmKlijenti.CanEditItem = BelveTro.Context.User.HasKey("stat_reklame_klijent_edit");
                    _frmKlijenti.CanDeleteItem = BelveTro.Context.User.HasKey("stat_reklame_klijent_del");
                    BelveTro.UI.FormUtils.ReplaceControl(panelKlijenti, _frmKlijenti);
                    _isKlijentiLoaded = true;
                }
                _frmKlijenti.txtTrazilica_SetFocus();
            }
            else if (e.Tab.Key == "spotovi")
            {
                if (!_isSpotoviLoaded)
                {
                    _frmSpotovi = new BelveTro.Common.UI.GenericBrowseForm(_spotoviController);
                    _frmSpotovi.OnToolChange += new BelveTro.Common.UI.GenericBrowseForm.ToolChange(GenericBrowse_OnToolChange);
                    _frmSpotovi.UseAsChooser = false;
                    _frmSpotovi.CanNewItem = BelveTro.Context.User.HasKey("stat_reklame_spot_new");
                    _frmSpotovi.CanEditItem = BelveTro.Context.User.HasKey("stat_reklame_spot_edit");
                    _frmSpotovi.CanDeleteItem = BelveTro.Context.User.HasKey("stat_reklame_spot_del");
                    BelveTro.UI.FormUtils.ReplaceControl(panelSpotovi, _frmSpotovi);
                    _isSpotoviLoaded = true;
                }
            }
            // This runs after the branches above because ShowTool reads CanNewItem, CanEditItem
            // and CanDeleteItem from the tab's form, which must exist by then.
            ShowTool(e.Tab.Key);
		}

		/// <summary>
		/// Shows the three buttons of the given tab as its form allows and hides the other six.
		/// After each call only one tab's buttons can be visible. A key other than the three tab
		/// keys leaves the toolbar as it is.
		/// </summary>
		private void ShowTool(string toolKey)
		{
            // toolKey receives a tab key from tabReklame_SelectedTabChanged, not a button key, and
            // the switch matches it against the same three tab keys.
            switch (toolKey)
			{
                    // Each if/else pair sets a button's Visible from the form's stored right.
                    // Every tab change therefore resets this tab's buttons and overrides whatever
                    // OnToolChange set on them earlier.
                    case "agencije":
                        if (_frmAgencije.CanNewItem)
                        {
                            toolbar.Tools["newAgencija"].SharedProps.Visible = true;
                        }
                        else
                        {
                            toolbar.Tools["newAgencija"].SharedProps.Visible = false;
                        }
                        if (_frmAgencije.CanEditItem)
                        {
                            toolbar.Tools["editAgencija"].SharedProps.Visible = true;
                        }
                        else
                        {
                            toolbar.Tools["editAgencija"].SharedProps.Visible = false;
                        }
                        if (_frmAgencije.CanDeleteItem)
                        {
                            toolbar.Tools["deleteAgencija"].SharedProps.Visible = true;
                        }
                        else
                        {
                            this.toolbar.Tools["deleteAgencija"].SharedProps.Visible = false;
                        }
                        toolbar.Tools["newKlijent"].SharedProps.Visible = false;
                        toolbar.Tools["editKlijent"].SharedProps.Visible = false;
                        toolbar.Tools["deleteKlijent"].SharedProps.Visible = false;
                        toolbar.Tools["newSpot"].SharedProps.Visible = false;
                        toolbar.Tools["editSpot"].SharedProps.Visible = false;
                        toolbar.Tools["deleteSpot"].SharedProps.Visible = false;
                        break;
                    // Example: with CanNewItem true, CanEditItem false and CanDeleteItem true,
                    // newKlijent and deleteKlijent end up visible and editKlijent hidden. All
                    // three agency buttons and all three spot buttons are hidden.
                    case "klijenti":
                        toolbar.Tools["newAgencija"].SharedProps.Visible = false;
                        toolbar.Tools["editAgencija"].SharedProps.Visible = false;
                        toolbar.Tools["deleteAgencija"].SharedProps.Visible = false;
                        if (_frmKlijenti.CanNewItem)
                        {
                            toolbar.Tools["newKlijent"].SharedProps.Visible = true;
                        }
                        else
                        {
                            toolbar.Tools["newKlijent"].SharedProps.Visible = false;
                        }
                        if (_frmKlijenti.CanEditItem)
                        {
                            toolbar.Tools["editKlijent"].SharedProps.Visible = true;
                        }
                        else
                        {
                            toolbar.Tools["editKlijent"].SharedProps.Visible = false;
                        }
                        if (_frmKlijenti.CanDeleteItem)
                        {
                            toolbar.Tools["deleteKlijent"].SharedProps.Visible = true;
                        }
                        else
                        {
                            toolbar.Tools["deleteKlijent"].SharedProps.Visible = false;
                        }
                        toolbar.Tools["newSpot"].SharedProps.Visible = false;
                        toolbar.Tools["editSpot"].SharedProps.Visible = false;
                        toolbar.Tools["deleteSpot"].SharedProps.Visible = false;
                        break;
                    case "spotovi":
                        toolbar.Tools["newAgencija"].SharedProps.Visible = false;
                        toolbar.Tools["editAgencija"].SharedProps.Visible = false;
                        toolbar.Tools["deleteAgencija"].SharedProps.Visible = false;
                        toolbar.Tools["newKlijent"].SharedProps.Visible = false;
                        toolbar.Tools["editKlijent"].SharedProps.Visible = false;
                        toolbar.Tools["deleteKlijent"].SharedProps.Visible = false;
                        if (_frmSpotovi.CanNewItem)
                        {
                            toolbar.Tools["newSpot"].SharedProps.Visible = true;
                        }
                        else
                        {
                            toolbar.Tools["newSpot"].SharedProps.Visible = false;
                        }
                        if (_frmSpotovi.CanEditItem)
                        {
                            toolbar.Tools["editSpot"].SharedProps.Visible = true;
                        }
                        else
                        {
                            toolbar.Tools["editSpot"].SharedProps.Visible = false;
                        }
                        if (_frmSpotovi.CanDeleteItem)
                        {
                            toolbar.Tools["deleteSpot"].SharedProps.Visible = true;
                        }
                        else
                        {
                            toolbar.Tools["deleteSpot"].SharedProps.Visible = false;
                        }
                    break;
			}
		}

        /// <summary>
        /// Any of the three browse forms can raise this, and it receives only the flag and a key,
        /// not the sender. So the flag goes to the matching button of the selected tab, whose form
        /// is already loaded. Only the keys "edit" and "delete" are acted on; any other key leaves the
        /// toolbar unchanged.
        /// </summary>
        private void GenericBrowse_OnToolChange(bool visible, string key)
        {
            // The three blocks are tested one after another without else, but at most one can
            // match because SelectedTab has a single key. The null check keeps Key from being read
            // when no tab is selected.
            if (_isAgencijeLoaded && tabReklame.SelectedTab != null && tabReklame.SelectedTab.Key == "agencije")
            {
                if (key == "delete")
                {
                    toolbar.Tools["deleteAgencija"].SharedProps.Visible = visible;
                }
                if (key == "edit")
                {
                    toolbar.Tools["editAgencija"].SharedProps.Visible = visible;
                }
            }
            // Example: the client form raises (false, "edit") while klijenti is selected. Only
            // this block matches, so editKlijent is hidden, while deleteKlijent and the other
            // tabs' buttons keep their state.
            if (_isKlijentiLoaded && tabReklame.SelectedTab != null && tabReklame.SelectedTab.Key == "klijenti")
            {
                if (key == "delete")
                {
                    toolbar.Tools["deleteKlijent"].SharedProps.Visible = visible;
                }
                if (key == "edit")
                {
                    toolbar.Tools["editKlijent"].SharedProps.Visible = visible;
                }
            }
            // A key of "new" falls through all three blocks, so the new buttons change only in
            // ShowTool.
            if (_isSpotoviLoaded && tabReklame.SelectedTab != null && tabReklame.SelectedTab.Key == "spotovi")
            {
                if (key == "delete")
                {
                    toolbar.Tools["deleteSpot"].SharedProps.Visible = visible;
                }
                if (key == "edit")
                {
                    toolbar.Tools["editSpot"].SharedProps.Visible = visible;
                }
            }
        }
	}
}
