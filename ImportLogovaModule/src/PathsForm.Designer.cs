using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

using BelveTro.UI;

namespace ImportLogovaModule
{
	public partial class PathsForm
	{
		private System.ComponentModel.IContainer components;
        private PathsDS dsPaths;
        private UltraTree treePaths;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private UltraGrid grdTypes;
        private FormatPainter formatPainter;
        private UltraButton btnPlayLista;

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
        
        #region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PlayItemTypes", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlayItemTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Naziv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ikona");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Boja");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Icon", 0);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.treePaths = new Infragistics.Win.UltraWinTree.UltraTree();
            this.dsPaths = new ImportLogovaModule.PathsDS();
            this.grdTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.formatPainter = new BelveTro.UI.FormatPainter(this.components);
            this.btnPlayLista = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.treePaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // treePaths
            // 
            this.treePaths.AllowKeyboardSearch = false;
            this.treePaths.FullRowSelect = true;
            this.treePaths.Location = new System.Drawing.Point(12, 12);
            this.treePaths.Name = "treePaths";
            this.treePaths.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            _override1.HotTracking = Infragistics.Win.DefaultableBoolean.False;
            _override1.ItemHeight = 20;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.None;
            this.treePaths.Override = _override1;
            this.treePaths.Size = new System.Drawing.Size(316, 280);
            this.treePaths.TabIndex = 0;
            this.treePaths.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treePaths_AfterActivate);
            // 
            // dsPaths
            // 
            this.dsPaths.DataSetName = "dsPaths";
            this.dsPaths.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // grdTypes
            // 
            this.grdTypes.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdTypes.DataMember = "PlayItemTypes";
            this.grdTypes.DataSource = this.dsPaths;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.grdTypes.DisplayLayout.Appearance = appearance1;
            this.grdTypes.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 61;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 142;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 40;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 46;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn6.CellAppearance = appearance7;
            ultraGridColumn6.Header.Caption = "";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 28;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdTypes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdTypes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grdTypes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grdTypes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdTypes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grdTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance18.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.grdTypes.DisplayLayout.Override.CellAppearance = appearance18;
            this.grdTypes.DisplayLayout.Override.CellPadding = 4;
            appearance19.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.grdTypes.DisplayLayout.Override.RowAppearance = appearance19;
            this.grdTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdTypes.DisplayLayout.Override.SelectedCellAppearance = appearance24;
            appearance27.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdTypes.DisplayLayout.Override.SelectedRowAppearance = appearance27;
            this.grdTypes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdTypes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdTypes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grdTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grdTypes.Location = new System.Drawing.Point(340, 12);
            this.grdTypes.Name = "grdTypes";
            this.grdTypes.Size = new System.Drawing.Size(172, 280);
            this.grdTypes.TabIndex = 3;
            this.grdTypes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdTypes_InitializeRow);
            this.grdTypes.Click += new System.EventHandler(this.grdTypes_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(340, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Snimi";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(432, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Zatvori";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // formatPainter
            // 
            this.formatPainter.FormToPaint = this;
            // 
            // btnPlayLista
            // 
            this.btnPlayLista.Location = new System.Drawing.Point(12, 300);
            this.btnPlayLista.Name = "btnPlayLista";
            this.btnPlayLista.Size = new System.Drawing.Size(80, 23);
            this.btnPlayLista.TabIndex = 7;
            this.btnPlayLista.Text = "PlayLista";
            this.btnPlayLista.Click += new System.EventHandler(this.btnPlayLista_Click);
            // 
            // PathsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
            this.BackgroundColor2 = System.Drawing.Color.LightBlue;
            this.BackgroundFillAngle = 135;
            this.ClientSize = new System.Drawing.Size(524, 332);
            this.Controls.Add(this.btnPlayLista);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grdTypes);
            this.Controls.Add(this.treePaths);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PathsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kontrola direktorija";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PathsForm_KeyDown);
            this.Load += new System.EventHandler(this.PathsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treePaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTypes)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
