/*
 * Dialog that edits the ClientName of the KLIJENTI row in its public reklame dataset. The form
 * loads nothing into reklame itself, and OK pushes the text box's pending edit into that row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReklameModule.UI
{
	/// <summary>
	/// Dialog of one client: its name, bound to the KLIJENTI row of its Reklame.
	/// </summary>
	public class KlijentForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private CurrencyManager _cm;
		public Data.Reklame reklame;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNaziv;
		private Infragistics.Win.Misc.UltraButton cmdOK;
		private Infragistics.Win.Misc.UltraButton cmdCancel;

		public KlijentForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.reklame = new ReklameModule.Data.Reklame();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNaziv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.reklame)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 16);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(104, 20);
			this.ultraLabel1.Text = "Naziv klijenta:";
			// 
			// txtNaziv
			// 
			this.txtNaziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reklame, "KLIJENTI.ClientName"));
			this.txtNaziv.Location = new System.Drawing.Point(112, 12);
			this.txtNaziv.Name = "txtNaziv";
			this.txtNaziv.Size = new System.Drawing.Size(280, 22);
			this.txtNaziv.TabIndex = 0;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(224, 48);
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
			this.cmdCancel.Location = new System.Drawing.Point(312, 48);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Odustani";
			// 
			// KlijentForm
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(400, 80);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ultraLabel1, this.txtNaziv, this.cmdOK, this.cmdCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KlijentForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FireStat - Klijent";
			this.Load += new System.EventHandler(this.KlijentForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.reklame)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void KlijentForm_Load(object sender, EventArgs e)
		{
			// Fetched on Load, when the binding from InitializeComponent exists, so cmdOK_Click
			// ends the edit of the same source and member.
			_cm = (CurrencyManager)BindingContext[reklame, "KLIJENTI"];
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Pending edits go to the row before the dialog closes with OK.
			_cm.EndCurrentEdit();
		}
	}
}
