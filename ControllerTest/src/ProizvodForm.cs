/*
 * Edits one product row of a TestData data set through two bound text boxes, and picks its
 * category through a second controller. The constructor runs InitializeComponent first, because
 * that is where testData is created, and only then takes the currency manager of its Proizvodi
 * table. CurrentProizvod reads the row at that manager's position. The category box is unbound and
 * read-only, so ShowKategorija fills it on load and after each choice. Saving hands the form and
 * the data set to the constructor's controller and then closes the form.
 */
namespace ControllerTest
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Common = BelveTro.Common;

	public class ProizvodForm: System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdSnimi;
		private System.Windows.Forms.Button cmdKategorija;
		private System.Windows.Forms.TextBox txtKategorija;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtProizvod;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtProizvodID;
		private System.Windows.Forms.Label label1;
		// parametri za data binding
		public TestData testData;
		private System.Windows.Forms.CurrencyManager _cm;
		// controlleri
		private Common.IController2 _controller;
		public Common.IController2 KategorijeController;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public ProizvodForm(Common.IController2 Controller)
    {
		InitializeComponent();

		_controller = Controller;
		// Binds to the testData instance that InitializeComponent just created, so this line has
		// to stay after that call.
		_cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[testData, "Proizvodi"];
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
		this.cmdKategorija = new System.Windows.Forms.Button();
		this.txtKategorija = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.txtProizvod = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.txtProizvodID = new System.Windows.Forms.TextBox();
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
		// cmdKategorija
		// 
		this.cmdKategorija.Location = new System.Drawing.Point(224, 63);
		this.cmdKategorija.Name = "cmdKategorija";
		this.cmdKategorija.Size = new System.Drawing.Size(24, 22);
		this.cmdKategorija.TabIndex = 16;
		this.cmdKategorija.Text = "...";
		this.cmdKategorija.Click += new System.EventHandler(this.cmdKategorija_Click);
		// 
		// txtKategorija
		// 
		this.txtKategorija.Location = new System.Drawing.Point(88, 64);
		this.txtKategorija.Name = "txtKategorija";
		this.txtKategorija.ReadOnly = true;
		this.txtKategorija.Size = new System.Drawing.Size(132, 20);
		this.txtKategorija.TabIndex = 15;
		this.txtKategorija.Text = "";
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(8, 68);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(80, 23);
		this.label3.TabIndex = 14;
		this.label3.Text = "Kategorija:";
		// 
		// txtProizvod
		// 
		this.txtProizvod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.testData, "Proizvodi.Proizvod"));
		this.txtProizvod.Location = new System.Drawing.Point(88, 36);
		this.txtProizvod.Name = "txtProizvod";
		this.txtProizvod.Size = new System.Drawing.Size(160, 20);
		this.txtProizvod.TabIndex = 11;
		this.txtProizvod.Text = "";
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(8, 40);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(80, 23);
		this.label2.TabIndex = 10;
		this.label2.Text = "Proizvod:";
		// 
		// txtProizvodID
		// 
		this.txtProizvodID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.testData, "Proizvodi.ProizvodID"));
		this.txtProizvodID.Location = new System.Drawing.Point(88, 8);
		this.txtProizvodID.Name = "txtProizvodID";
		this.txtProizvodID.ReadOnly = true;
		this.txtProizvodID.TabIndex = 9;
		this.txtProizvodID.Text = "";
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 12);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(80, 23);
		this.label1.TabIndex = 8;
		this.label1.Text = "ProizvodID:";
		// 
		// ProizvodForm
		// 
		this.AcceptButton = this.cmdSnimi;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(256, 124);
		this.Controls.Add(this.cmdSnimi);
		this.Controls.Add(this.cmdKategorija);
		this.Controls.Add(this.txtKategorija);
		this.Controls.Add(this.txtProizvod);
		this.Controls.Add(this.txtProizvodID);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ProizvodForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Proizvod";
		this.Load += new System.EventHandler(this.ProizvodForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.testData)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion


		private TestData.ProizvodiRow CurrentProizvod
		{
			// The row the bound text boxes show; each read follows the manager's current position.
			get{return testData.Proizvodi[_cm.Position]; }
		}

		/// <summary>
		/// The category is shown by its name, from the Kategorije row loaded with the product or chosen.
		/// </summary>
		private void ShowKategorija()
		{
			// A null category ID, or an ID with no matching Kategorije row, leaves the box empty.
			TestData.KategorijeRow Kategorija = CurrentProizvod.IsKategorijaIDNull() ? null : testData.Kategorije.FindByKategorijaID(CurrentProizvod.KategorijaID);
			txtKategorija.Text = Kategorija == null ? "" : Kategorija.Kategorija;
		}

		private void ProizvodForm_Load(object sender, System.EventArgs e)
		{
			ShowKategorija();
		}

		private void cmdKategorija_Click(object sender, System.EventArgs e)
		{
			// Pushes pending text box edits into the row before the row's category is read or
			// changed.
			_cm.EndCurrentEdit();
			// A product with no category goes to the chooser as -1.
			int KategorijaID = CurrentProizvod.IsKategorijaIDNull() ? -1 : CurrentProizvod.KategorijaID;
			// The caller has to set KategorijeController before this runs; the row is changed only
			// when Choose returns true.
			if (KategorijeController.Choose(ref KategorijaID, testData))
			{
				CurrentProizvod.KategorijaID = KategorijaID;
				ShowKategorija();
			}
		}

		private void cmdSnimi_Click(object sender, System.EventArgs e)
		{
			// Commits the typed name to the row so the controller saves it.
			_cm.EndCurrentEdit();
			_controller.FormUpdate(this, testData);
			Close();
		}

	}
}
