/*
 * Builds a toolbar-only form whose "logovi" popup menu lists six log-import actions and is exposed
 * through ModuleMenu. Tool clicks reach moduleController_ToolClicked through the ModuleController,
 * which opens the matching dialog and, for some actions, asks ModuleManager to refresh the
 * "Emisije" view. The constructor must run InitializeComponent before raising Load, so the
 * "brisanje_logova" tool exists when ImportView_Load looks it up by key.
 */
#region UsingDirectives

using System;
using System.Windows.Forms;

using BelveTro.Common;
using BelveTro.Common.UI;
using ImportLogovaModule.UI;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Modules;

using ImportLogovaModule.Properties;
using DbUtil=BelveTro.Common.DbUtil;
using PlayItem=PlayItems.PlayItem;


#endregion

namespace ImportLogovaModule
{
    public class ImportView : DataEntryBaseForm
    {
        /// <summary>
        /// Holds the root tools by key; ImportView_Load and ModuleMenu look tools up here by string
        /// key, so their keys must match the ones added in InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar;
        /// <summary>
        /// One dock area per form edge, all bound to toolbar: the top one is 24 high, and the side
        /// ones fill the remaining 258 of the 282-pixel client height (282 - 24 = 258).
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Right;
        /// <summary>
        /// Created inside the components container, so Dispose releases it together with toolbar;
        /// its Tools is set to toolbar and its ToolClicked goes to moduleController_ToolClicked.
        /// </summary>
        public ModuleController moduleController;
    /// <summary>
    /// Required designer variable.
    /// </summary>
        private System.ComponentModel.IContainer components;

