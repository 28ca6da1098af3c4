/*
 * A modal dialog that edits the publisher row of its library through two bound text boxes; Snimi
 * commits the edit and closes with OK, and Odustani closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BazaPjesamaModule.UI
{
	/// <summary>
	/// Dialog of one publisher: name and address, bound to the Izdavaci row of its library.
	/// </summary>
	public class IzdavacForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private System.Windows.Forms.CurrencyManager _cm;
		/// <summary>
		/// The bindings hold this instance, so a caller fills it rather than assigning a new
		/// Library.
		/// </summary>
		public Library library;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNaziv;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAdresa;
		private Infragistics.Win.Misc.UltraButton cmdSave;
		private Infragistics.Win.Misc.UltraButton cmdCancel;

		public IzdavacForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.library = new BazaPjesamaModule.Library();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNaziv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtAdresa = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cmdSave = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.library)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 16);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(72, 16);
			this.ultraLabel1.Text = "Naziv:";
			// 
			// txtNaziv
			// 
			this.txtNaziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdavaci.Naziv"));
			this.txtNaziv.Location = new System.Drawing.Point(88, 12);
			this.txtNaziv.Name = "txtNaziv";
			this.txtNaziv.Size = new System.Drawing.Size(256, 21);
			this.txtNaziv.TabIndex = 0;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(8, 44);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(72, 16);
			this.ultraLabel2.Text = "Adresa:";
			// 
			// txtAdresa
			// 
			this.txtAdresa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Izdavaci.Adresa"));
			this.txtAdresa.Location = new System.Drawing.Point(88, 40);
			this.txtAdresa.Name = "txtAdresa";
			this.txtAdresa.Size = new System.Drawing.Size(256, 21);
			this.txtAdresa.TabIndex = 1;
			// 
			// cmdSave
			// 
			this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdSave.Location = new System.Drawing.Point(184, 76);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(76, 24);
			this.cmdSave.TabIndex = 2;
			this.cmdSave.Text = "Snimi";
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(268, 76);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(76, 24);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Odustani";
			// 
			// IzdavacForm
			// 
			this.AcceptButton = this.cmdSave;
			this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
			this.BackgroundColor2 = System.Drawing.Color.LightBlue;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(352, 108);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ultraLabel1, this.txtNaziv, this.ultraLabel2, this.txtAdresa, this.cmdSave, this.cmdCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IzdavacForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FireStat - Izdavač";
			this.Load += new System.EventHandler(this.IzdavacForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.library)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void IzdavacForm_Load(object sender, System.EventArgs e)
		{
			// The same currency manager serves both text boxes, so ending its edit commits both
			// fields.
			_cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[library, "Izdavaci"];
		}

		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			// Pending edits go to the row before the dialog closes with OK.
			_cm.EndCurrentEdit();
		}
	}
}
