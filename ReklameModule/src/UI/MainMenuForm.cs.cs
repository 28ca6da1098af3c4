/*
 * Builds a form whose Infragistics toolbars manager docks to the form and shows a main menu bar
 * with one "Reklame" popup holding "Dokaznice" and "Spotovi iz logova" buttons. The constructor
 * builds these controls, and MainMenu hands the popup to callers.
 */
#region Imports
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinToolbars; 
#endregion

namespace ReklameModule.UI{
    internal class MainMenuForm : System.Windows.Forms.Form{
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mainMenuHolder;
		private System.Windows.Forms.Panel MainMenuForm_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainMenuForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainMenuForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainMenuForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainMenuForm_Toolbars_Dock_Area_Bottom;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        public MainMenuForm(){
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing){
            // components owns the toolbars manager, so disposing it also releases the menu and its
            // tools.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void  InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool uts3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Reklame2");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool uts1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Reklame2");
			Infragistics.Win.UltraWinToolbars.ButtonTool uts2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Dokaznice");
			Infragistics.Win.UltraWinToolbars.ButtonTool uts4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LogSpotovi");
			Infragistics.Win.UltraWinToolbars.ButtonTool uts5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Dokaznice");
			Infragistics.Win.UltraWinToolbars.ButtonTool uts6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LogSpotovi");
			this.mainMenuHolder = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.MainMenuForm_Fill_Panel = new System.Windows.Forms.Panel();
			this._MainMenuForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainMenuForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainMenuForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainMenuForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.mainMenuHolder)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenuHolder
			// 
			this.mainMenuHolder.DesignerFlags = 1;
			this.mainMenuHolder.DockWithinContainer = this;
			this.mainMenuHolder.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.Text = "UltraToolbar1";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  uts3});
			this.mainMenuHolder.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																										   ultraToolbar1});
			uts1.SharedProps.Caption = "Reklame";
			uts1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																					 uts2,
																					 uts4});
			uts5.SharedProps.Caption = "Dokaznice";
			uts6.SharedProps.Caption = "Spotovi iz logova";
			this.mainMenuHolder.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									uts1,
																									uts5,
																									uts6});
			// 
			// MainMenuForm_Fill_Panel
			// 
			this.MainMenuForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.MainMenuForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainMenuForm_Fill_Panel.Location = new System.Drawing.Point(0, 22);
			this.MainMenuForm_Fill_Panel.Name = "MainMenuForm_Fill_Panel";
			this.MainMenuForm_Fill_Panel.Size = new System.Drawing.Size(292, 244);
			this.MainMenuForm_Fill_Panel.TabIndex = 0;
			// 
			// _MainMenuForm_Toolbars_Dock_Area_Left
			// 
			this._MainMenuForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this._MainMenuForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._MainMenuForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._MainMenuForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainMenuForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 22);
			this._MainMenuForm_Toolbars_Dock_Area_Left.Name = "_MainMenuForm_Toolbars_Dock_Area_Left";
			this._MainMenuForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 244);
			this._MainMenuForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.mainMenuHolder;
			// 
			// _MainMenuForm_Toolbars_Dock_Area_Right
			// 
			this._MainMenuForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this._MainMenuForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._MainMenuForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._MainMenuForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainMenuForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(292, 22);
			this._MainMenuForm_Toolbars_Dock_Area_Right.Name = "_MainMenuForm_Toolbars_Dock_Area_Right";
			this._MainMenuForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 244);
			this._MainMenuForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.mainMenuHolder;
			// 
			// _MainMenuForm_Toolbars_Dock_Area_Top
			// 
			this._MainMenuForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this._MainMenuForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._MainMenuForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._MainMenuForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainMenuForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._MainMenuForm_Toolbars_Dock_Area_Top.Name = "_MainMenuForm_Toolbars_Dock_Area_Top";
			this._MainMenuForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(292, 22);
			this._MainMenuForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.mainMenuHolder;
			// 
			// _MainMenuForm_Toolbars_Dock_Area_Bottom
			// 
			this._MainMenuForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
			this._MainMenuForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._MainMenuForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._MainMenuForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainMenuForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 266);
			this._MainMenuForm_Toolbars_Dock_Area_Bottom.Name = "_MainMenuForm_Toolbars_Dock_Area_Bottom";
			this._MainMenuForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(292, 0);
			this._MainMenuForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mainMenuHolder;
			// 
			// MainMenuForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.MainMenuForm_Fill_Panel);
			this.Controls.Add(this._MainMenuForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._MainMenuForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._MainMenuForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._MainMenuForm_Toolbars_Dock_Area_Bottom);
			this.Name = "MainMenuForm";
			this.Text = "frmMainMenu";
			((System.ComponentModel.ISupportInitialize)(this.mainMenuHolder)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

        #region Events and Methods
        private void moduleController_ToolClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e){
        }
		#endregion

        #region Properties
        public PopupMenuTool MainMenu{
            // Index 0 is the root "Reklame2" popup, added first to the manager's Tools list;
            // reordering that list breaks this cast.
            get { return (PopupMenuTool)mainMenuHolder.Tools[0]; }
        } 
		#endregion
    }
}
