/*
 * Dialog that collects a date range, a default editor, a default chief editor and an .mdb database
 * path, then starts an import behind a progress form. On load it fills both read-only combos and
 * the path from company parameters. Opening either combo shows a subject chooser instead of its
 * own list; the chosen ID goes into a field and a formatted name goes into the combo. On start the
 * range is checked, the user's choices are written back as company parameters, and the import
 * object is built from the connection, the two dates and the company ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using EmisijeModule.Model;
using EmisijeModule.Data;
using BelveTro;
using BelveTro.Common.UI;
using BazaPjesamaModule.Controllers;
using BazaPjesamaModule.Data;

using BelveTro.Common;

namespace EmisijeModule.UI
{
	public class ImportEmisijaFireOpsForm : DataEntryBaseForm
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccStart;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccEnd;
		private Infragistics.Win.Misc.UltraButton cmdImport;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBaza;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGlavniUrednik;
		private Infragistics.Win.Misc.UltraLabel lblDjelo;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUrednik;
		private BazaPjesamaModule.Library dsLibraryUrednik;
		private OpenFileDialog openFileDialog;
		private BazaPjesamaModule.Library dsLibraryGlavniUrednik;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// -1 znači da korisnik u ovom dijalogu nije izabrao urednika. Tada se spremljeni default
		/// ne mijenja.
		/// </summary>
		private int urednikID = -1;
		/// <summary>
		/// Same -1 rule as urednikID, but for the chief editor combo.
		/// </summary>
		private int glavniUrednikID = -1;

		public ImportEmisijaFireOpsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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
		private void InitializeComponent() {
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uccStart = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.uccEnd = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmdImport = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.txtBaza = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbGlavniUrednik = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDjelo = new Infragistics.Win.Misc.UltraLabel();
            this.cmbUrednik = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dsLibraryUrednik = new BazaPjesamaModule.Library();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.dsLibraryGlavniUrednik = new BazaPjesamaModule.Library();
            ((System.ComponentModel.ISupportInitialize)(this.uccStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGlavniUrednik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUrednik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLibraryUrednik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLibraryGlavniUrednik)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 100);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Početni datum:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 128);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Završni datum:";
            // 
            // uccStart
            // 
            this.uccStart.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.uccStart.DateButtons.Add(dateButton1);
            this.uccStart.Location = new System.Drawing.Point(140, 96);
            this.uccStart.Name = "uccStart";
            this.uccStart.NonAutoSizeHeight = 21;
            this.uccStart.Size = new System.Drawing.Size(84, 21);
            this.uccStart.TabIndex = 3;
            // 
            // uccEnd
            // 
            this.uccEnd.BackColor = System.Drawing.SystemColors.Window;
            dateButton2.Caption = "Today";
            this.uccEnd.DateButtons.Add(dateButton2);
            this.uccEnd.Location = new System.Drawing.Point(140, 124);
            this.uccEnd.Name = "uccEnd";
            this.uccEnd.NonAutoSizeHeight = 21;
            this.uccEnd.Size = new System.Drawing.Size(84, 21);
            this.uccEnd.TabIndex = 4;
            // 
            // cmdImport
            // 
            this.cmdImport.Location = new System.Drawing.Point(232, 124);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(76, 23);
            this.cmdImport.TabIndex = 6;
            this.cmdImport.Text = "Pokreni";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(312, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Odustani";
            // 
            // txtBaza
            // 
            editorButton1.Text = "...";
            this.txtBaza.ButtonsRight.Add(editorButton1);
            this.txtBaza.Location = new System.Drawing.Point(140, 68);
            this.txtBaza.Name = "txtBaza";
            this.txtBaza.Size = new System.Drawing.Size(248, 22);
            this.txtBaza.TabIndex = 55;
            this.txtBaza.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtBaza_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 68);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(124, 21);
            this.ultraLabel3.TabIndex = 54;
            this.ultraLabel3.Text = "FireOps Baza podataka:";
            // 
            // ultraLabel4
            // 
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel4.Appearance = appearance5;
            this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 40);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(124, 21);
            this.ultraLabel4.TabIndex = 53;
            this.ultraLabel4.Text = "Default glavni urednik:";
            // 
            // cmbGlavniUrednik
            // 
            this.cmbGlavniUrednik.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance6.BackColor = System.Drawing.Color.White;
            this.cmbGlavniUrednik.Appearance = appearance6;
            this.cmbGlavniUrednik.Location = new System.Drawing.Point(140, 40);
            this.cmbGlavniUrednik.Name = "cmbGlavniUrednik";
            this.cmbGlavniUrednik.ReadOnly = true;
            this.cmbGlavniUrednik.Size = new System.Drawing.Size(248, 22);
            this.cmbGlavniUrednik.TabIndex = 52;
            this.cmbGlavniUrednik.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbGlavniUrednik_BeforeDropDown);
            // 
            // lblDjelo
            // 
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblDjelo.Appearance = appearance7;
            this.lblDjelo.BackColor = System.Drawing.Color.Transparent;
            this.lblDjelo.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.lblDjelo.Location = new System.Drawing.Point(12, 12);
            this.lblDjelo.Name = "lblDjelo";
            this.lblDjelo.Size = new System.Drawing.Size(124, 21);
            this.lblDjelo.TabIndex = 51;
            this.lblDjelo.Text = "Default urednik:";
            // 
            // cmbUrednik
            // 
            this.cmbUrednik.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance8.BackColor = System.Drawing.Color.White;
            this.cmbUrednik.Appearance = appearance8;
            this.cmbUrednik.Location = new System.Drawing.Point(140, 12);
            this.cmbUrednik.Name = "cmbUrednik";
            this.cmbUrednik.ReadOnly = true;
            this.cmbUrednik.Size = new System.Drawing.Size(248, 22);
            this.cmbUrednik.TabIndex = 50;
            this.cmbUrednik.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbUrednik_BeforeDropDown);
            // 
            // dsLibraryUrednik
            // 
            this.dsLibraryUrednik.DataSetName = "dsLibraryUrednik";
            this.dsLibraryUrednik.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // dsLibraryGlavniUrednik
            // 
            this.dsLibraryGlavniUrednik.DataSetName = "dsLibraryGlavniUrednik";
            this.dsLibraryGlavniUrednik.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // ImportEmisijaFireOpsForm
            // 
            this.AcceptButton = this.cmdImport;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackgroundColor1 = System.Drawing.Color.Orange;
            this.BackgroundColor2 = System.Drawing.Color.Gold;
            this.BackgroundFillAngle = 135;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(398, 156);
            this.Controls.Add(this.txtBaza);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.cmbGlavniUrednik);
            this.Controls.Add(this.lblDjelo);
            this.Controls.Add(this.cmbUrednik);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmdImport);
            this.Controls.Add(this.uccEnd);
            this.Controls.Add(this.uccStart);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportEmisijaFireOpsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import emisija iz FireOps-a";
            this.Load += new System.EventHandler(this.ImportEmisijaFireOpsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uccStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGlavniUrednik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUrednik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLibraryUrednik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLibraryGlavniUrednik)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Form methods

		/// <summary>
		/// Fills only the combo texts and the path; urednikID and glavniUrednikID stay -1, so a
		/// default shown here is saved again only if the user picks a subject in this dialog.
		/// </summary>
		private void ImportEmisijaFireOpsForm_Load(object sender, EventArgs e)
		{
			BazaPjesamaModule.Data.DataAccess dataAccess = new BazaPjesamaModule.Data.DataAccess(BelveTro.Context.Connection);

			// Parametar tvrtke ne mora postojati. Urednik se prikazuje samo ako zapis s tim ID-om
			// i dalje postoji.
			if (BelveTro.ActiveCompany.Parameters.GetValue("DefaultUrednik", typeof(int)) != null)
			{
				// Each parameter is read twice, once for the null test and once for the cast.
				dataAccess.GetSubjektByID(this.dsLibraryUrednik, (int)BelveTro.ActiveCompany.Parameters.GetValue("DefaultUrednik", typeof(int)));
				// If no subject has that ID, the combo stays empty.
				if (this.dsLibraryUrednik.Subjekti.Rows.Count > 0)
					this.SetUrednikText(this.cmbUrednik, (BazaPjesamaModule.Library.SubjektiRow)this.dsLibraryUrednik.Subjekti.Rows[0]);
			}

			if (BelveTro.ActiveCompany.Parameters.GetValue("DefaultGlavniUrednik", typeof(int)) != null)
			{
				dataAccess.GetSubjektByID(this.dsLibraryGlavniUrednik, (int)BelveTro.ActiveCompany.Parameters.GetValue("DefaultGlavniUrednik", typeof(int)));
				if (this.dsLibraryGlavniUrednik.Subjekti.Rows.Count > 0)
					this.SetUrednikText(this.cmbGlavniUrednik, (BazaPjesamaModule.Library.SubjektiRow)this.dsLibraryGlavniUrednik.Subjekti.Rows[0]);
			}

			// Fills the text only; the path is not checked for an existing file here.
			if (BelveTro.ActiveCompany.Parameters.GetValue("FireOpsBaza", typeof(string)) != null)
			{
				this.txtBaza.Text = (string)BelveTro.ActiveCompany.Parameters.GetValue("FireOpsBaza", typeof(string));
			}

		}
		#endregion

		#region UI Events


		private void cmbUrednik_BeforeDropDown(object sender, CancelEventArgs e)
		{
			// Each drop-down builds a new controller on the shared connection and reuses the same
			// dataset and ID field.
			Subjekti controller = new Subjekti(BelveTro.Context.Connection);

			// Choose puni dataset i postavlja ID. Tekst se zatim uzima iz retka s tim ID-om.
			if (controller.Choose(ref this.urednikID, this.dsLibraryUrednik))
				this.SetUrednikText((UltraComboEditor)sender, (BazaPjesamaModule.Library.SubjektiRow)this.dsLibraryUrednik.Subjekti.Select("SubjektID = " + urednikID.ToString())[0]);

			// Izvorni padajući popis ostaje zatvoren, jer dijalog za izbor subjekta zamjenjuje
			// njegov sadržaj.
			e.Cancel = true;
		}

		private void cmbGlavniUrednik_BeforeDropDown(object sender, CancelEventArgs e)
		{
			Subjekti controller = new Subjekti(BelveTro.Context.Connection);

			// Same chooser flow as the editor combo, writing to glavniUrednikID and its own
			// dataset.
			if (controller.Choose(ref this.glavniUrednikID, this.dsLibraryGlavniUrednik))
				this.SetUrednikText((UltraComboEditor)sender, (BazaPjesamaModule.Library.SubjektiRow)this.dsLibraryGlavniUrednik.Subjekti.Select("SubjektID = " + glavniUrednikID.ToString())[0]);

			e.Cancel = true;

		}

		/// <summary>
		/// The dialog settings are reapplied on every click, and only existing .mdb files can be
		/// chosen. Cancelling leaves the current path unchanged.
		/// </summary>
		private void txtBaza_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{

			this.openFileDialog.CheckFileExists = true;
			this.openFileDialog.Filter = "FireOps Database (*.mdb)|*.mdb";
			this.openFileDialog.Multiselect = false;
			this.openFileDialog.Title = "Izaberite FireOps bazu podataka";
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.txtBaza.Text = this.openFileDialog.FileName;
			}
		}

		/// <summary>
		/// Both calendar values are cast to DateTime, and both the check and the import use those
		/// values.
		/// </summary>
		private void cmdImport_Click(object sender, EventArgs e)
		{

			// Raspon mora imati završni datum strogo iza početnog, pa jednaki datumi nisu
			// dopušteni.
			if ((DateTime)this.uccStart.Value >= (DateTime)this.uccEnd.Value)
			{
				// After the message nothing is saved and the dialog stays open, so the user can
				// correct the dates.
				MessageBox.Show("Završni datum ne moze biti jednak ili manji od početnog datuma.", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Izbori se spremaju kao defaulti tvrtke prije pokretanja importa. Tako ih sljedeće
			// otvaranje dijaloga odmah prikazuje.
			if (this.urednikID != -1)
				BelveTro.ActiveCompany.Parameters.SetValue("DefaultUrednik", this.urednikID);

			// Parameters are written before the import starts, so they stay saved whatever the
			// import later does.
			if (this.glavniUrednikID != -1)
				BelveTro.ActiveCompany.Parameters.SetValue("DefaultGlavniUrednik", this.glavniUrednikID);

			// Prazna putanja ne briše prethodno spremljenu bazu.
			if (this.txtBaza.Text != "")
				BelveTro.ActiveCompany.Parameters.SetValue("FireOpsBaza", this.txtBaza.Text);

			// Import se izvodi kroz formu napretka koju posjeduje ovaj dijalog. Dijalog se zatvara
			// nakon pokretanja.
			GenericProgressForm progressForm = new GenericProgressForm(new ImportEmisijaFireOps(BelveTro.Context.Connection, (DateTime)this.uccStart.Value, (DateTime)this.uccEnd.Value, BelveTro.ActiveCompany.CompanyID));
			// With this dialog as owner, the progress form stays tied to it while it is shown.
			progressForm.Owner = this;
			progressForm.ShowAndStart();

			// Runs right after ShowAndStart returns, whatever result the import has.
			this.Close();
		}

		#endregion
		#region Private Methods

		/// <summary>
		/// Tekst se slaže kao "Prezime Ime (UmjetnickoIme)", a prazni ili null dijelovi se
		/// izostavljaju. Ako je zadano samo umjetničko ime, prikazuje se bez zagrada.
		/// </summary>
		private void SetUrednikText(UltraComboEditor combo, BazaPjesamaModule.Library.SubjektiRow row)
		{

			// Text is set first on both branches, so no part of an earlier selection's text is
			// left behind.
			if (!row.IsPrezimeNull() && row.Prezime != "")
				combo.Text = row.Prezime;
			else
				combo.Text = "";

			// Ime is joined with a space only if a surname was already written.
			if (!row.IsImeNull() && row.Ime != "")
			{
				if (combo.Text != "")
					combo.Text = combo.Text + " " + row.Ime;
				else
					combo.Text = row.Ime;
			}
			// Example: Prezime "P", empty Ime and UmjetnickoIme "U" give "P (U)". With only
			// UmjetnickoIme "U", the result is "U", without brackets.
			if (!row.IsUmjetnickoImeNull() && row.UmjetnickoIme != "")
			{
				if (combo.Text != "")
					combo.Text = combo.Text + " (" + row.UmjetnickoIme + ")";
				else
					combo.Text = row.UmjetnickoIme;
			}
		}
		#endregion
	}
}
