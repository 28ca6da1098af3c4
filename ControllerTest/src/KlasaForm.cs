/*
 * A small Windows Forms dialog edits one row of the Klase table in its own typed data set, binding
 * two text boxes to its KlasaID and Klasa columns. The save button, also the accept button,
 * commits their edits to the current row.
 */
namespace ControllerTest
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Common = BelveTro.Common;
	using BelveTro.Common.Controller;

	public class KlasaForm: System.Windows.Forms.Form

	{
		private System.Windows.Forms.Button cmdSnimi;
		private System.Windows.Forms.TextBox txtProizvod;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtProizvodID;
		private System.Windows.Forms.Label label1;
		// parametri za data binding
		public TestData testData;
		private System.Windows.Forms.CurrencyManager _cm;
		// controller
		public Common.IController KlaseController;



	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public KlasaForm()
    {
		InitializeComponent();
		
		// This must follow InitializeComponent, which creates testData. The "Klase" member matches
		// the text boxes' binding paths, so they share this manager.
		_cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[testData, "Klase"];
    }	

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.cmdSnimi = new System.Windows.Forms.Button();
		this.testData = new ControllerTest.TestData();
		this.txtProizvod = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.txtProizvodID = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.testData)).BeginInit();
		this.SuspendLayout();
		// 
		// cmdSnimi
		// 
		this.cmdSnimi.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.cmdSnimi.Location = new System.Drawing.Point(132, 64);
		this.cmdSnimi.Name = "cmdSnimi";
		this.cmdSnimi.TabIndex = 15;
		this.cmdSnimi.Text = "Snimi";
		this.cmdSnimi.Click += new System.EventHandler(this.cmdSnimi_Click);
		// 
		// testData
		// 
		this.testData.DataSetName = "TestData";
		this.testData.Locale = new System.Globalization.CultureInfo("en-US");
		// 
		// txtProizvod
		// 
		this.txtProizvod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.testData, "Klase.Klasa"));
		this.txtProizvod.Location = new System.Drawing.Point(76, 36);
		this.txtProizvod.Name = "txtProizvod";
		this.txtProizvod.TabIndex = 11;
		this.txtProizvod.Text = "";
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(8, 40);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(68, 23);
		this.label2.TabIndex = 10;
		this.label2.Text = "Klasa:";
		// 
		// txtProizvodID
		// 
		this.txtProizvodID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.testData, "Klase.KlasaID"));
		this.txtProizvodID.Location = new System.Drawing.Point(76, 8);
		this.txtProizvodID.Name = "txtProizvodID";
		this.txtProizvodID.TabIndex = 9;
		this.txtProizvodID.Text = "";
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 12);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(68, 23);
		this.label1.TabIndex = 8;
		this.label1.Text = "KlasaID:";
		// 
		// KlasaForm
		// 
		this.AcceptButton = this.cmdSnimi;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(220, 98);
		this.Controls.Add(this.cmdSnimi);
		this.Controls.Add(this.txtProizvod);
		this.Controls.Add(this.txtProizvodID);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "KlasaForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Klasa";
		((System.ComponentModel.ISupportInitialize)(this.testData)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion


		private TestData.KlaseRow CurrentKlasa
		{
			// Returns the row at the manager's position, the same row the text boxes show.
			get{return testData.Klase[_cm.Position]; }
		}

		
		private void cmdSnimi_Click(object sender, System.EventArgs e)
		{
			// Writes the text box values into the current row. The button's OK dialog result then
			// closes a modal dialog.
			_cm.EndCurrentEdit();
		}

	}
}