        public ImportView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The view is never shown, so its Load (the admin check below) is raised here.
            OnLoad(EventArgs.Empty);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is assigned first in InitializeComponent, and disposing it also disposes
            // toolbar and moduleController, which were created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool enigmaTab3_Tab_Main1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("logovi");
            Infragistics.Win.UltraWinToolbars.ButtonTool exportEnigmaButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("import");
            Infragistics.Win.UltraWinToolbars.ButtonTool parameters = new Infragistics.Win.UltraWinToolbars.ButtonTool("parameters");
            Infragistics.Win.UltraWinToolbars.ButtonTool folders = new Infragistics.Win.UltraWinToolbars.ButtonTool("folders");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("logovi");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("folders");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("parameters");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("pregledLogova");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tipovi_audio_zapisa");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("brisanje_logova");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("pregledLogova");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tipovi_audio_zapisa");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("brisanje_logova");
            this.toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._EmisijaModule_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EmisijaModule_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EmisijaModule_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EmisijaModule_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.moduleController = new Modules.ModuleController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.toolbar)).BeginInit();
            this.SuspendLayout();
                        // 
            // toolbar
            // 
            this.toolbar.DesignerFlags = 1;
            this.toolbar.DockWithinContainer = this;
            this.toolbar.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "Main menu";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            enigmaTab3_Tab_Main1});
            this.toolbar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            // 
            // exportEnigmaButton
            // 
            exportEnigmaButton.SharedProps.Caption = "Import";
            exportEnigmaButton.SharedProps.Category = "Import logova";
            // 
            // parameters
            // 
            parameters.SharedProps.Caption = "Lokacije log direktorija";
            parameters.SharedProps.Category = "Import logova";
            // 
            // folders
            // 
            folders.SharedProps.Caption = "Kontrola direktorija";
            folders.SharedProps.Category = "Import logova";
            // 
            // popupMenuTool1
            // 
            popupMenuTool1.SharedProps.Caption = "Logovi";
            popupMenuTool1.SharedProps.Category = "Import logova";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool1,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            // 
            // buttonTool21
            // 
            buttonTool21.SharedProps.Caption = "Pregled logova";
            buttonTool21.SharedProps.Category = "Import logova";
            // 
            // buttonTool22
            // 
            buttonTool22.SharedProps.Caption = "Tipovi audio zapisa";
            buttonTool22.SharedProps.Category = "Import logova";
            // 
            // buttonTool23
            // 
            buttonTool23.SharedProps.Caption = "Brisanje Logova";
            buttonTool23.SharedProps.Category = "Import logova";
            buttonTool23.SharedProps.Visible = false;
            this.toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            exportEnigmaButton,
            parameters,
            folders,
            popupMenuTool1,
            buttonTool21,
            buttonTool22,
            buttonTool23});
            // 
            // _Toolbars_Dock_Area_Top
            // 
            this._EmisijaModule_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EmisijaModule_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._EmisijaModule_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._EmisijaModule_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EmisijaModule_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._EmisijaModule_Toolbars_Dock_Area_Top.Name = "_EmisijaModule_Toolbars_Dock_Area_Top";
            this._EmisijaModule_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(500, 24);
            this._EmisijaModule_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbar;
            // 
            // _Toolbars_Dock_Area_Bottom
            // 
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 282);
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.Name = "_EmisijaModule_Toolbars_Dock_Area_Bottom";
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(500, 0);
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbar;
            // 
            // _Toolbars_Dock_Area_Left
            // 
            this._EmisijaModule_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EmisijaModule_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._EmisijaModule_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._EmisijaModule_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EmisijaModule_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._EmisijaModule_Toolbars_Dock_Area_Left.Name = "_EmisijaModule_Toolbars_Dock_Area_Left";
            this._EmisijaModule_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 258);
            this._EmisijaModule_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbar;
            // 
            // _Toolbars_Dock_Area_Right
            // 
            this._EmisijaModule_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EmisijaModule_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._EmisijaModule_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._EmisijaModule_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EmisijaModule_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(500, 24);
            this._EmisijaModule_Toolbars_Dock_Area_Right.Name = "_EmisijaModule_Toolbars_Dock_Area_Right";
            this._EmisijaModule_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 258);
            this._EmisijaModule_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbar;
            // 
            // moduleController
            // 
            this.moduleController.Tools = this.toolbar;
            this.moduleController.ToolClicked += new Modules.ModuleController.OnToolClicked(this.moduleController_ToolClicked);
            // 
            // ImportView
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(500, 282);
            this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Bottom);
            this.Name = "ImportView";
            this.Text = "Import logova";
            this.Load += new System.EventHandler(this.ImportView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.toolbar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Keys with no case label, such as "logovi", fall through the switch and do nothing.
        /// </summary>
        private void moduleController_ToolClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // These case labels must match the ButtonTool keys created in InitializeComponent. A
            // renamed key silently does nothing.
            switch (e.Tool.Key)
            {
                case "import":
                    // The form variable declared here is in scope for the whole switch, so the
                    // later cases reuse it.
                    Form form = new ImportLogovaForm();
                    // ShowDialog blocks until the dialog closes, so the refresh below runs only
                    // afterwards.
                    form.ShowDialog();

                    // The Emisije view is refreshed whatever the import dialog returns.
                    ModuleManager.RefreshModuleView("Emisije", null);
                    break;

                // No view refresh follows the parameters dialog.
                case "parameters":
                    form = new ImportConfigForm();
                    form.ShowDialog();
                    break;

                case "folders":
                    form = new PathsForm();
                    // Unlike import, the folder settings refresh the Emisije view only when the
                    // dialog returns OK.
                    if (form.ShowDialog() == DialogResult.OK)
                        ModuleManager.RefreshModuleView("Emisije", null);
                    break;
                // The log review dialog is opened modally, and no view refresh follows it.
                case "pregledLogova":
                    form = new PregledLogovaForm();
                    form.ShowDialog();
                    break;
                // Like import, this case refreshes Emisije whatever the dialog returns.
                case "tipovi_audio_zapisa":
                    form = new PlayItemTypesConfigForm();
                    form.ShowDialog();
                    ModuleManager.RefreshModuleView("Emisije", null);
                    break;
                // The tool for this case starts hidden and is made visible by ImportView_Load only
                // when the user holds the admin key.
                case "brisanje_logova":

                    string message = "Brisanje logova briše sve importirane logove. Nakon brisanja potrebno je ponovo importirati SVE logove. Jeste li sigurni da zelite obrisati sve logove?"
                      ;
                      

                    // The default button is Button2 (No), so pressing Enter on the warning does
                    // not delete anything.
                    DialogResult dr = MessageBox.Show(message,
                        "UPOZORENJE",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);

                    if (dr == DialogResult.Yes)
                    {
                        // A fresh Paths object is built for each deletion and is not kept on the
                        // form.
                        Paths paths = new Paths();
                        paths.Connection = BelveTro.Context.Connection;
                        paths.Init();
                        // The deletion covers only the active company's imported logs. Connection
                        // is assigned before Init is called.
                        paths.DeleteImportedLogs(BelveTro.ActiveCompany.CompanyID);

                        // The Emisije view is refreshed only after an actual deletion.
                        ModuleManager.RefreshModuleView("Emisije", null);
                    }

                    break;
            }
        }

        /// <summary>
        /// Runs through the OnLoad call in the constructor, after InitializeComponent has
        /// registered "brisanje_logova", so the indexer lookup finds the tool.
        /// </summary>
        private void ImportView_Load(object sender, EventArgs e)
        {
            // The delete-all button, hidden in InitializeComponent, is made visible only for users
            // holding "key_admin".
            if (BelveTro.Context.User.HasKey("key_admin"))
                toolbar.Tools["brisanje_logova"].SharedProps.Visible = true;
        }

        ///Postoji samo zbog komunikacije na razini Emisije modula
        public Infragistics.Win.UltraWinToolbars.PopupMenuTool ModuleMenu
        {
            // The "logovi" key resolves to the popup menu registered in the toolbar's tool
            // collection, which holds all six buttons. The cast relies on that key staying a
            // PopupMenuTool.
            get { return (Infragistics.Win.UltraWinToolbars.PopupMenuTool)toolbar.Tools["logovi"]; }
        }
    }
}
