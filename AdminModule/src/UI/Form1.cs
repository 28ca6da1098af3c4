/*
 * A form that is never shown but carries the administration module's toolbar manager and
 * ModuleController for the shell. InitializeComponent hands the toolbar to the controller and
 * subscribes to its ToolClicked event, so clicks on this module's tools return to
 * moduleController_ToolClicked. ModuleMenu gives the shell the popup keyed "administracija".
 */
using System.Windows.Forms;
using BelveTro.User;
using Modules;

namespace AdminModule.UI
{
    /// <summary>
    /// Never shown: holds the module's menu and controller for the shell.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar;
        public ModuleController moduleController;
        private System.ComponentModel.IContainer components;

        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("administracija");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("korisnici");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("korisnici");
            this.toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.moduleController = new Modules.ModuleController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.toolbar)).BeginInit();
            this.SuspendLayout();
            // 
            // popupMenuTool1
            // 
            popupMenuTool1.SharedProps.Caption = "Administracija";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            // 
            // buttonTool2
            // 
            buttonTool2.SharedProps.Caption = "Korisnici i prava";
            this.toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool2});
            // 
            // moduleController
            // 
            this.moduleController.Tools = this.toolbar;
            this.moduleController.ToolClicked += new Modules.ModuleController.OnToolClicked(this.moduleController_ToolClicked);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "Form1";
            this.Text = "Administracija";
            ((System.ComponentModel.ISupportInitialize)(this.toolbar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void moduleController_ToolClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only the "korisnici" key is handled; any other tool key falls through and does
            // nothing.
            switch (e.Tool.Key)
            {
                case "korisnici":
                    // The dialog only edits its userData; it is filled here and saved on OK.
                    UserNewAdminForm form = new UserNewAdminForm(BelveTro.Context.User);
                    UserDataAccess access = new UserDataAccess(BelveTro.Context.Connection);
                    access.GetUserData(form.userData);
                    // Cancel leaves the database as it was; only OK writes the edited data back.
                    if (form.ShowDialog() == DialogResult.OK)
                        access.UpdateUserData(form.userData);
                    break;
            }
        }

        public Infragistics.Win.UltraWinToolbars.PopupMenuTool ModuleMenu
        {
            get { return (Infragistics.Win.UltraWinToolbars.PopupMenuTool)toolbar.Tools["administracija"]; }
        }
    }
}
