/*
 * Builds a song-list window: an Infragistics grid anchored to all four form edges fills most of
 * the client area, and a toolbars manager docked in the form shows a main menu bar with a "Pjesme"
 * popup whose tools are keyed "Dodaj pjesmu", "Izmijeni pjesmu" and "Obriši pjesmu". All setup
 * happens in InitializeComponent, called once from the constructor.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

namespace BazaPjesamaModule.UI
{
    /// <summary>
    /// Summary description for BazaPjesamaForm.
    /// </summary>
    public class BazaPjesamaForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Placed at (8, 24), just below the 22-pixel top dock area, and grows with the form.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        /// <summary>
        /// Added to the components container, so disposing the form releases it.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbars;
        /// <summary>
        /// Of the four edge dock areas, only the top has nonzero height (22 pixels), holding the
        /// main menu bar.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BazaPjesamaForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BazaPjesamaForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BazaPjesamaForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BazaPjesamaForm_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BazaPjesamaForm()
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
                if (components != null) 
                {
                    // Disposes the toolbars manager registered in this container.
                    components.Dispose();
                }
            }
            // The base call disposes child controls such as the grid and dock areas.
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Pjesme");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Dodaj pjesmu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Izmijeni pjesmu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Obriši pjesmu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Pjesme");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Dodaj pjesmu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Izmijeni pjesmu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Obriši pjesmu");
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbars)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid1.Location = new System.Drawing.Point(8, 24);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(624, 480);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            // 
            // toolbars
            // 
            this.toolbars.DesignerFlags = 1;
            this.toolbars.DockWithinContainer = this;
            this.toolbars.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Text = "Main menu";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                              popupMenuTool1});
            this.toolbars.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                                                                                                     ultraToolbar1});
            buttonTool1.SharedProps.Caption = "Dodaj pjesmu";
            buttonTool2.SharedProps.Caption = "Izmijeni pjesmu";
            buttonTool3.SharedProps.Caption = "Obriši pjesmu";
            popupMenuTool2.SharedProps.Caption = "Pjesme";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                               buttonTool4,
                                                                                               buttonTool5,
                                                                                               buttonTool6});
            this.toolbars.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                              buttonTool1,
                                                                                              buttonTool2,
                                                                                              buttonTool3,
                                                                                              popupMenuTool2});
            // 
            // _BazaPjesamaForm_Toolbars_Dock_Area_Left
            // 
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 22);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left.Name = "_BazaPjesamaForm_Toolbars_Dock_Area_Left";
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 488);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbars;
            // 
            // _BazaPjesamaForm_Toolbars_Dock_Area_Right
            // 
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(640, 22);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right.Name = "_BazaPjesamaForm_Toolbars_Dock_Area_Right";
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 488);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbars;
            // 
            // _BazaPjesamaForm_Toolbars_Dock_Area_Top
            // 
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top.Name = "_BazaPjesamaForm_Toolbars_Dock_Area_Top";
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(640, 22);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbars;
            // 
            // _BazaPjesamaForm_Toolbars_Dock_Area_Bottom
            // 
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 510);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom.Name = "_BazaPjesamaForm_Toolbars_Dock_Area_Bottom";
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(640, 0);
            this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbars;
            // 
            // BazaPjesamaForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 510);
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this._BazaPjesamaForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BazaPjesamaForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BazaPjesamaForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._BazaPjesamaForm_Toolbars_Dock_Area_Bottom);
            this.Name = "BazaPjesamaForm";
            this.Text = "Baza pjesama";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbars)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
   }
}
