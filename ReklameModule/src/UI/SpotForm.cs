/*
 * Edits one row of the SPOTOVI table in the Reklame dataset. The title box and the two combos are
 * bound to that row in the designer code, and the duration box is bound in Load with converters
 * between whole milliseconds and masked text. Load must run first, because it sets the currency
 * manager that picks the current row for the timers and the OK button. The client and agency
 * combos never open their own lists: their drop-downs start timers whose handlers call a
 * controller's Choose and write the returned ID into the row. OK ends the pending edit so the
 * dataset holds the entered values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using BelveTro.Common;
using BelveTro.Common.UI;
using Infragistics.Win.UltraWinGrid;

namespace ReklameModule.UI
{
	public class SpotForm : DataEntryBaseForm
	{
		/// <summary>
		/// Supplied by the caller. Its Choose gets the current ID (or -1) by ref plus the dataset,
		/// and a true result means the ref value is stored in the row.
		/// </summary>
		private IController _klijentController   = null;
		private IController _agencijaController  = null;
		/// <summary>
		/// Null until Load runs, and every method that reads CurrentSpot relies on it.
		/// </summary>
		private CurrencyManager _cm             = null;
        public Data.Reklame reklame;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNaziv;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmdKlijent;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbAgencija;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTrajanje;
        private System.Timers.Timer timerKlijent;
        private System.Timers.Timer timerAgencija;
		private System.ComponentModel.IContainer components = null;

		public SpotForm(IController ClientController, IController AgencyController)
		{
			InitializeComponent();
			_klijentController  = ClientController;
			_agencijaController = AgencyController;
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

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("AGENCIJE", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AgencyID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Agency");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGENCIJESPOTOVI");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("AGENCIJESPOTOVI", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotTitle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotDuration");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AgencyID");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KLIJENTI", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KLIJENTISPOTOVI");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KLIJENTISPOTOVI", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotTitle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpotDuration");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AgencyID");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtTrajanje = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.cmbAgencija = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.reklame = new ReklameModule.Data.Reklame();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdKlijent = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNaziv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.cmdOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.timerKlijent = new System.Timers.Timer();
			this.timerAgencija = new System.Timers.Timer();
			this.ultraTabPageControl1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAgencija)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reklame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdKlijent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timerKlijent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerAgencija)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.panel1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(400, 118);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.txtTrajanje);
			this.panel1.Controls.Add(this.cmbAgencija);
			this.panel1.Controls.Add(this.ultraLabel4);
			this.panel1.Controls.Add(this.cmdKlijent);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.txtNaziv);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 118);
			this.panel1.TabIndex = 0;
			// 
			// txtTrajanje
			// 
			appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
			this.txtTrajanje.Appearance = appearance7;
			this.txtTrajanje.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtTrajanje.InputMask = "999:99.999";
			this.txtTrajanje.Location = new System.Drawing.Point(112, 32);
			this.txtTrajanje.Name = "txtTrajanje";
			this.txtTrajanje.Size = new System.Drawing.Size(68, 21);
			this.txtTrajanje.TabIndex = 8;
			this.txtTrajanje.Text = "000:00.000";
			// 
			// cmbAgencija
			// 
			this.cmbAgencija.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbAgencija.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbAgencija.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.reklame, "SPOTOVI.AgencyID"));
			this.cmbAgencija.DataMember = "AGENCIJE";
			this.cmbAgencija.DataSource = this.reklame;
			// 
			// 
			// 
			this.cmbAgencija.DisplayLayout.AutoFitColumns = true;
			this.cmbAgencija.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			ultraGridColumn12.Header.VisiblePosition = 0;
			ultraGridColumn13.Header.VisiblePosition = 1;
			ultraGridColumn14.Header.VisiblePosition = 2;
			ultraGridBand4.Columns.AddRange(new object[] {
															 ultraGridColumn12,
															 ultraGridColumn13,
															 ultraGridColumn14});
			this.cmbAgencija.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			ultraGridColumn53.Header.VisiblePosition = 0;
			ultraGridColumn54.Header.VisiblePosition = 1;
			ultraGridColumn55.Header.VisiblePosition = 2;
			ultraGridColumn56.Header.VisiblePosition = 3;
			ultraGridColumn57.Header.VisiblePosition = 4;
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn53,
															 ultraGridColumn54,
															 ultraGridColumn55,
															 ultraGridColumn56,
															 ultraGridColumn57});
			this.cmbAgencija.DisplayMember = "Agency";
			this.cmbAgencija.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbAgencija.Location = new System.Drawing.Point(112, 88);
			this.cmbAgencija.Name = "cmbAgencija";
			this.cmbAgencija.Size = new System.Drawing.Size(280, 22);
			this.cmbAgencija.TabIndex = 7;
			this.cmbAgencija.ValueMember = "AgencyID";
			this.cmbAgencija.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbAgencija_BeforeDropDown);
			// 
			// reklame
			// 
			this.reklame.DataSetName = "Reklame";
			this.reklame.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(8, 92);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(104, 20);
			this.ultraLabel4.TabIndex = 6;
			this.ultraLabel4.Text = "Naziv agencije:";
			// 
			// cmdKlijent
			// 
			this.cmdKlijent.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmdKlijent.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdKlijent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.reklame, "SPOTOVI.ClientID"));
			this.cmdKlijent.DataMember = "KLIJENTI";
			this.cmdKlijent.DataSource = this.reklame;
			// 
			// 
			// 
			this.cmdKlijent.DisplayLayout.AutoFitColumns = true;
			this.cmdKlijent.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			ultraGridColumn18.Header.VisiblePosition = 0;
			ultraGridColumn19.Header.VisiblePosition = 1;
			ultraGridColumn20.Header.VisiblePosition = 2;
			ultraGridBand3.Columns.AddRange(new object[] {
															 ultraGridColumn18,
															 ultraGridColumn19,
															 ultraGridColumn20});
			this.cmdKlijent.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			ultraGridColumn58.Header.VisiblePosition = 0;
			ultraGridColumn59.Header.VisiblePosition = 1;
			ultraGridColumn60.Header.VisiblePosition = 2;
			ultraGridColumn61.Header.VisiblePosition = 3;
			ultraGridColumn62.Header.VisiblePosition = 4;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn58,
															 ultraGridColumn59,
															 ultraGridColumn60,
															 ultraGridColumn61,
															 ultraGridColumn62});
			this.cmdKlijent.DisplayMember = "ClientName";
			this.cmdKlijent.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmdKlijent.Location = new System.Drawing.Point(112, 60);
			this.cmdKlijent.Name = "cmdKlijent";
			this.cmdKlijent.Size = new System.Drawing.Size(280, 22);
			this.cmdKlijent.TabIndex = 5;
			this.cmdKlijent.ValueMember = "ClientID";
			this.cmdKlijent.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmdKlijent_BeforeDropDown);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(8, 64);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(104, 20);
			this.ultraLabel3.TabIndex = 4;
			this.ultraLabel3.Text = "Klijent:";
			// 
			// txtNaziv
			// 
			this.txtNaziv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reklame, "SPOTOVI.SpotTitle"));
			this.txtNaziv.Location = new System.Drawing.Point(112, 4);
			this.txtNaziv.Name = "txtNaziv";
			this.txtNaziv.Size = new System.Drawing.Size(280, 22);
			this.txtNaziv.TabIndex = 2;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(8, 36);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(104, 20);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Trajanje spota:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(104, 20);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Naziv spota:";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(328, 156);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 24);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "Odustani";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(240, 156);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(80, 24);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "Snimi";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTabControl1.BackColor = System.Drawing.Color.Transparent;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Location = new System.Drawing.Point(4, 4);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(404, 144);
			this.ultraTabControl1.TabIndex = 8;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Detalji o spotu";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   ultraTab1});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(400, 118);
			// 
			// timerKlijent
			// 
			this.timerKlijent.AutoReset = false;
			this.timerKlijent.Interval = 1;
			this.timerKlijent.SynchronizingObject = this;
			this.timerKlijent.Elapsed += new System.Timers.ElapsedEventHandler(this.timerKlijent_Elapsed);
			// 
			// timerAgencija
			// 
			this.timerAgencija.AutoReset = false;
			this.timerAgencija.Interval = 1;
			this.timerAgencija.SynchronizingObject = this;
			this.timerAgencija.Elapsed += new System.Timers.ElapsedEventHandler(this.timerAgencija_Elapsed);
			// 
			// SpotForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(416, 186);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "SpotForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FireStat - Spot";
			this.Load += new System.EventHandler(this.SpotForm_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbAgencija)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reklame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdKlijent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaziv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timerKlijent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerAgencija)).EndInit();
			this.ResumeLayout(false);

		}

		private void SpotForm_Load(object sender, EventArgs e)
		{
			// This uses the same binding context and table path as the designer bindings, so this
			// manager tracks the row those controls show.
			_cm = (CurrencyManager)BindingContext[reklame, "SPOTOVI"];

			// Bind spot duration value
			Binding b = new System.Windows.Forms.Binding("Text", reklame, "SPOTOVI.SpotDuration");
			// Format turns the stored int into text for the mask, and Parse turns the typed text
			// back into an int. Each handler switches on the runtime type of the value.
			b.Format += new ConvertEventHandler(b_Format);
			b.Parse  += new ConvertEventHandler(b_Parse);
			txtTrajanje.DataBindings.Add(b);
			// disable maskedit's insertmode
			txtTrajanje.InsertMode = false;
			
		}

		/// <summary>
		/// The drop-down is cancelled and a one-shot 1 ms timer opens the chooser instead. Because
		/// the timer is synchronized to this form, the chooser runs on the UI thread after this
		/// event has returned.
		/// </summary>
		private void cmdKlijent_BeforeDropDown(object sender, CancelEventArgs e)
		{
			timerKlijent.Start();
			e.Cancel = true;
		}

		/// <summary>
		/// Works like the client drop-down: the list is cancelled, and timerAgencija opens the
		/// agency chooser once this event returns.
		/// </summary>
		private void cmbAgencija_BeforeDropDown(object sender, CancelEventArgs e)
		{
			timerAgencija.Start();
			e.Cancel = true;
		}
		
		private void b_Format(object sender, ConvertEventArgs e)
		{
			if(e.Value is string)
			{
				// A string reaching Format is converted to an int of milliseconds by the same
				// Formatter call that Parse uses.
				e.Value = Formatter.UnformatDurationAsInt(e.Value.ToString());
			}
			else if(e.Value is int)
			{
				int value = (int)e.Value;
				// The duration is stored as whole milliseconds and shown to match the mask
				// "999:99.999". For example, 83456 becomes "001:23.456".
				e.Value = string.Format("{0:d3}:{1:d2}.{2:d3}", 
					(value / 60000), 
					(value / 1000) % 60, 
					(value % 1000));
			}
		}

		private void b_Parse(object sender, ConvertEventArgs e)
		{
			if(e.Value is string)
			{
				// This turns the masked text back into an int of milliseconds for the SPOTOVI row.
				e.Value = Formatter.UnformatDurationAsInt(e.Value.ToString());
			}
			else if(e.Value is int)
			{
				// An int arriving here is formatted the same way as in b_Format, so 83456 would
				// also come out as "001:23.456".
				int value = (int)e.Value;
				e.Value  = string.Format("{0:d3}:{1:d2}.{2:d3}", 
					(value / 60000), 
					(value / 1000) % 60, 
					(value % 1000));
			}
		}

		private void timerAgencija_Elapsed(object sender, ElapsedEventArgs e)
		{
			int agencyid;
			// A null AgencyID is passed to the chooser as -1.
			if(CurrentSpot.IsAgencyIDNull())
				agencyid = -1;
			else
				agencyid = CurrentSpot.AgencyID;
		
			if(_agencijaController.Choose(ref agencyid, reklame))
			{
				// The row changes only when Choose returns true. Refresh then makes the bound
				// combos show the new value.
				CurrentSpot.AgencyID = agencyid;
				_cm.Refresh();
			}

		}

		private void timerKlijent_Elapsed(object sender, ElapsedEventArgs e)
		{
			int clientid;
			// A null ClientID is passed to the chooser as -1.
			if(CurrentSpot.IsClientIDNull())
				clientid = -1;
			else
				clientid = CurrentSpot.ClientID;
		
			if(_klijentController.Choose(ref clientid, reklame))
			{
				CurrentSpot.ClientID = clientid;
				_cm.Refresh();
			}
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// This commits any pending bound edits to the current SPOTOVI row before the dialog
			// closes with OK.
			_cm.EndCurrentEdit();
		}
		
		private ReklameModule.Data.Reklame.SPOTOVIRow CurrentSpot
		{
			get 
			{
				// This is the row at the currency manager's position, so it depends on _cm having
				// been set in Load.
				return reklame.SPOTOVI[_cm.Position];
			}
		}
	}
}
