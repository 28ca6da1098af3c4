/*
 * Hosts a set of report views as pages of one tab control and remembers which page the user last
 * chose. On Load it creates two child forms and passes them, with their placeholder panels, to
 * FormUtils.ReplaceControl. It then reads "last_izvjestaj_module" from the user config and selects
 * the matching page. Link labels on the first page and toolbar buttons routed through
 * moduleController also switch pages, and each writes the page number back so the next Load
 * reopens it. OpenEmitiranjaSingle only works after Load, because the form it uses is created
 * there.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using BelveTro;
using BelveTro.UI;

namespace IzvjestajiModule
{
	public class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Created with this.components and given the toolbar in InitializeComponent, so toolbar
        /// button clicks reach this form through its ToolClicked event.
        /// </summary>
        private Modules.ModuleController moduleController;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar;
        private Infragistics.Win.Misc.UltraLabel lblTopLista;
        private Infragistics.Win.Misc.UltraLabel lblSingle;
        private Infragistics.Win.Misc.UltraLabel lblMulti;
        private Infragistics.Win.Misc.UltraLabel lblCross;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabIzvjestaji;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpTopLista;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpEmitiranjaSingle;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpEmitiranjaMulti;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpCross;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabpShared;
        private System.Windows.Forms.Panel pnlTopLista;
        private System.Windows.Forms.Panel pnlEmitiranjaSingle;
        private System.Windows.Forms.Panel pnlEmitiranjaMulti;
        private System.Windows.Forms.Panel pnlCross;
        #region toolbar

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _EmisijaModule_Toolbars_Dock_Area_Right;
		#endregion 

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Both child forms stay null until MainForm_Load runs, and only these two are created; the
        /// Multi and Cross panels get no form here.
        /// </summary>
        private TopListaForm fTopLista;
        private EmitiranjaSingleForm fEmitiranjaSingle;

		#region INIT
        public MainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container also holds moduleController and toolbar, since both were
			// constructed with it, so disposing it releases them too.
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("top_lista");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("pregled_emitiranja");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.moduleController = new Modules.ModuleController(this.components);
            this.tabpMain = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblCross = new Infragistics.Win.Misc.UltraLabel();
            this.lblMulti = new Infragistics.Win.Misc.UltraLabel();
            this.lblSingle = new Infragistics.Win.Misc.UltraLabel();
            this.lblTopLista = new Infragistics.Win.Misc.UltraLabel();
            this.tabpTopLista = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlTopLista = new System.Windows.Forms.Panel();
            this.tabpEmitiranjaSingle = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlEmitiranjaSingle = new System.Windows.Forms.Panel();
            this.tabpEmitiranjaMulti = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlEmitiranjaMulti = new System.Windows.Forms.Panel();
            this.tabpCross = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlCross = new System.Windows.Forms.Panel();
            this.toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._EmisijaModule_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EmisijaModule_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EmisijaModule_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EmisijaModule_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabIzvjestaji = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabpShared = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabpMain.SuspendLayout();
            this.tabpTopLista.SuspendLayout();
            this.tabpEmitiranjaSingle.SuspendLayout();
            this.tabpEmitiranjaMulti.SuspendLayout();
            this.tabpCross.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabIzvjestaji)).BeginInit();
            this.tabIzvjestaji.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabpMain
            // 
            this.tabpMain.Controls.Add(this.lblCross);
            this.tabpMain.Controls.Add(this.lblMulti);
            this.tabpMain.Controls.Add(this.lblSingle);
            this.tabpMain.Controls.Add(this.lblTopLista);
            this.tabpMain.Location = new System.Drawing.Point(0, 0);
            this.tabpMain.Name = "tabpMain";
            this.tabpMain.Size = new System.Drawing.Size(668, 362);
            // 
            // lblCross
            // 
            appearance1.ForeColor = System.Drawing.Color.Blue;
            this.lblCross.Appearance = appearance1;
            this.lblCross.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCross.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCross.Location = new System.Drawing.Point(16, 88);
            this.lblCross.Name = "lblCross";
            this.lblCross.Size = new System.Drawing.Size(44, 17);
            this.lblCross.TabIndex = 3;
            this.lblCross.Text = "Cross";
            this.lblCross.Visible = false;
            this.lblCross.Click += new System.EventHandler(this.lblCross_Click);
            // 
            // lblMulti
            // 
            appearance2.ForeColor = System.Drawing.Color.Blue;
            this.lblMulti.Appearance = appearance2;
            this.lblMulti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMulti.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMulti.Location = new System.Drawing.Point(16, 64);
            this.lblMulti.Name = "lblMulti";
            this.lblMulti.Size = new System.Drawing.Size(116, 17);
            this.lblMulti.TabIndex = 2;
            this.lblMulti.Text = "Emitiranja Multi";
            this.lblMulti.Visible = false;
            this.lblMulti.Click += new System.EventHandler(this.lblMulti_Click);
            // 
            // lblSingle
            // 
            appearance3.ForeColor = System.Drawing.Color.Blue;
            this.lblSingle.Appearance = appearance3;
            this.lblSingle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSingle.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSingle.Location = new System.Drawing.Point(16, 40);
            this.lblSingle.Name = "lblSingle";
            this.lblSingle.Size = new System.Drawing.Size(124, 17);
            this.lblSingle.TabIndex = 1;
            this.lblSingle.Text = "Emitiranja Single";
            this.lblSingle.Click += new System.EventHandler(this.lblSingle_Click);
            // 
            // lblTopLista
            // 
            appearance4.ForeColor = System.Drawing.Color.Blue;
            this.lblTopLista.Appearance = appearance4;
            this.lblTopLista.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTopLista.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTopLista.Location = new System.Drawing.Point(16, 16);
            this.lblTopLista.Name = "lblTopLista";
            this.lblTopLista.Size = new System.Drawing.Size(68, 17);
            this.lblTopLista.TabIndex = 0;
            this.lblTopLista.Text = "Top Lista";
            this.lblTopLista.Click += new System.EventHandler(this.lblTopLista_Click);
            // 
            // tabpTopLista
            // 
            this.tabpTopLista.Controls.Add(this.pnlTopLista);
            this.tabpTopLista.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpTopLista.Name = "tabpTopLista";
            this.tabpTopLista.Size = new System.Drawing.Size(668, 362);
            // 
            // pnlTopLista
            // 
            this.pnlTopLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopLista.Location = new System.Drawing.Point(0, 0);
            this.pnlTopLista.Name = "pnlTopLista";
            this.pnlTopLista.Size = new System.Drawing.Size(668, 362);
            this.pnlTopLista.TabIndex = 0;
            // 
            // tabpEmitiranjaSingle
            // 
            this.tabpEmitiranjaSingle.Controls.Add(this.pnlEmitiranjaSingle);
            this.tabpEmitiranjaSingle.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpEmitiranjaSingle.Name = "tabpEmitiranjaSingle";
            this.tabpEmitiranjaSingle.Size = new System.Drawing.Size(668, 362);
            // 
            // pnlEmitiranjaSingle
            // 
            this.pnlEmitiranjaSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEmitiranjaSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlEmitiranjaSingle.Name = "pnlEmitiranjaSingle";
            this.pnlEmitiranjaSingle.Size = new System.Drawing.Size(668, 362);
            this.pnlEmitiranjaSingle.TabIndex = 1;
            // 
            // tabpEmitiranjaMulti
            // 
            this.tabpEmitiranjaMulti.Controls.Add(this.pnlEmitiranjaMulti);
            this.tabpEmitiranjaMulti.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpEmitiranjaMulti.Name = "tabpEmitiranjaMulti";
            this.tabpEmitiranjaMulti.Size = new System.Drawing.Size(668, 362);
            // 
            // pnlEmitiranjaMulti
            // 
            this.pnlEmitiranjaMulti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEmitiranjaMulti.Location = new System.Drawing.Point(0, 0);
            this.pnlEmitiranjaMulti.Name = "pnlEmitiranjaMulti";
            this.pnlEmitiranjaMulti.Size = new System.Drawing.Size(668, 362);
            this.pnlEmitiranjaMulti.TabIndex = 1;
            // 
            // tabpCross
            // 
            this.tabpCross.Controls.Add(this.pnlCross);
            this.tabpCross.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpCross.Name = "tabpCross";
            this.tabpCross.Size = new System.Drawing.Size(668, 362);
            // 
            // pnlCross
            // 
            this.pnlCross.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCross.Location = new System.Drawing.Point(0, 0);
            this.pnlCross.Name = "pnlCross";
            this.pnlCross.Size = new System.Drawing.Size(668, 362);
            this.pnlCross.TabIndex = 1;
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
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool1.SharedProps.Caption = "Top lista";
            buttonTool1.SharedProps.Category = "Izvještaji";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool2.SharedProps.Caption = "Pregled emitiranja";
            buttonTool2.SharedProps.Category = "Izvještaji";
            this.toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            // 
            // _EmisijaModule_Toolbars_Dock_Area_Top
            // 
            this._EmisijaModule_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EmisijaModule_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._EmisijaModule_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._EmisijaModule_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EmisijaModule_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._EmisijaModule_Toolbars_Dock_Area_Top.Name = "_EmisijaModule_Toolbars_Dock_Area_Top";
            this._EmisijaModule_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(668, 0);
            this._EmisijaModule_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbar;
            // 
            // _EmisijaModule_Toolbars_Dock_Area_Bottom
            // 
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 362);
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.Name = "_EmisijaModule_Toolbars_Dock_Area_Bottom";
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(668, 0);
            this._EmisijaModule_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbar;
            // 
            // _EmisijaModule_Toolbars_Dock_Area_Left
            // 
            this._EmisijaModule_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EmisijaModule_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._EmisijaModule_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._EmisijaModule_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EmisijaModule_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._EmisijaModule_Toolbars_Dock_Area_Left.Name = "_EmisijaModule_Toolbars_Dock_Area_Left";
            this._EmisijaModule_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 362);
            this._EmisijaModule_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbar;
            // 
            // _EmisijaModule_Toolbars_Dock_Area_Right
            // 
            this._EmisijaModule_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._EmisijaModule_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._EmisijaModule_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._EmisijaModule_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._EmisijaModule_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(668, 0);
            this._EmisijaModule_Toolbars_Dock_Area_Right.Name = "_EmisijaModule_Toolbars_Dock_Area_Right";
            this._EmisijaModule_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 362);
            this._EmisijaModule_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbar;
            // 
            // tabIzvjestaji
            // 
            this.tabIzvjestaji.Controls.Add(this.tabpShared);
            this.tabIzvjestaji.Controls.Add(this.tabpMain);
            this.tabIzvjestaji.Controls.Add(this.tabpTopLista);
            this.tabIzvjestaji.Controls.Add(this.tabpEmitiranjaSingle);
            this.tabIzvjestaji.Controls.Add(this.tabpEmitiranjaMulti);
            this.tabIzvjestaji.Controls.Add(this.tabpCross);
            this.tabIzvjestaji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabIzvjestaji.Location = new System.Drawing.Point(0, 0);
            this.tabIzvjestaji.Name = "tabIzvjestaji";
            this.tabIzvjestaji.SharedControlsPage = this.tabpShared;
            this.tabIzvjestaji.Size = new System.Drawing.Size(668, 362);
            this.tabIzvjestaji.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tabIzvjestaji.TabIndex = 8;
            ultraTab1.TabPage = this.tabpMain;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.tabpTopLista;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this.tabpEmitiranjaSingle;
            ultraTab3.Text = "tab3";
            ultraTab4.TabPage = this.tabpEmitiranjaMulti;
            ultraTab4.Text = "tab4";
            ultraTab5.TabPage = this.tabpCross;
            ultraTab5.Text = "tab5";
            this.tabIzvjestaji.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            // 
            // tabpShared
            // 
            this.tabpShared.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpShared.Name = "tabpShared";
            this.tabpShared.Size = new System.Drawing.Size(668, 362);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(668, 362);
            this.Controls.Add(this.tabIzvjestaji);
            this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._EmisijaModule_Toolbars_Dock_Area_Bottom);
            this.Name = "MainForm";
            this.Text = "Izvještaji";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabpMain.ResumeLayout(false);
            this.tabpTopLista.ResumeLayout(false);
            this.tabpEmitiranjaSingle.ResumeLayout(false);
            this.tabpEmitiranjaMulti.ResumeLayout(false);
            this.tabpCross.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabIzvjestaji)).EndInit();
            this.tabIzvjestaji.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#endregion

		private void MainForm_Load(object sender, System.EventArgs e) 
		{
			fTopLista=new TopListaForm(this);
			fEmitiranjaSingle=new EmitiranjaSingleForm();

			FormUtils.ReplaceControl(pnlTopLista,fTopLista);
			FormUtils.ReplaceControl(pnlEmitiranjaSingle,fEmitiranjaSingle);
			
			// The stored value is compared as text; null or anything other than "1" to "4" falls
			// to the default case.
			string lastModule=(string)Context.UserConfig.GetValue("last_izvjestaj_module",typeof(string));
			switch(lastModule)
			{
				// Each case writes its number back before selecting the page. For example, a
				// stored "3" selects the Multi page and stores 3 again, while an unknown value
				// selects Top Lista and stores 1.
				case "1":
                    Context.UserConfig.SetValue("last_izvjestaj_module", 1);
					tabIzvjestaji.SelectedTab=tabpTopLista.Tab;
					break;
				case "2":
                    Context.UserConfig.SetValue("last_izvjestaj_module", 2);
					tabIzvjestaji.SelectedTab=tabpEmitiranjaSingle.Tab;
					break;
				case "3":
                    Context.UserConfig.SetValue("last_izvjestaj_module", 3);
					tabIzvjestaji.SelectedTab=tabpEmitiranjaMulti.Tab;
					break;
				case "4":
                    Context.UserConfig.SetValue("last_izvjestaj_module", 4);
					tabIzvjestaji.SelectedTab=tabpCross.Tab;
					break;
				default:
                    Context.UserConfig.SetValue("last_izvjestaj_module", 1);
					tabIzvjestaji.SelectedTab=tabpTopLista.Tab;
					break;
			}
		}

		/// <summary>
		/// Company changes raise this handler, but it takes no action.
		/// </summary>
		private void moduleController_CompanyChangedEvent(int CompanyID) 
		{
		}

		#region UltraToolbarsManager
		/// <summary>
		/// Only two keys are handled, and other keys are ignored. "pregled_emitiranja" opens the
		/// Single page and stores 2, matching case "2" in MainForm_Load.
		/// </summary>
		private void moduleController_ToolClicked(ToolClickEventArgs e) 
		{
			// Handle the specific Tool instance based on the Tool's key

			switch (e.Tool.Key) 
			{
				case "top_lista":
                    Context.UserConfig.SetValue("last_izvjestaj_module", 1);
					tabIzvjestaji.SelectedTab=tabpTopLista.Tab;
					break;
				case "pregled_emitiranja":
                    Context.UserConfig.SetValue("last_izvjestaj_module", 2);
					tabIzvjestaji.SelectedTab=tabpEmitiranjaSingle.Tab;
					break;
				default:
					break;
			}
		}
		#endregion 

		/// <summary>
		/// The four label handlers store 1 to 4, and these numbers must stay in step with the
		/// switch in MainForm_Load. lblMulti and lblCross start hidden, so their handlers fire only
		/// if those labels are made visible.
		/// </summary>
		private void lblTopLista_Click(object sender, System.EventArgs e)
		{
            Context.UserConfig.SetValue("last_izvjestaj_module", 1);
			tabIzvjestaji.SelectedTab=tabpTopLista.Tab;
		}

		private void lblSingle_Click(object sender, System.EventArgs e)
		{
            Context.UserConfig.SetValue("last_izvjestaj_module", 2);
			tabIzvjestaji.SelectedTab=tabpEmitiranjaSingle.Tab;
		}

		private void lblMulti_Click(object sender, System.EventArgs e)
		{
            Context.UserConfig.SetValue("last_izvjestaj_module", 3);
			tabIzvjestaji.SelectedTab=tabpEmitiranjaMulti.Tab;
		}

		private void lblCross_Click(object sender, System.EventArgs e)
		{
            Context.UserConfig.SetValue("last_izvjestaj_module", 4);
			tabIzvjestaji.SelectedTab=tabpCross.Tab;
		}

		/// <summary>
		/// Passes the filter to the Single report form, then shows its page. It throws if called
		/// before Load, and unlike the label and toolbar paths it does not update the stored page
		/// number.
		/// </summary>
		public void OpenEmitiranjaSingle(object Filter, int ItemID, string ItemText)
		{
			fEmitiranjaSingle.SetFilter(Filter, ItemID, ItemText);
			tabIzvjestaji.SelectedTab=tabpEmitiranjaSingle.Tab;
		}

	}
}
