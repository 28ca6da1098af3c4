/*
 * Edits the list of log folders kept in the active company's "log_direktoriji" parameter. The load
 * handler shows the stored value one folder a line, the add button appends a chosen folder, and OK
 * stores the cleaned list back. LogFolders is the one parser of that value and is shared with the
 * import form, so both read the list the same way.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace ImportLogovaModule
{
	/// <summary>
	/// The log folders of the active company (company parameter "log_direktoriji", one folder a
	/// line).
	/// </summary>
	public class ImportConfigForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDirektoriji;
		private Infragistics.Win.Misc.UltraButton btnDodaj;
		private Infragistics.Win.Misc.UltraButton cmdOK;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

		public ImportConfigForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtDirektoriji = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnDodaj = new Infragistics.Win.Misc.UltraButton();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(368, 16);
			this.ultraLabel1.Text = "Direktoriji s logovima (jedan u retku):";
			// 
			// txtDirektoriji
			// 
			this.txtDirektoriji.Location = new System.Drawing.Point(12, 32);
			this.txtDirektoriji.Multiline = true;
			this.txtDirektoriji.Name = "txtDirektoriji";
			this.txtDirektoriji.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDirektoriji.Size = new System.Drawing.Size(368, 120);
			this.txtDirektoriji.TabIndex = 0;
			// 
			// btnDodaj
			// 
			this.btnDodaj.Location = new System.Drawing.Point(304, 160);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.TabIndex = 1;
			this.btnDodaj.Text = "Dodaj...";
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(224, 228);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "Prihvati";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(304, 228);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Obustavi";
			// 
			// ImportConfigForm
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
			this.BackgroundColor2 = System.Drawing.Color.LightBlue;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(392, 264);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.txtDirektoriji);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportConfigForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Lokacije log direktorija";
			this.Load += new System.EventHandler(this.ImportConfigForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void ImportConfigForm_Load(object sender, System.EventArgs e)
		{
			this.Text += " - " + BelveTro.ActiveCompany.Name;
			// The parameter holds folders separated by "\n", and a missing value shows as an empty
			// box; swapping in the newline lets the multiline editor show one folder a line.
			txtDirektoriji.Text = ((string)BelveTro.ActiveCompany.Parameters.GetValue("log_direktoriji", typeof(string)) ?? "").Replace("\n", Environment.NewLine);
		}

		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				txtDirektoriji.Text = txtDirektoriji.Text.TrimEnd() + (txtDirektoriji.Text.Trim() == "" ? "" : Environment.NewLine) + folderBrowserDialog.SelectedPath;
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Blank lines and surrounding spaces are dropped before the folders are joined with
			// "\n" again, the form that the load handler and the import form expect.
			BelveTro.ActiveCompany.Parameters.SetValue("log_direktoriji", string.Join("\n", LogFolders(txtDirektoriji.Text)));
		}

		/// <summary>
		/// The folders of a text with one folder a line; empty lines are left out.
		/// </summary>
		public static string[] LogFolders(string Text)
		{
			System.Collections.ArrayList folders = new System.Collections.ArrayList();
			// Splitting on '\n' alone leaves a '\r' at the end of Windows lines, which Trim
			// removes; for "C:\a\r\n\r\n D:\b " the result is {"C:\a", "D:\b"}, and null gives an
			// empty array.
			foreach (string line in (Text ?? "").Split('\n'))
				if (line.Trim() != "")
					folders.Add(line.Trim());
			return (string[])folders.ToArray(typeof(string));
		}
	}
}
