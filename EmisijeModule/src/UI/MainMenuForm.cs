/*
 * Builds a form whose toolbars manager docks one toolbar carrying the "EmisijeMenu" popup, whose
 * three entries take their images and captions from the tools with the same keys registered on the
 * manager's SharedProps. The MainMenu property then hands that popup to callers by key.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using Infragistics.Win.UltraWinToolbars;
using EmisijeModule;

namespace EmisijeModule.UI
{
    public class MainMenuForm : System.Windows.Forms.Form
    {

        #region Windows Form Designer generated code

        public MainMenuForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // mainMenuHolder was created with components as its container, so disposing the
            // container also releases the toolbars manager.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The dock areas and fill panel together fill the 292 by 266 client area: the top area is
        /// 47 high, and the fill panel starts at y 47 with height 219.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EmisijeMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Štancanje emisija");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainMenuForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Široko brisanje");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportEmisijaFireOps");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool emisijeMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EmisijeMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool sendToFireButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Štancanje emisija");
            Infragistics.Win.UltraWinToolbars.ButtonTool cutToScreenButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Široko brisanje");
            Infragistics.Win.UltraWinToolbars.ButtonTool importEmisijaFireOps = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportEmisijaFireOps");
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
            this.mainMenuHolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mainMenuHolder.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "MainMenu";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { popupMenuTool3 });
            this.mainMenuHolder.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1 });
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool1.SharedProps.Caption = "Štancanje emisija";
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool2.SharedProps.Caption = "Široko brisanje";
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool5.SharedProps.Caption = "Import iz FireOps-a";
            emisijeMenu.SharedProps.Caption = "Emisije";
            emisijeMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { sendToFireButton, cutToScreenButton, importEmisijaFireOps });
            this.mainMenuHolder.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool1, buttonTool2, buttonTool5, emisijeMenu });
            // 
            // MainMenuForm_Fill_Panel
            // 
            this.MainMenuForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainMenuForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainMenuForm_Fill_Panel.Location = new System.Drawing.Point(0, 47);
            this.MainMenuForm_Fill_Panel.Name = "MainMenuForm_Fill_Panel";
            this.MainMenuForm_Fill_Panel.Size = new System.Drawing.Size(292, 219);
            this.MainMenuForm_Fill_Panel.TabIndex = 0;
            // 
            // _MainMenuForm_Toolbars_Dock_Area_Left
            // 
            this._MainMenuForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainMenuForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._MainMenuForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MainMenuForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainMenuForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 47);
            this._MainMenuForm_Toolbars_Dock_Area_Left.Name = "_MainMenuForm_Toolbars_Dock_Area_Left";
            this._MainMenuForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 219);
            this._MainMenuForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.mainMenuHolder;
            // 
            // _MainMenuForm_Toolbars_Dock_Area_Right
            // 
            this._MainMenuForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainMenuForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._MainMenuForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MainMenuForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainMenuForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(292, 47);
            this._MainMenuForm_Toolbars_Dock_Area_Right.Name = "_MainMenuForm_Toolbars_Dock_Area_Right";
            this._MainMenuForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 219);
            this._MainMenuForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.mainMenuHolder;
            // 
            // _MainMenuForm_Toolbars_Dock_Area_Top
            // 
            this._MainMenuForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainMenuForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._MainMenuForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MainMenuForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainMenuForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MainMenuForm_Toolbars_Dock_Area_Top.Name = "_MainMenuForm_Toolbars_Dock_Area_Top";
            this._MainMenuForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(292, 47);
            this._MainMenuForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.mainMenuHolder;
            // 
            // _MainMenuForm_Toolbars_Dock_Area_Bottom
            // 
            this._MainMenuForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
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
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mainMenuHolder;
        private System.Windows.Forms.Panel MainMenuForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainMenuForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainMenuForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainMenuForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainMenuForm_Toolbars_Dock_Area_Bottom;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Form segment ... menu


        /// <summary>
        /// The cast fails unless the tool stored under "EmisijeMenu" is a popup menu, so this key
        /// must match the one used in InitializeComponent.
        /// </summary>
        public PopupMenuTool MainMenu
        {
            get
            {
                return (PopupMenuTool)this.mainMenuHolder.Tools["EmisijeMenu"];
            }
        }

        #endregion

    }
}
