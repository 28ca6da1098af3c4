/*
 * Asks for a start and an end date and, after a check and a confirmation, deletes the active
 * company's shows in that range through DataAccess.DeleteEmisijaRange. The form ends with OK only
 * after a delete; Odustani and Escape cancel it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EmisijeModule.UI
{
	/// <summary>
	/// Deletes, with their songs, all the active company's shows that start in a period: the
	/// same period that "Štancanje emisija" fills.
	/// </summary>
	public class SirokoBrisanjeForm : BelveTro.Common.UI.DataEntryBaseForm 
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccStart;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccEnd;
		private Infragistics.Win.Misc.UltraButton cmdBrisanje;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SirokoBrisanjeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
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
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.uccStart = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.uccEnd = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.cmdBrisanje = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.uccStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uccEnd)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 20);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Početni datum:";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(12, 52);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Završni datum:";
			// 
			// uccStart
			// 
			this.uccStart.BackColor = System.Drawing.SystemColors.Window;
			this.uccStart.Location = new System.Drawing.Point(120, 16);
			this.uccStart.Name = "uccStart";
			this.uccStart.NonAutoSizeHeight = 21;
			this.uccStart.Size = new System.Drawing.Size(84, 21);
			this.uccStart.TabIndex = 2;
			// 
			// uccEnd
			// 
			this.uccEnd.BackColor = System.Drawing.SystemColors.Window;
			this.uccEnd.Location = new System.Drawing.Point(120, 48);
			this.uccEnd.Name = "uccEnd";
			this.uccEnd.NonAutoSizeHeight = 21;
			this.uccEnd.Size = new System.Drawing.Size(84, 21);
			this.uccEnd.TabIndex = 3;
			// 
			// cmdBrisanje
			// 
			this.cmdBrisanje.Location = new System.Drawing.Point(48, 88);
			this.cmdBrisanje.Name = "cmdBrisanje";
			this.cmdBrisanje.Size = new System.Drawing.Size(72, 23);
			this.cmdBrisanje.TabIndex = 4;
			this.cmdBrisanje.Text = "Obriši";
			this.cmdBrisanje.Click += new System.EventHandler(this.cmdBrisanje_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(132, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Odustani";
			// 
			// SirokoBrisanjeForm
			// 
			this.AcceptButton = this.cmdBrisanje;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackgroundColor1 = System.Drawing.Color.Orange;
			this.BackgroundColor2 = System.Drawing.Color.Gold;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(222, 126);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmdBrisanje);
			this.Controls.Add(this.uccEnd);
			this.Controls.Add(this.uccStart);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SirokoBrisanjeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Široko brisanje";
			((System.ComponentModel.ISupportInitialize)(this.uccStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uccEnd)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdBrisanje_Click(object sender, System.EventArgs e)
		{
			DateTime start = (DateTime) uccStart.Value;
			DateTime end = (DateTime) uccEnd.Value;
			// An equal start and end is refused along with a reversed range, so the delete always
			// gets a range of some length.
			if (start >= end)
			{
				MessageBox.Show("Završni datum ne moze biti jednak ili manji od početnog datuma.", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Any answer other than Yes leaves the form open and deletes nothing.
			if (MessageBox.Show("Sigurno želite obrisati sve emisije sa stavkama od " + start.ToShortDateString() + " do " + end.ToShortDateString() + "?",
				"Upozorenje!", 
				MessageBoxButtons.YesNo, 
				MessageBoxIcon.Exclamation) != DialogResult.Yes)
				return;

			// Uses the application's shared connection and active company rather than anything the
			// form holds.
			EmisijeModule.Data.DataAccess da = new EmisijeModule.Data.DataAccess(BelveTro.Context.Connection);
			da.DeleteEmisijaRange(start, end, BelveTro.ActiveCompany.CompanyID);
			// Setting DialogResult closes the modally shown form and tells the caller that a
			// delete ran.
			this.DialogResult = DialogResult.OK;
		}
	}
}
