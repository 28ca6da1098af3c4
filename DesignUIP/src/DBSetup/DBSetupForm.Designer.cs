#pragma warning disable 1591

namespace DesignUIP.DBSetup
{
    partial class DBSetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUser;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPass;

        /// <summary>
        /// Current state of the installer for persist purposes
        /// </summary>
        private System.Collections.IDictionary installState;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpSQLLogin;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpInstallingDB;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabSetupScreens;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpUninstall;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraButton btnNext;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUninstallApp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAction;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabpFinished;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbr;

        /// <summary>
        /// The intended mode of the installer
        /// </summary>
        private DBSetupForm.Mode installMode = Mode.Install;
        private bool hasloggedin = false;
        private string cfgConnStr;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DBSetupForm));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabpSQLLogin = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtServer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tabpInstallingDB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pbr = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.txtAction = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tabpUninstall = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkUninstallApp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.tabpFinished = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNext = new Infragistics.Win.Misc.UltraButton();
            this.tabSetupScreens = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabpSQLLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
            this.tabpInstallingDB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAction)).BeginInit();
            this.tabpUninstall.SuspendLayout();
            this.tabpFinished.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSetupScreens)).BeginInit();
            this.tabSetupScreens.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabpSQLLogin
            // 
            this.tabpSQLLogin.Controls.Add(this.txtPass);
            this.tabpSQLLogin.Controls.Add(this.ultraLabel4);
            this.tabpSQLLogin.Controls.Add(this.ultraLabel3);
            this.tabpSQLLogin.Controls.Add(this.txtUser);
            this.tabpSQLLogin.Controls.Add(this.ultraLabel2);
            this.tabpSQLLogin.Controls.Add(this.txtServer);
            this.tabpSQLLogin.Controls.Add(this.ultraLabel1);
            this.tabpSQLLogin.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpSQLLogin.Name = "tabpSQLLogin";
            this.tabpSQLLogin.Size = new System.Drawing.Size(488, 264);
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(116, 92);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(100, 21);
            this.txtPass.TabIndex = 7;
            this.txtPass.Text = "<password>";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraLabel4.Location = new System.Drawing.Point(16, 16);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(472, 23);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "SQL Server login";
            // 
            // ultraLabel3
            // 
            appearance22.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance22;
            this.ultraLabel3.Location = new System.Drawing.Point(16, 44);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel3.TabIndex = 5;
            this.ultraLabel3.Text = "SQL server name";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(116, 68);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(100, 21);
            this.txtUser.TabIndex = 2;
            this.txtUser.Text = "sa";
            // 
            // ultraLabel2
            // 
            appearance25.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance25;
            this.ultraLabel2.Location = new System.Drawing.Point(16, 92);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Sa Password";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(116, 44);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(100, 21);
            this.txtServer.TabIndex = 0;
            this.txtServer.Text = "(local)";
            // 
            // ultraLabel1
            // 
            appearance23.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance23;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 68);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "SA User name";
            // 
            // tabpInstallingDB
            // 
            this.tabpInstallingDB.Controls.Add(this.pbr);
            this.tabpInstallingDB.Controls.Add(this.txtAction);
            this.tabpInstallingDB.Controls.Add(this.ultraLabel5);
            this.tabpInstallingDB.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpInstallingDB.Name = "tabpInstallingDB";
            this.tabpInstallingDB.Size = new System.Drawing.Size(488, 264);
            // 
            // pbr
            // 
            this.pbr.Location = new System.Drawing.Point(16, 216);
            this.pbr.Name = "pbr";
            this.pbr.Size = new System.Drawing.Size(456, 23);
            this.pbr.SupportThemes = false;
            this.pbr.TabIndex = 9;
            this.pbr.Text = "[Formatted]";
            // 
            // txtAction
            // 
            this.txtAction.Location = new System.Drawing.Point(16, 44);
            this.txtAction.Multiline = true;
            this.txtAction.Name = "txtAction";
            this.txtAction.ReadOnly = true;
            this.txtAction.Size = new System.Drawing.Size(456, 164);
            this.txtAction.TabIndex = 8;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraLabel5.Location = new System.Drawing.Point(16, 16);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(472, 23);
            this.ultraLabel5.TabIndex = 7;
            this.ultraLabel5.Text = "Executing database scripts";
            // 
            // tabpUninstall
            // 
            this.tabpUninstall.Controls.Add(this.chkUninstallApp);
            this.tabpUninstall.Controls.Add(this.ultraLabel6);
            this.tabpUninstall.Location = new System.Drawing.Point(-10000, -10000);
            this.tabpUninstall.Name = "tabpUninstall";
            this.tabpUninstall.Size = new System.Drawing.Size(488, 264);
            // 
            // chkUninstallApp
            // 
            this.chkUninstallApp.Location = new System.Drawing.Point(16, 44);
            this.chkUninstallApp.Name = "chkUninstallApp";
            this.chkUninstallApp.TabIndex = 9;
            this.chkUninstallApp.Text = "Uninstall DB";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraLabel6.Location = new System.Drawing.Point(16, 16);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(472, 23);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "Uninstall";
            // 
            // tabpFinished
            // 
            this.tabpFinished.Controls.Add(this.ultraLabel7);
            this.tabpFinished.Location = new System.Drawing.Point(0, 0);
            this.tabpFinished.Name = "tabpFinished";
            this.tabpFinished.Size = new System.Drawing.Size(488, 264);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraLabel7.Location = new System.Drawing.Point(16, 16);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(472, 23);
            this.ultraLabel7.TabIndex = 7;
            this.ultraLabel7.Text = "Finished";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 70);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(400, 348);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(88, 24);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // tabSetupScreens
            // 
            this.tabSetupScreens.BackColor = System.Drawing.SystemColors.Control;
            this.tabSetupScreens.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabSetupScreens.Controls.Add(this.tabpSQLLogin);
            this.tabSetupScreens.Controls.Add(this.tabpInstallingDB);
            this.tabSetupScreens.Controls.Add(this.tabpUninstall);
            this.tabSetupScreens.Controls.Add(this.tabpFinished);
            this.tabSetupScreens.Location = new System.Drawing.Point(4, 72);
            this.tabSetupScreens.Name = "tabSetupScreens";
            this.tabSetupScreens.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabSetupScreens.Size = new System.Drawing.Size(488, 264);
            this.tabSetupScreens.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tabSetupScreens.TabIndex = 4;
            ultraTab1.TabPage = this.tabpSQLLogin;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.tabpInstallingDB;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this.tabpUninstall;
            ultraTab3.Text = "tab3";
            ultraTab4.TabPage = this.tabpFinished;
            ultraTab4.Text = "tab4";
            this.tabSetupScreens.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(488, 264);
            // 
            // DBSetupForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(498, 382);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabSetupScreens);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DBSetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataBase Options";
            this.Load += new System.EventHandler(this.DBSetupForm_Load);
            this.tabpSQLLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
            this.tabpInstallingDB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAction)).EndInit();
            this.tabpUninstall.ResumeLayout(false);
            this.tabpFinished.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabSetupScreens)).EndInit();
            this.tabSetupScreens.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#pragma warning restore 1591
