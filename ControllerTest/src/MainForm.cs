/*
 * A test window for the product controller: a grid shows the products through
 * BrowseProizvodTemplate, and the open, new and delete buttons each get a controller from
 * Proizvodi.GetController and reload the grid after a change. The grid and the controller both use
 * the shared BelveTro.Context.Connection. A ModuleController joins the form to the shell, which
 * sends it toolbar clicks and active-company changes. Main must set the config file name before
 * the form is made, because the constructor already opens the connection.
 */
namespace ControllerTest
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.SqlClient;

	using BelveTro.Common;
	using BelveTro.Common.UI;
	using BelveTro.Common.Controller;
	using IController = BelveTro.Common.IController2;
	

	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtProizvodID;
		private System.Windows.Forms.Button cmdOtvori;
		private System.Windows.Forms.Button cmdNovi;
		private System.Windows.Forms.Button cmdObrisi;
		private System.Data.SqlClient.SqlConnection connection;
		private BelveTro.Common.UI.AsyncDbGrid grid;

		private System.Windows.Forms.Button button1;

		/// <summary>
		/// ModuleManager.CompanyChanged finds a form's controllers by reflecting over its fields of
		/// type ModuleController, so company changes reach this form only while the controller is
		/// held in such a field.
		/// </summary>
		private Modules.ModuleController moduleController;
		/// <summary>
		/// Handed to moduleController.Tools, so the shell shows these tools, and their keys are
		/// what moduleController_ToolClicked receives.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tools;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;

		
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;

		/// <summary>
		/// Hosted in the toolbar by the "Kalendar" ControlContainerTool, and also added to the
		/// form's Controls.
		/// </summary>
		private KalendarNavigator.MonthNavigator monthNavigator1;
		private IController _subjektiController;
		
	
	
	public MainForm()
    {
		InitializeComponent();    

		BrowseProizvodTemplate template = new BrowseProizvodTemplate();
		// The designer-set connection is replaced by the shared context connection before the
		// layout is applied.
		grid.Connection = BelveTro.Context.Connection;
		grid.SetLayout(template);
		// The field now points at the same open connection, so the designer-made one with its own
		// connection string is not used after this.
		connection = BelveTro.Context.Connection;
    }	

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if( disposing )
		{
			if(components != null)
			{
				// components holds moduleController and tools, so both are disposed with the form.
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nova emisija");
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Emisija od logova");
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Izmjena emisije");
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Brisanje emisije");
		Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Kalendar");
		this.monthNavigator1 = new KalendarNavigator.MonthNavigator();
		this.label1 = new System.Windows.Forms.Label();
		this.txtProizvodID = new System.Windows.Forms.TextBox();
		this.cmdOtvori = new System.Windows.Forms.Button();
		this.cmdNovi = new System.Windows.Forms.Button();
		this.cmdObrisi = new System.Windows.Forms.Button();
		this.connection = new System.Data.SqlClient.SqlConnection();
		this.grid = new BelveTro.Common.UI.AsyncDbGrid();
		this.button1 = new System.Windows.Forms.Button();
		this.moduleController = new Modules.ModuleController(this.components);
		this.tools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tools)).BeginInit();
		this.SuspendLayout();
		// 
		// monthNavigator1
		// 
		this.monthNavigator1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
		this.monthNavigator1.Location = new System.Drawing.Point(144, 292);
		this.monthNavigator1.Name = "monthNavigator1";
		this.monthNavigator1.Size = new System.Drawing.Size(168, 110);
		this.monthNavigator1.TabIndex = 11;
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 12);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(72, 23);
		this.label1.TabIndex = 0;
		this.label1.Text = "ProizvodID:";
		// 
		// txtProizvodID
		// 
		this.txtProizvodID.Location = new System.Drawing.Point(80, 8);
		this.txtProizvodID.Name = "txtProizvodID";
		this.txtProizvodID.Size = new System.Drawing.Size(36, 20);
		this.txtProizvodID.TabIndex = 1;
		this.txtProizvodID.Text = "0";
		// 
		// cmdOtvori
		// 
		this.cmdOtvori.Location = new System.Drawing.Point(8, 40);
		this.cmdOtvori.Name = "cmdOtvori";
		this.cmdOtvori.Size = new System.Drawing.Size(108, 23);
		this.cmdOtvori.TabIndex = 2;
		this.cmdOtvori.Text = "Otvori";
		this.cmdOtvori.Click += new System.EventHandler(this.cmdOtvori_Click);
		// 
		// cmdNovi
		// 
		this.cmdNovi.Location = new System.Drawing.Point(120, 40);
		this.cmdNovi.Name = "cmdNovi";
		this.cmdNovi.Size = new System.Drawing.Size(108, 23);
		this.cmdNovi.TabIndex = 3;
		this.cmdNovi.Text = "Novi";
		this.cmdNovi.Click += new System.EventHandler(this.cmdNovi_Click);
		// 
		// cmdObrisi
		// 
		this.cmdObrisi.Location = new System.Drawing.Point(232, 40);
		this.cmdObrisi.Name = "cmdObrisi";
		this.cmdObrisi.Size = new System.Drawing.Size(108, 23);
		this.cmdObrisi.TabIndex = 4;
		this.cmdObrisi.Text = "Obrisi";
		this.cmdObrisi.Click += new System.EventHandler(this.cmdObrisi_Click);
		// 
		// connection
		// 
		this.connection.ConnectionString = "workstation id=DEVELOPMENT;packet size=4096;user id=sa;data source=DEVELOPMENT;pe" +
			"rsist security info=False;initial catalog=FireStatQuadero";
		// 
		// grid
		// 
		this.grid.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.grid.Connection = this.connection;
		this.grid.Cursor = System.Windows.Forms.Cursors.Default;
		this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
		this.grid.Location = new System.Drawing.Point(4, 68);
		this.grid.Name = "grid";
		this.grid.SelectedRowID = -1;
		this.grid.Size = new System.Drawing.Size(736, 448);
		this.grid.TabIndex = 5;
		this.grid.OnSelectionChanged += new BelveTro.Common.UI.AsyncDbGrid.SelectionChanged(this.grid_OnSelectionChanged);
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(344, 40);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(80, 23);
		this.button1.TabIndex = 6;
		this.button1.Text = "firma?";
		this.button1.Click += new System.EventHandler(this.button1_Click);
		// 
		// moduleController
		// 
		this.moduleController.Tools = this.tools;
		this.moduleController.ToolClicked += new Modules.ModuleController.OnToolClicked(this.moduleController_ToolClicked);
		this.moduleController.CompanyChangedEvent += new Modules.ModuleController.OnCompanyChanged(this.moduleController_CompanyChangedEvent);
		// 
		// tools
		// 
		this.tools.DesignerFlags = 1;
		this.tools.DockWithinContainer = this;
		this.tools.ShowFullMenusDelay = 500;
		buttonTool3.SharedProps.Caption = "Nova emisija";
		buttonTool3.SharedProps.Category = "Unos emisija";
		buttonTool4.SharedProps.Caption = "Emisija od logova";
		buttonTool4.SharedProps.Category = "Unos emisija";
		buttonTool1.SharedProps.Caption = "Izmjena emisije";
		buttonTool1.SharedProps.Category = "Uređivanje emisije";
		buttonTool2.SharedProps.Caption = "Brisanje emisije";
		buttonTool2.SharedProps.Category = "Uređivanje emisije";
		controlContainerTool1.Control = this.monthNavigator1;
		controlContainerTool1.SharedProps.Caption = "Kalendar";
		controlContainerTool1.SharedProps.Category = "Kalendar";
		this.tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																						buttonTool3,
																						buttonTool4,
																						buttonTool1,
																						buttonTool2,
																						controlContainerTool1});

		// 
		// _MainForm_Toolbars_Dock_Area_Left
		// 
		this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
		this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
		this._MainForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
		this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
		this._MainForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 520);
		this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.tools;
		// 
		// _MainForm_Toolbars_Dock_Area_Right
		// 
		this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
		this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
		this._MainForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(746, 0);
		this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
		this._MainForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 520);
		this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.tools;
		// 
		// _MainForm_Toolbars_Dock_Area_Top
		// 
		this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
		this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
		this._MainForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
		this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
		this._MainForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(746, 0);
		this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.tools;
		// 
		// _MainForm_Toolbars_Dock_Area_Bottom
		// 
		this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
		this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this._MainForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 520);
		this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
		this._MainForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(746, 0);
		this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tools;
		// 
		// MainForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(746, 520);
		this.Controls.Add(this.monthNavigator1);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.grid);
		this.Controls.Add(this.cmdObrisi);
		this.Controls.Add(this.cmdNovi);
		this.Controls.Add(this.cmdOtvori);
		this.Controls.Add(this.txtProizvodID);
		this.Controls.Add(this.label1);
		this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
		this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
		this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
		this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "MainForm";
		this.Text = "Proba";
		((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tools)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion


	/// <summary>
	/// Windows Forms needs a single-threaded apartment for COM-based features such as the clipboard
	/// and drag and drop.
	/// </summary>
	[STAThread]
	static void Main() 
	{
		// Context.Connection reads this file, beside the program, the first time it is used, and
		// the MainForm constructor already uses it.
		BelveTro.Context.ConfigFileName = "FireStat.cfg";
		Application.Run(new MainForm());
	}

		private void cmdOtvori_Click(object sender, System.EventArgs e)
		{
			// ProizvodUpdated is passed in as the controller's callback, and it reloads the grid.
			IController controller = Proizvodi.GetController(BelveTro.Context.Connection);
			// SelectedRowID is -1 until a row is selected, and it is passed on unchanged.
			controller.Edit(grid.SelectedRowID, new OnObjectUpdated(ProizvodUpdated));
		}

		private void grid_OnSelectionChanged(int SelectedRowID)
		{
			// This is for display only. The commands read grid.SelectedRowID, not this box.
			txtProizvodID.Text = SelectedRowID.ToString();
		}

		private void cmdNovi_Click(object sender, System.EventArgs e)
		{
			IController controller = Proizvodi.GetController(BelveTro.Context.Connection);	
			controller.Add(new OnObjectAdded(ProizvodAdded));
		}

		/// <summary>
		/// The new ID is not used, and the whole grid is reloaded.
		/// </summary>
		public void ProizvodAdded(int ProizvodID)
		{
			
			grid.Refresh();
		}

		public void ProizvodUpdated(int ProizvodID)
		{
			
			grid.Refresh();
		}

		private void cmdObrisi_Click(object sender, System.EventArgs e)
		{
			IController controller = Proizvodi.GetController(BelveTro.Context.Connection);	
			// The grid reloads only when the controller reports that the delete succeeded.
			if (controller.Delete(grid.SelectedRowID))
				grid.Refresh();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Until a company is set, Name is null and CompanyID is 0, the static defaults.
			MessageBox.Show(this, "trenutno aktivna firma je: " + BelveTro.ActiveCompany.Name
				+ " a njen ID je: " + BelveTro.ActiveCompany.CompanyID);
		}

		private void moduleController_CompanyChangedEvent(int CompanyID)
		{
			// Name and ID come from BelveTro.ActiveCompany. The CompanyID argument is not used.
			MessageBox.Show(this, "event! firma: " + BelveTro.ActiveCompany.Name
				+ " a njen ID je: " + BelveTro.ActiveCompany.CompanyID);
		}

		/// <summary>
		/// Reached through ModuleController.RaiseToolClicked when the shell passes a click on,
		/// because the tools manager's own click event is not handled in this form.
		/// </summary>
		private void moduleController_ToolClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Case labels must match the keys passed to the ButtonTool constructors in
			// InitializeComponent.
			switch(e.Tool.Key)
						{
							case "Nova emisija":
								// Each click on "Nova emisija" toggles whether "Emisija od logova"
								// is shown.
								tools.Tools["Emisija od logova"].SharedProps.Visible = !tools.Tools["Emisija od logova"].SharedProps.Visible;
								break;
							case "Emisija od logova":
								
								break;
							case "Izmjena emisije":
					
								break;
							case "Brisanje emisije":
					
								break;
						}
		}
	}
}
