/*
 * An edit form for one row of testData.Kategorije, bound to its text boxes by the designer code.
 * The class is picked through KlaseController and shown by name. Saving commits the binding edit,
 * passes the dataset to the controller's FormUpdate and closes the form.
 */
namespace ControllerTest
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Common = BelveTro.Common;

	public class KategorijaForm: System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdSnimi;
		private System.Windows.Forms.Button cmdKlasa;
		private System.Windows.Forms.TextBox txtKlasa;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtKategorija;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtKategorijaID;
		private System.Windows.Forms.Label label1;
		// parametri za data binding
		public TestData testData;
		private System.Windows.Forms.CurrencyManager _cm;
		// controlleri
		private Common.IController2 _controller;
		/// <summary>
		/// This must be assigned by the caller before the class button is clicked.
		/// </summary>
		public Common.IController KlaseController;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public KategorijaForm(Common.IController2 Controller)
    {
		InitializeComponent();

		_controller = Controller;
		// This has to run after InitializeComponent, which creates testData. The currency
		// manager's Position is what CurrentKategorija reads.
		_cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[testData, "Kategorije"];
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
		this.cmdKlasa = new System.Windows.Forms.Button();
		this.txtKlasa = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.txtKategorija = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.txtKategorijaID = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.testData)).BeginInit();
		this.SuspendLayout();
		// 
		// cmdSnimi
		// 
		this.cmdSnimi.Location = new System.Drawing.Point(172, 92);
		this.cmdSnimi.Name = "cmdSnimi";
		this.cmdSnimi.TabIndex = 17;
		this.cmdSnimi.Text = "Snimi";
		this.cmdSnimi.Click += new System.EventHandler(this.cmdSnimi_Click);
		// 
		// testData
		// 
		this.testData.DataSetName = "TestData";
		this.testData.Locale = new System.Globalization.CultureInfo("en-US");
		// 
		// cmdKlasa
		// 
		this.cmdKlasa.Location = new System.Drawing.Point(224, 63);
		this.cmdKlasa.Name = "cmdKlasa";
		this.cmdKlasa.Size = new System.Drawing.Size(24, 22);
		this.cmdKlasa.TabIndex = 16;
		this.cmdKlasa.Text = "...";
		this.cmdKlasa.Click += new System.EventHandler(this.cmdKlasa_Click);
		// 
		// txtKlasa
		// 
		this.txtKlasa.Location = new System.Drawing.Point(88, 64);
		this.txtKlasa.Name = "txtKlasa";
		this.txtKlasa.ReadOnly = true;
		this.txtKlasa.Size = new System.Drawing.Size(132, 20);
		this.txtKlasa.TabIndex = 15;
		this.txtKlasa.Text = "";
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(8, 68);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(80, 23);
		this.label3.TabIndex = 14;
		this.label3.Text = "Klasa:";
		// 
		// txtKategorija
		// 
		this.txtKategorija.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.testData, "Kategorije.Kategorija"));
		this.txtKategorija.Location = new System.Drawing.Point(88, 36);
		this.txtKategorija.Name = "txtKategorija";
		this.txtKategorija.Size = new System.Drawing.Size(160, 20);
		this.txtKategorija.TabIndex = 11;
		this.txtKategorija.Text = "";
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(8, 40);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(80, 23);
		this.label2.TabIndex = 10;
		this.label2.Text = "Kategorija:";
		// 
		// txtKategorijaID
		// 
		this.txtKategorijaID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.testData, "Kategorije.KategorijaID"));
		this.txtKategorijaID.Location = new System.Drawing.Point(88, 8);
		this.txtKategorijaID.Name = "txtKategorijaID";
		this.txtKategorijaID.ReadOnly = true;
		this.txtKategorijaID.TabIndex = 9;
		this.txtKategorijaID.Text = "";
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 12);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(80, 23);
		this.label1.TabIndex = 8;
		this.label1.Text = "KategorijaID:";
		// 
		// KategorijaForm
		// 
		this.AcceptButton = this.cmdSnimi;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(256, 124);
		this.Controls.Add(this.cmdSnimi);
		this.Controls.Add(this.cmdKlasa);
		this.Controls.Add(this.txtKlasa);
		this.Controls.Add(this.txtKategorija);
		this.Controls.Add(this.txtKategorijaID);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "KategorijaForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Kategorija";
		this.Load += new System.EventHandler(this.KategorijaForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.testData)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion


		private TestData.KategorijeRow CurrentKategorija
		{
			get{return testData.Kategorije[_cm.Position]; }
		}

		/// <summary>
		/// The class is shown by its name, from the Klase row loaded with the category or chosen.
		/// </summary>
		private void ShowKlasa()
		{
			// A null KlasaID, or an ID with no loaded Klase row, shows as empty text.
			TestData.KlaseRow Klasa = CurrentKategorija.IsKlasaIDNull() ? null : testData.Klase.FindByKlasaID(CurrentKategorija.KlasaID);
			txtKlasa.Text = Klasa == null ? "" : Klasa.Klasa;
		}

		private void KategorijaForm_Load(object sender, System.EventArgs e)
		{
			ShowKlasa();
		}

		private void cmdKlasa_Click(object sender, System.EventArgs e)
		{
			// This pushes pending text box edits into the row before the row is read and changed,
			// so they are not lost.
			_cm.EndCurrentEdit();
			// -1 is passed to Choose to mean no class; the ID is written back only when Choose
			// returns true.
			int KlasaID = CurrentKategorija.IsKlasaIDNull() ? -1 : CurrentKategorija.KlasaID;
			if (KlaseController.Choose(ref KlasaID, testData))
			{
				CurrentKategorija.KlasaID = KlasaID;
				ShowKlasa();
			}
		}

		private void cmdSnimi_Click(object sender, System.EventArgs e)
		{
			// This commits the bound edits to the row so that FormUpdate sees them.
			_cm.EndCurrentEdit();
			_controller.FormUpdate(this, testData);
			Close();
		}

	}
}
