/*
 * A modal dialog that edits the person row of its library through four bound text boxes and a role
 * list; Snimi commits the edit and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BazaPjesamaModule.UI
{
	/// <summary>
	/// Dialog of one person (author, performer, editor): names and the usual role, bound to the
	/// Subjekti row of its library.
	/// </summary>
	public class SubjektForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private System.Windows.Forms.CurrencyManager _cm;
		public Library library;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrezime;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtIme;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtImeInicijal;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUmjetnickoIme;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbSvojstvo;
		private Infragistics.Win.Misc.UltraButton cmdSave;
		private Infragistics.Win.Misc.UltraButton cmdCancel;

		public SubjektForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Rows sit 28 pixels apart, label i at y = 16 + 28i and editor i at 12 + 28i, so the fifth
		/// row (i = 4) gives 128 and 124, where the role list is placed; the editors take TabIndex
		/// 0..3 and the list takes 4.
		/// </summary>
		private void InitializeComponent()
		{
			this.library = new BazaPjesamaModule.Library();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtPrezime = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtIme = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtImeInicijal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.txtUmjetnickoIme = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbSvojstvo = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cmdSave = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.library)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSvojstvo)).BeginInit();
			this.SuspendLayout();
			// 
			// labels and editors
			// 
			Infragistics.Win.Misc.UltraLabel[] labels = { this.ultraLabel1, this.ultraLabel2, this.ultraLabel3, this.ultraLabel4, this.ultraLabel5 };
			string[] texts = { "Prezime:", "Ime:", "Inicijal imena:", "Umjetničko ime:", "Svojstvo:" };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].BackColor = System.Drawing.Color.Transparent;
				labels[i].Location = new System.Drawing.Point(8, 16 + i * 28);
				labels[i].Name = "ultraLabel" + (i + 1);
				labels[i].Size = new System.Drawing.Size(96, 16);
				labels[i].Text = texts[i];
			}
			Infragistics.Win.UltraWinEditors.UltraTextEditor[] editors = { this.txtPrezime, this.txtIme, this.txtImeInicijal, this.txtUmjetnickoIme };
			string[] columns = { "Prezime", "Ime", "ImeInicijal", "UmjetnickoIme" };
			for (int i = 0; i < editors.Length; i++)
			{
				editors[i].DataBindings.Add(new System.Windows.Forms.Binding("Text", this.library, "Subjekti." + columns[i]));
				editors[i].Location = new System.Drawing.Point(112, 12 + i * 28);
				editors[i].Name = "txt" + columns[i];
				editors[i].Size = new System.Drawing.Size(232, 21);
				editors[i].TabIndex = i;
			}
			// 
			// cmbSvojstvo
			// 
			this.cmbSvojstvo.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.library, "Subjekti.Svojstvo"));
			this.cmbSvojstvo.DataSource = this.library.Svojstva;
			this.cmbSvojstvo.DisplayMember = "NazivSvojstva";
			this.cmbSvojstvo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbSvojstvo.Location = new System.Drawing.Point(112, 124);
			this.cmbSvojstvo.Name = "cmbSvojstvo";
			this.cmbSvojstvo.Size = new System.Drawing.Size(232, 21);
			this.cmbSvojstvo.TabIndex = 4;
			this.cmbSvojstvo.ValueMember = "SvojstvoID";
			// 
			// cmdSave
			// 
			this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdSave.Location = new System.Drawing.Point(184, 160);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(76, 24);
			this.cmdSave.TabIndex = 5;
			this.cmdSave.Text = "Snimi";
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(268, 160);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(76, 24);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "Odustani";
			// 
			// SubjektForm
			// 
			this.AcceptButton = this.cmdSave;
			this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
			this.BackgroundColor2 = System.Drawing.Color.LightBlue;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(352, 192);
			this.Controls.AddRange(labels);
			this.Controls.AddRange(editors);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbSvojstvo, this.cmdSave, this.cmdCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SubjektForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FireStat - Subjekt";
			this.Load += new System.EventHandler(this.SubjektForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.library)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSvojstvo)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void SubjektForm_Load(object sender, System.EventArgs e)
		{
			// The role list shows library.Svojstva, so the roles must be in this library, as
			// GetSubjektByID and CreateSubjekt load them.
			_cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[library, "Subjekti"];
		}

		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			// Pending edits go to the row before the dialog closes with OK.
			_cm.EndCurrentEdit();
		}
	}
}
