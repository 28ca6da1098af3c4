/*
 * A month-and-year picker built on an Infragistics date editor with a mm/yyyy input mask and spin
 * buttons. On load it shows the current date, and on resize the editor takes the control's width
 * while the control takes the editor's height. The properties read from and write to the editor's
 * DateTime.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace IxnoDex
{
	public class ctlMonthPicker : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteMonthPicker;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ctlMonthPicker()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dteMonthPicker = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			((System.ComponentModel.ISupportInitialize)(this.dteMonthPicker)).BeginInit();
			this.SuspendLayout();
			// 
			// dteMonthPicker
			// 
			this.dteMonthPicker.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.dteMonthPicker.FormatString = "MM\"/\"yyyy";
			this.dteMonthPicker.Location = new System.Drawing.Point(0, 0);
			this.dteMonthPicker.MaskInput = "mm/yyyy";
			this.dteMonthPicker.Name = "dteMonthPicker";
			this.dteMonthPicker.PromptChar = ' ';
			this.dteMonthPicker.Size = new System.Drawing.Size(124, 21);
			this.dteMonthPicker.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.dteMonthPicker.TabIndex = 0;
			// 
			// ctlMonthPicker
			// 
			this.Controls.Add(this.dteMonthPicker);
			this.Name = "ctlMonthPicker";
			this.Size = new System.Drawing.Size(124, 24);
			this.Resize += new System.EventHandler(this.ctlMonthPicker_Resize);
			this.Load += new System.EventHandler(this.ctlMonthPicker_Load);
			((System.ComponentModel.ISupportInitialize)(this.dteMonthPicker)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Passes the whole DateTime through, so the day and time are kept even though only month
		/// and year are shown.
		/// </summary>
		public System.DateTime Value
		{
			get
			{
				return this.dteMonthPicker.DateTime;
			}
			set
			{
				this.dteMonthPicker.DateTime = value;
			}
		}

		public int CurrentMonth
		{
			get
			{
				System.DateTime _dt = this.dteMonthPicker.DateTime;
				return _dt.Month;
			}
		}
		public int CurrentYear
		{
			get
			{
				System.DateTime _dt = this.dteMonthPicker.DateTime;
				return _dt.Year;
			}
		}

		/// <summary>
		/// Height follows the editor rather than the reverse, so the control cannot be stretched
		/// taller than the editor.
		/// </summary>
		private void ctlMonthPicker_Resize(object sender, System.EventArgs e)
		{
			this.dteMonthPicker.Width = this.Width;
			this.Height = this.dteMonthPicker.Height;
		}

		/// <summary>
		/// A Value set before the control first loads is replaced here by the current date.
		/// </summary>
		private void ctlMonthPicker_Load(object sender, System.EventArgs e)
		{
			this.dteMonthPicker.DateTime = System.DateTime.Now;
		}
	}


}
