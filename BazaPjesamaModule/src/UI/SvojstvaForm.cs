/*
 * Shows the library dataset's Svojstva table in an editable grid inside a modal dialog, where new
 * rows are entered through a template row at the bottom. Each row's UsageCount decides two things:
 * InitializeRow shades rows in use, and AfterCellActivate turns the delete button on only when the
 * count is exactly 0. Deleting marks the matching rows in the dataset. Snimi and Odustani only set
 * the dialog result, so the edits stay in the public library dataset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Common = BelveTro.Common;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace BazaPjesamaModule.UI
{
	/// <summary>
	/// Summary description for SvojstvaForm.
	/// </summary>
	public class SvojstvaForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private Infragistics.Win.Misc.UltraButton cmdOK;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSvojstva;
		/// <summary>
		/// Public so outside code can reach the dataset this form edits; the grid is bound to its
		/// Svojstva table.
		/// </summary>
		public Library library;
		private Infragistics.Win.Misc.UltraButton cmdDelete;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SvojstvaForm()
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
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("UnDeletable", 21374829);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Svojstva", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NazivSvojstva");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvaSubjektiSvojstva");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvaSubjekti");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SvojstvaSubjektiSvojstva", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SvojstvaSubjekti", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Prezime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImeInicijal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UmjetnickoIme");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Svojstvo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektiSubjektiSvojstva");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubjektiSubjektiSvojstva", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubjektID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SvojstvoID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DjeloID");
            this.cmdDelete = new Infragistics.Win.Misc.UltraButton();
            this.grdSvojstva = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.library = new BazaPjesamaModule.Library();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdSvojstva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.library)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDelete.Location = new System.Drawing.Point(4, 220);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(88, 24);
            this.cmdDelete.TabIndex = 0;
            this.cmdDelete.Text = "Obriši svojstvo";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // grdSvojstva
            // 
            this.grdSvojstva.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSvojstva.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdSvojstva.DataSource = this.library.Svojstva;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdSvojstva.DisplayLayout.Appearances.Add(appearance2);
            this.grdSvojstva.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 41;
            ultraGridColumn3.Header.Caption = "Naziv svojstva";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 266;
            ultraGridColumn27.Header.VisiblePosition = 3;
            ultraGridColumn28.Header.VisiblePosition = 4;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn27,
            ultraGridColumn28});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            ultraGridBand1.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Horizontal;
            ultraGridBand1.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Horizontal;
            ultraGridBand1.Override.TemplateAddRowSpacingAfter = 5;
            ultraGridBand1.Override.TemplateAddRowSpacingBefore = 5;
            ultraGridColumn29.Header.VisiblePosition = 0;
            ultraGridColumn30.Header.VisiblePosition = 1;
            ultraGridColumn31.Header.VisiblePosition = 2;
            ultraGridColumn31.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31});
            ultraGridBand2.Hidden = true;
            ultraGridColumn32.Header.VisiblePosition = 0;
            ultraGridColumn33.Header.VisiblePosition = 1;
            ultraGridColumn34.Header.VisiblePosition = 2;
            ultraGridColumn35.Header.VisiblePosition = 3;
            ultraGridColumn36.Header.VisiblePosition = 4;
            ultraGridColumn37.Header.VisiblePosition = 5;
            ultraGridColumn38.Header.VisiblePosition = 6;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            ultraGridBand3.Hidden = true;
            ultraGridColumn39.Header.VisiblePosition = 0;
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn41.Header.VisiblePosition = 2;
            ultraGridColumn41.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41});
            ultraGridBand4.Hidden = true;
            this.grdSvojstva.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdSvojstva.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdSvojstva.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdSvojstva.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grdSvojstva.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grdSvojstva.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grdSvojstva.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdSvojstva.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grdSvojstva.DisplayLayout.Override.TemplateAddRowSpacingAfter = 5;
            this.grdSvojstva.DisplayLayout.Override.TemplateAddRowSpacingBefore = 5;
            this.grdSvojstva.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdSvojstva.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.grdSvojstva.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.grdSvojstva.Location = new System.Drawing.Point(4, 4);
            this.grdSvojstva.Name = "grdSvojstva";
            this.grdSvojstva.Size = new System.Drawing.Size(328, 208);
            this.grdSvojstva.TabIndex = 1;
            this.grdSvojstva.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdSvojstva_InitializeRow);
            this.grdSvojstva.AfterCellActivate += new System.EventHandler(this.grdSvojstva_AfterCellActivate);
            // 
            // library
            // 
            this.library.DataSetName = "Library";
            this.library.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(164, 220);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(80, 24);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "Snimi";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(252, 220);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 24);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Odustani";
            // 
            // SvojstvaForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(340, 250);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.grdSvojstva);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SvojstvaForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FireStat - Svojstva";
            this.Load += new System.EventHandler(this.SvojstvaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdSvojstva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.library)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Shades every row whose UsageCount is non-null and non-zero with the "UnDeletable"
		/// appearance; a null count leaves the row unshaded.
		/// </summary>
		private void grdSvojstva_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			// The DBNull test has to come first: && short-circuits, so the int cast never runs on
			// a null cell, where it would throw.
			if (!(e.Row.Cells["UsageCount"].Value is System.DBNull) && (int)e.Row.Cells["UsageCount"].Value != 0)
			{
				e.Row.Appearance = this.grdSvojstva.DisplayLayout.Appearances["UnDeletable"];
			}
		}

		private void grdSvojstva_AfterCellActivate(object sender, EventArgs e)
		{
			// A null UsageCount disables delete as well, so only rows with a count of exactly 0
			// can be deleted.
			if(this.grdSvojstva.ActiveRow.Cells["UsageCount"].Value is System.DBNull)
			{
				this.cmdDelete.Enabled = false;
			}
			else
      
				if((int)this.grdSvojstva.ActiveRow.Cells["UsageCount"].Value == 0)
			{
				this.cmdDelete.Enabled = true;
			}
			else
			{
				this.cmdDelete.Enabled = false;
			}
		}

		private void cmdDelete_Click(object sender, EventArgs e)
		{
			//podatke pribavlja iz grida svojstva jer je ovo modal forma
			if(this.grdSvojstva.ActiveRow == null)
			{
				// With no active row the button does nothing, not even the confirmation prompt.
				return;
			}
			if(MessageBox.Show("Želite obrisati odabrano svojstvo ?", "Upozorenje.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				DataRow[] updateRows;
			
						//delte row u svojstava
				updateRows = this.library.Svojstva.Select("SvojstvoID = " + this.grdSvojstva.ActiveRow.Cells["SvojstvoID"].Value);
				// The filter is built by joining text, so a SvojstvoID of 7 gives "SvojstvoID =
				// 7", and every row with that ID is matched.
				foreach(DataRow row in updateRows)
				{
					// Delete only marks the row in the dataset; nothing here writes it to the
					// database.
					row.Delete();
				}
			}
		}

		private void SvojstvaForm_Load(object sender, EventArgs e)
		{
			// UsageCount drives shading and the delete button but stays hidden from the user.
			this.grdSvojstva.DisplayLayout.Bands[0].Columns["UsageCount"].Hidden = true;
		}
		#endregion
	}
}
