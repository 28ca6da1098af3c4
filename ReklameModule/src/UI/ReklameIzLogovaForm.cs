/*
 * Lists the ads of the imported logs that are no spot yet, loaded into SPOTOVI on Load. On OK it
 * ends the grid's current edit and then saves the listed rows through UpdateReklame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelveTro;

namespace ReklameModule.UI
{
	/// <summary>
	/// "Spotovi iz logova": the ads of the imported logs (play items of type "R") that are no
	/// spot yet; "Snimi" adds the listed ones to the spots, a row deleted from the list is left out.
	/// </summary>
	public class ReklameIzLogovaForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		public Data.Reklame reklame;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSpotovi;
		private Infragistics.Win.Misc.UltraButton cmdOK;
		private Infragistics.Win.Misc.UltraButton cmdCancel;

		public ReklameIzLogovaForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SPOTOVI", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotTitle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotDuration");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AgencyID");
			this.reklame = new ReklameModule.Data.Reklame();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.grdSpotovi = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.reklame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSpotovi)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(456, 32);
			this.ultraLabel1.Text = "Reklame iz logova koje još nisu spotovi. Obrišite retke koje ne želite dodati, pa snimite.";
			// 
			// grdSpotovi
			// 
			this.grdSpotovi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grdSpotovi.DataMember = "SPOTOVI";
			this.grdSpotovi.DataSource = this.reklame;
			this.grdSpotovi.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.Caption = "Naziv spota";
			ultraGridColumn3.Header.Caption = "Trajanje (ms)";
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5});
			this.grdSpotovi.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdSpotovi.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grdSpotovi.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.grdSpotovi.Location = new System.Drawing.Point(8, 44);
			this.grdSpotovi.Name = "grdSpotovi";
			this.grdSpotovi.Size = new System.Drawing.Size(456, 268);
			this.grdSpotovi.TabIndex = 0;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(296, 320);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(80, 24);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "Snimi";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(384, 320);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Odustani";
			// 
			// ReklameIzLogovaForm
			// 
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(472, 352);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ultraLabel1, this.grdSpotovi, this.cmdOK, this.cmdCancel });
			this.Name = "ReklameIzLogovaForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Spotovi iz logova";
			this.Load += new System.EventHandler(this.ReklameIzLogovaForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.reklame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSpotovi)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void ReklameIzLogovaForm_Load(object sender, EventArgs e)
		{
			// Fill leaves these rows in the Added state because AcceptChangesDuringFill is off, so
			// UpdateReklame will insert them; a row deleted in the grid is not written.
			new Data.DataAccess(Context.Connection).GetSpotoviIzLogova(reklame);
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Without this, a title still being edited in the grid would not reach its row before
			// the save.
			this.BindingContext[reklame, "SPOTOVI"].EndCurrentEdit();
			new Data.DataAccess(Context.Connection).UpdateReklame(reklame);
		}
	}
}
