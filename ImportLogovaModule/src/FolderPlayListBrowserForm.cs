/*
 * Shows a read-only grid of the play list for one company's log folder path. The constructor
 * appends the path to the title, fills a DataTable through PathsDataAccess.GetFolderPlayList and
 * binds it to the grid. Zatvori and Escape close the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace ImportLogovaModule
{
	/// <summary>
	/// The play list of a log folder: the files played from it and its subfolders, with their
	/// titles, types and number of plays.
	/// </summary>
	public class FolderPlayListBrowserForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private Infragistics.Win.UltraWinGrid.UltraGrid grid;
		private Infragistics.Win.Misc.UltraButton btnClose;
		private DataTable playList = new DataTable("PlayLista");

		public FolderPlayListBrowserForm(int companyID, string pathKey)
		{
			InitializeComponent();
			this.Text += " - " + pathKey;
			new PathsDataAccess(BelveTro.Context.Connection).GetFolderPlayList(companyID, pathKey, playList);
			grid.DataSource = playList;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grid.DisplayLayout.AutoFitColumns = true;
			this.grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grid.Location = new System.Drawing.Point(12, 12);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(616, 320);
			this.grid.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(548, 340);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Zatvori";
			// 
			// FolderPlayListBrowserForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
			this.BackgroundColor2 = System.Drawing.Color.LightBlue;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(640, 372);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.btnClose);
			this.MinimizeBox = false;
			this.Name = "FolderPlayListBrowserForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PlayLista";
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
