/*
 * Collects a start date, an end date and a block length in hours. The start button checks the
 * dates, turns the chosen hours into an EmisijaInterval and builds an EmisijaStancer from them,
 * together with the context connection and the active company's ID. That task is handed to a
 * GenericProgressForm owned by this dialog, and the dialog then closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BelveTro.Common.UI;

namespace EmisijeModule.UI
{
	/// <summary>
	/// Dialog that collects a period and block length, then hands the work to a background task
	/// shown in a progress form.
	/// </summary>
	public class StancanjeEmisijaForm : BelveTro.Common.UI.DataEntryBaseForm 
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraButton cmdStancanje;
		/// <summary>
		/// Both date combos are read back as DateTime and passed unchanged to the task as the start
		/// and end of the period.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccStart;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccEnd;
		/// <summary>
		/// Each item carries an hour count as an int value (1, 2, 3, 6, 12 or 24), which
		/// cmdStancanje_Click reads back; the shown text is only a label.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ucInterval;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public StancanjeEmisijaForm()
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
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.uccStart = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.uccEnd = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ucInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmdStancanje = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.uccStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uccEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucInterval)).BeginInit();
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
			// ultraLabel3
			// 
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Location = new System.Drawing.Point(12, 84);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.TabIndex = 2;
			this.ultraLabel3.Text = "Trajanje emisije:";
			// 
			// uccStart
			// 
			this.uccStart.BackColor = System.Drawing.SystemColors.Window;
			dateButton1.Caption = "Today";
			this.uccStart.DateButtons.Add(dateButton1);
			this.uccStart.Location = new System.Drawing.Point(120, 16);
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
			this.uccEnd.Location = new System.Drawing.Point(120, 48);
			this.uccEnd.Name = "uccEnd";
			this.uccEnd.NonAutoSizeHeight = 21;
			this.uccEnd.Size = new System.Drawing.Size(84, 21);
			this.uccEnd.TabIndex = 4;
			// 
			// ucInterval
			// 
			this.ucInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem1.DataValue = 1;
			valueListItem1.DisplayText = "jedan sat";
			valueListItem2.DataValue = 2;
			valueListItem2.DisplayText = "dva sata";
			valueListItem3.DataValue = 3;
			valueListItem3.DisplayText = "tri sata";
			valueListItem4.DataValue = 6;
			valueListItem4.DisplayText = "šest sati";
			valueListItem5.DataValue = 12;
			valueListItem5.DisplayText = "12 sati";
			valueListItem6.DataValue = 24;
			valueListItem6.DisplayText = "cijeli dan";
			this.ucInterval.Items.Add(valueListItem1);
			this.ucInterval.Items.Add(valueListItem2);
			this.ucInterval.Items.Add(valueListItem3);
			this.ucInterval.Items.Add(valueListItem4);
			this.ucInterval.Items.Add(valueListItem5);
			this.ucInterval.Items.Add(valueListItem6);
			this.ucInterval.Location = new System.Drawing.Point(120, 80);
			this.ucInterval.Name = "ucInterval";
			this.ucInterval.Size = new System.Drawing.Size(84, 22);
			this.ucInterval.TabIndex = 5;
			// 
			// cmdStancanje
			// 
			this.cmdStancanje.Location = new System.Drawing.Point(48, 120);
			this.cmdStancanje.Name = "cmdStancanje";
			this.cmdStancanje.Size = new System.Drawing.Size(72, 23);
			this.cmdStancanje.TabIndex = 6;
			this.cmdStancanje.Text = "Pokreni";
			this.cmdStancanje.Click += new System.EventHandler(this.cmdStancanje_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(132, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Odustani";
			// 
			// StancanjeEmisijaForm
			// 
			this.AcceptButton = this.cmdStancanje;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackgroundColor1 = System.Drawing.Color.Orange;
			this.BackgroundColor2 = System.Drawing.Color.Gold;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(222, 158);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmdStancanje);
			this.Controls.Add(this.ucInterval);
			this.Controls.Add(this.uccEnd);
			this.Controls.Add(this.uccStart);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StancanjeEmisijaForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Štancanje emisija";
			this.Load += new System.EventHandler(this.StancanjeEmisijaForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.uccStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uccEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucInterval)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdStancanje_Click(object sender, System.EventArgs e)
		{
			// The start must be strictly before the end, so equal dates are rejected as well.
			if ((DateTime) uccStart.Value >= (DateTime) uccEnd.Value)
			{
				MessageBox.Show("Završni datum ne moze biti jednak ili manji od početnog datuma.", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Returning here leaves the dialog open so the dates can be corrected, and no task
				// is created.
				return;
			}

			// The combo's DropDown style allows typed text, so Value may not be an int; the
			// is-check sends such input to case 0, which matches no case.
			EmisijaInterval interval = EmisijaInterval.OneHour;
			// Maps the combo values 1, 2, 3, 6, 12 and 24 to blocks of that many hours; any other
			// value keeps the one-hour default.
			switch (ucInterval.Value is int ? (int) ucInterval.Value : 0)
			{
				case  1:
					interval = EmisijaInterval.OneHour;
					break;
				case  2:
					interval = EmisijaInterval.TwoHours;
					break;
				case  3:
					interval = EmisijaInterval.ThreeHours;
					break;
				case  6:
					interval = EmisijaInterval.SixHours;
					break;
				case 12:
					interval = EmisijaInterval.HalfDay;
					break;
				case 24:
					interval = EmisijaInterval.OneDay;
					break;				
			}

			// The progress form owns the task from here and shows it over this dialog until it
			// ends; then this dialog closes.
			GenericProgressForm gpf 
				= new GenericProgressForm(
						new EmisijaStancer(BelveTro.Context.Connection, (DateTime) uccStart.Value, (DateTime) uccEnd.Value, interval, BelveTro.ActiveCompany.CompanyID));
			gpf.Owner = this;
			gpf.ShowAndStart();
			this.Close();
		}

		private void StancanjeEmisijaForm_Load(object sender, System.EventArgs e)
		{
			// Twelve-hour blocks are preselected.
			ucInterval.Value = 12;
		}
	}
}
