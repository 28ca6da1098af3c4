/*
 * A modal dialog that closes with OK only once User.Logon accepts the login and password;
 * LoggedUser then returns that user. Cancel closes the dialog without logging on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveTro
{
	/// <summary>
	/// Logon dialog: login and password, checked against the users of the database.
	/// </summary>
	public class LogonForm : Form
	{
		private Label lblLogin;
		private Label lblPassword;
		private Label lblError;
		private TextBox txtLogin;
		private TextBox txtPassword;
		private Button cmdOK;
		private Button cmdCancel;
		BelveTro.User.User _user;

		public LogonForm()
		{
			InitializeComponent();
		}

		public BelveTro.User.User LoggedUser
		{
			get { return _user; }
		}

		private void InitializeComponent()
		{
			this.lblLogin = new Label();
			this.lblPassword = new Label();
			this.lblError = new Label();
			this.txtLogin = new TextBox();
			this.txtPassword = new TextBox();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.SuspendLayout();
			this.lblLogin.Location = new Point(12, 15);
			this.lblLogin.Size = new Size(100, 20);
			this.lblLogin.Text = "Korisničko ime:";
			this.txtLogin.Location = new Point(115, 12);
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = new Size(170, 20);
			this.lblPassword.Location = new Point(12, 41);
			this.lblPassword.Size = new Size(100, 20);
			this.lblPassword.Text = "Lozinka:";
			this.txtPassword.Location = new Point(115, 38);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(170, 20);
			this.lblError.ForeColor = Color.Red;
			this.lblError.Location = new Point(12, 66);
			this.lblError.Name = "lblError";
			this.lblError.Size = new Size(273, 20);
			this.cmdOK.Location = new Point(129, 92);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(75, 23);
			this.cmdOK.Text = "Prijava";
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Location = new Point(210, 92);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.Text = "Odustani";
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(297, 127);
			this.Controls.AddRange(new Control[] { this.lblLogin, this.txtLogin, this.lblPassword, this.txtPassword, this.lblError, this.cmdOK, this.cmdCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LogonForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Prijava";
			this.ResumeLayout(false);
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			_user = BelveTro.User.User.Logon(txtLogin.Text, txtPassword.Text);
			// OK has no DialogResult of its own, so a failed logon keeps the dialog open and
			// clears only the password for another try.
			if (_user == null)
			{
				lblError.Text = "Pogrešno korisničko ime ili lozinka.";
				txtPassword.Text = "";
				txtPassword.Focus();
			}
			else
				this.DialogResult = DialogResult.OK;
		}
	}
}
