/*
 * A modeless window listing the persons loaded into its library. Merging calls
 * DataAccess.MergeSubjekt once for each other person and then closes with OK, while cancel closes
 * with Cancel and touches nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelveTro;
using BazaPjesamaModule.Data;

namespace BazaPjesamaModule.UI
{
	/// <summary>
	/// Merging of duplicate persons: the Subjekti controller adds each person selected in the
	/// browser to this list; "Sjedini" keeps the active one, moves the song credits of the others
	/// to it and deletes them.
	/// </summary>
	public class MergeSubjektiForm : System.Windows.Forms.Form
	{
		public Library library;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSubjekti;
		private Infragistics.Win.Misc.UltraButton cmdMerge;
		private Infragistics.Win.Misc.UltraButton cmdCancel;

		public MergeSubjektiForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.library = new BazaPjesamaModule.Library();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.grdSubjekti = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cmdMerge = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.library)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSubjekti)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(384, 16);
			this.ultraLabel1.Text = "Odaberite subjekt koji ostaje; ostali se sjedinjuju s njim.";
			// 
			// grdSubjekti
			// 
			this.grdSubjekti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grdSubjekti.DataSource = this.library.Subjekti;
			this.grdSubjekti.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grdSubjekti.Location = new System.Drawing.Point(8, 28);
			this.grdSubjekti.Name = "grdSubjekti";
			this.grdSubjekti.Size = new System.Drawing.Size(384, 160);
			this.grdSubjekti.TabIndex = 0;
			// 
			// cmdMerge
			// 
			this.cmdMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdMerge.Location = new System.Drawing.Point(232, 196);
			this.cmdMerge.Name = "cmdMerge";
			this.cmdMerge.Size = new System.Drawing.Size(76, 24);
			this.cmdMerge.TabIndex = 1;
			this.cmdMerge.Text = "Sjedini";
			this.cmdMerge.Click += new System.EventHandler(this.cmdMerge_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.Location = new System.Drawing.Point(316, 196);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(76, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Odustani";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// MergeSubjektiForm
			// 
			this.ClientSize = new System.Drawing.Size(400, 228);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ultraLabel1, this.grdSubjekti, this.cmdMerge, this.cmdCancel });
			this.MinimizeBox = false;
			this.Name = "MergeSubjektiForm";
			this.ShowInTaskbar = false;
			this.Text = "FireStat - Sjedinjavanje subjekata";
			((System.ComponentModel.ISupportInitialize)(this.library)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSubjekti)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void cmdMerge_Click(object sender, System.EventArgs e)
		{
			// With no active row nothing is merged and the window stays open.
			if (grdSubjekti.ActiveRow == null)
				return;
			int subjektID = (int)grdSubjekti.ActiveRow.Cells["SubjektID"].Value;
			DataAccess da = new DataAccess(Context.Connection);
			// Example: persons 7, 9 and 12 with 9 active give the calls (9, 7) and (9, 12). Each
			// call runs on its own, and the rows stay in the library after the merge.
			foreach (Library.SubjektiRow row in library.Subjekti)
				if (row.SubjektID != subjektID)
					da.MergeSubjekt(subjektID, row.SubjektID);
			// The form is modeless, so it closes itself; the controller reads DialogResult.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
