/*
 * Builds a window showing a day-view schedule under a main menu whose Emisije menu holds three
 * button tools. A module controller created alongside reports company changes to a handler on the
 * form.
 */
namespace EmisijeModule {
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Resources;

  using System.Data.SqlTypes;
  using System.Data.SqlClient;

  using Infragistics.Win.UltraWinToolbars;
  using Infragistics.Win.UltraWinSchedule;
  using Infragistics.Win.Misc;
  using Infragistics.Win.UltraWinTabControl;
  using Infragistics.Win.UltraWinGrid;
  using Infragistics.Win.UltraWinEditors;
  using Infragistics.Win;

  public class EmisijeForm : System.Windows.Forms.Form {
    private Infragistics.Win.UltraWinSchedule.UltraDayView ultraDayView1;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbars;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijeForm_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijeForm_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijeForm_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijeForm_Toolbars_Dock_Area_Bottom;

    private Modules.ModuleController moduleController;
    private System.ComponentModel.IContainer components;

    public EmisijeForm() {
      InitializeComponent();
    }

    /// <summary>
    /// Disposing the container also releases the toolbars manager and module controller, both
    /// created with it; child controls are released by base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Tools on the toolbar and menu are matched by key to the root tools in the manager's Tools
    /// collection, so captions are set only on those root tools.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main menu");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Emisije");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Emisije");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nova emisija");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Izmijeni emisiju");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Obriši emisiju");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nova emisija");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Izmijeni emisiju");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Obriši emisiju");
      this.ultraDayView1 = new Infragistics.Win.UltraWinSchedule.UltraDayView();
      this.toolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._EmisijeForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._EmisijeForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._EmisijeForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._EmisijeForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.moduleController = new Modules.ModuleController(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.toolbars)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraDayView1
      // 
      this.ultraDayView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right);
      this.ultraDayView1.Location = new System.Drawing.Point(8, 8);
      this.ultraDayView1.Name = "ultraDayView1";
      this.ultraDayView1.Size = new System.Drawing.Size(648, 400);
      this.ultraDayView1.TabIndex = 0;
      this.ultraDayView1.Text = "ultraDayView1";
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
      popupMenuTool3.SharedProps.Caption = "Emisije";
      popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                      buttonTool16,
                                                                                      buttonTool17,
                                                                                      buttonTool18});
      buttonTool19.SharedProps.Caption = "Nova emisija";
      buttonTool20.SharedProps.Caption = "Izmijeni emisiju";
      buttonTool21.SharedProps.Caption = "Obriši emisiju";
      this.toolbars.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                     popupMenuTool3,
                                                                                     buttonTool19,
                                                                                     buttonTool20,
                                                                                     buttonTool21});
      // 
      // _EmisijeForm_Toolbars_Dock_Area_Left
      // 
      this._EmisijeForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._EmisijeForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._EmisijeForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._EmisijeForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._EmisijeForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 22);
      this._EmisijeForm_Toolbars_Dock_Area_Left.Name = "_EmisijeForm_Toolbars_Dock_Area_Left";
      this._EmisijeForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 392);
      this._EmisijeForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbars;
      // 
      // _EmisijeForm_Toolbars_Dock_Area_Right
      // 
      this._EmisijeForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._EmisijeForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._EmisijeForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._EmisijeForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._EmisijeForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(664, 22);
      this._EmisijeForm_Toolbars_Dock_Area_Right.Name = "_EmisijeForm_Toolbars_Dock_Area_Right";
      this._EmisijeForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 392);
      this._EmisijeForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbars;
      // 
      // _EmisijeForm_Toolbars_Dock_Area_Top
      // 
      this._EmisijeForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._EmisijeForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._EmisijeForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._EmisijeForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._EmisijeForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._EmisijeForm_Toolbars_Dock_Area_Top.Name = "_EmisijeForm_Toolbars_Dock_Area_Top";
      this._EmisijeForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(664, 22);
      this._EmisijeForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbars;
      // 
      // _EmisijeForm_Toolbars_Dock_Area_Bottom
      // 
      this._EmisijeForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._EmisijeForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._EmisijeForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._EmisijeForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._EmisijeForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 414);
      this._EmisijeForm_Toolbars_Dock_Area_Bottom.Name = "_EmisijeForm_Toolbars_Dock_Area_Bottom";
      this._EmisijeForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(664, 0);
      this._EmisijeForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbars;
      // 
      // moduleController
      // 
      this.moduleController.CompanyChangedEvent += new Modules.ModuleController.OnCompanyChanged(this.moduleController_CompanyChangedEvent);
      // 
      // EmisijeForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(664, 414);
      this.Controls.Add(this.ultraDayView1);
      this.Controls.Add(this._EmisijeForm_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._EmisijeForm_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._EmisijeForm_Toolbars_Dock_Area_Top);
      this.Controls.Add(this._EmisijeForm_Toolbars_Dock_Area_Bottom);
      this.Name = "EmisijeForm";
      this.Text = "Emisije";
      ((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.toolbars)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Receives the company ID whenever the module controller raises its company-changed event.
    /// </summary>
    private void moduleController_CompanyChangedEvent(int CompanyID) {
      
    }

  }
}
