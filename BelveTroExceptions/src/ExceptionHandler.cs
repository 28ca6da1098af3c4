/*
 * Installs one handler for unhandled exceptions on any thread and for Windows Forms message-loop
 * exceptions. For each failure it shows a modal dialog whose OK button stays disabled until the
 * user types an explanation. It then writes a report to the event log and trace output, and mails
 * a similar report that also names the active company. A closing message tells the user whether
 * the application is ending. InitializeExceptionHandler has to run first, because it sets the name
 * that ReportException uses for the event log.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;

namespace BelveTro.Exceptions
{
  public class ExceptionHandler
  {
    /// <summary>
    /// Used as both the event log name and its source name; stays null until
    /// InitializeExceptionHandler runs.
    /// </summary>
    private static string _appName=null;

    static public void InitializeExceptionHandler(string AppName)
    {
      AppDomain currentDomain = AppDomain.CurrentDomain;
      // Handlers on this event get IsTerminating set by the runtime, and the closing message
      // depends on it.
      currentDomain.UnhandledException += new UnhandledExceptionEventHandler(currentDomain_UnhandledException);
      // errors of the windows' message loop reach the same handler; the program goes on after them
      Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { currentDomain_UnhandledException(sender, new UnhandledExceptionEventArgs(e.Exception, false)); };

      _appName = AppName;
    }

    private static void currentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      // The handler builds both reports from this one exception object.
      Exception ex = e.ExceptionObject as Exception;

      BugSorryForm frm = new BugSorryForm();
      // Blocks until the user presses OK; only after that is txtBug's text read for both reports.
      frm.ShowDialog();

      // The local report is written before the mail is attempted.
      ReportException(ex, frm.txtBug.Text);

      SendExceptionByMail(ex, frm.txtBug.Text);

      if (e.IsTerminating)
      {
        MessageBox.Show(null, "Aplikacija će se sad ugasiti.  Pokrenite je ponovo, i pokušate potrebne akcija napraviti na drugačiji način.", "Pogreška u aplikaciji");
      }
      else
      {
        MessageBox.Show(null, "Molimo pokušajte nastaviti sa radom.  Najbolje je snimiti sve što imate eventualno otvoreno i ponovno pokrenuti aplikaciju.", "Pogreška u aplikaciji");
      }
    }

    private static void ReportException(Exception ex, string UserText)
    {
      // Opens the log on the local machine, given as ".", with _appName as both log and source.
      EventLog log = new EventLog(_appName, ".", _appName);

      StringBuilder text = new StringBuilder();
      text.Append("Unhandled application exception.\n\n");
      text.Append("Application user: " + Context.User.Name + "\n");
      text.Append("Domain user: " + Environment.UserDomainName + "\n");
      text.Append("Local user: " + Environment.UserName + "\n");
      text.Append("Workstation: " + Environment.MachineName + "\n");
      text.Append("\nUser explanation:\n");
      text.Append(UserText);
      text.Append("\n\nException messsage:\n");
      text.Append(ex.Message);
      // Walks the whole inner chain, outermost first. For example, an exception wrapping A, which
      // wraps B, adds two sections: A's message, then B's.
      for (var te = ex.InnerException; te != null; te = te.InnerException)
      {
        text.Append("\n\nInner exception message:\n");
        text.Append(te.Message);
      }
      text.Append("\n\nStack trace:\n");
      text.Append(ex.StackTrace);

      try
      {
        // Writing can need the source to be registered, which is why the security failure is
        // caught here.
        log.WriteEntry(text.ToString(), EventLogEntryType.Error);
      }
      catch (System.Security.SecurityException)
      {
        // The source cannot be registered without admin rights; the trace output below still
        // records the report.
      }

      // Runs whether or not the event log write succeeded.
      Trace.WriteLine(text.ToString());
    }

    private static void SendExceptionByMail(Exception ex, string UserText)
    {
      StringBuilder text = new StringBuilder();
      text.Append("Unhandled application exception.\n\n");
      try
      {
        // If reading the company name throws, the error's message takes its place, so the mail
        // report is still built.
        text.Append("Company: " + ActiveCompany.Name + "\n");
      }
      catch (Exception e)
      {
        text.Append("Company: " + e.Message + "\n");
      }
      text.Append("Application user: " + Context.User.Name + "\n");
      text.Append("Domain user: " + Environment.UserDomainName + "\n");
      text.Append("Local user: " + Environment.UserName + "\n");
      text.Append("Workstation: " + Environment.MachineName + "\n");
      text.Append("\nUser explanation:\n");
      text.Append(UserText);
      text.Append("\n\nException messsage:\n");
      text.Append(ex.Message);
      for (var te = ex.InnerException; te != null; te = te.InnerException)
      {
        text.Append("\n\nInner exception message:\n");
        text.Append(te.Message);
      }
      text.Append("\n\nStack trace:\n");
      text.Append(ex.StackTrace);

      // mail setup
      string server = "";
      // A null setting leaves server empty, which later blocks the mail.
      if ((string)Context.SystemConfig["smtp_server", typeof(string)] != null)
      {
        server = (string)Context.SystemConfig["smtp_server", typeof(string)];
      }
      string to = "firestat-bugreport@bugreport.example";
      string subject = "Exception in FireStat";
      string from = "";
      string name = "BelveTro BugReporter";
      // The sender address comes from company parameters; null leaves from empty.
      if ((string)ActiveCompany.Parameters["quadero_mail_from", typeof(string)] != null)
      {
        from = (string)ActiveCompany.Parameters["quadero_mail_from", typeof(string)];
      }

      // To, subject and text are never empty here (text starts with a fixed header), so only a
      // missing smtp_server or quadero_mail_from stops the mail.
      if ((to == "") || (subject == "") || (text.ToString() == "") || (from == "") || (server == ""))
      {
        // Informs the user, and the method returns without sending.
        MessageBox.Show("Greška u slanju. Nema dovoljno informacija za slanje.\n\nProvjerite podatke:\nsmtp_server\nquadero_mail_to\nquadero_mail_subject\nquadero_mail_message\nquadero_mail_from\n\nu tablici master_company_parameters", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      IxnoDex.Mail mail = new IxnoDex.Mail(server);
      // Reached only with a non-empty server and sender address.
      mail.SendMail(to, subject, text.ToString(), null, false, from, name, "");
    }
  }

  /// <summary>
  /// Dialog shown by the handler; it has no control box, and closing it goes through cmdOK, whose
  /// DialogResult is OK.
  /// </summary>
  internal class BugSorryForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Public so the handler can read the user's explanation after the dialog closes.
    /// </summary>
    public Infragistics.Win.UltraWinEditors.UltraTextEditor txtBug;
    private Infragistics.Win.Misc.UltraButton cmdOK;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public BugSorryForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // under Mono a fixed border without a control box leaves the client area short of the
      // designed height: the dialog grows to hold the button
      AutoSize = true;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so it stays null and only the base class
      // releases anything.
      if (disposing)
      {
        if (components != null)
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BugSorryForm));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtBug = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.cmdOK = new Infragistics.Win.Misc.UltraButton();
      ((System.ComponentModel.ISupportInitialize)(this.txtBug)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(4, 4);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(172, 207);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(184, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(332, 32);
      this.label1.TabIndex = 1;
      this.label1.Text = "Dogodio se bug. Pogreška se evidentirala.  Mnogo bi pomoglo ako bi napisali što st" +
                         "e činili prije nego što se pogreška dogodila.";
      // 
      // txtBug
      // 
      this.txtBug.Location = new System.Drawing.Point(184, 44);
      this.txtBug.Multiline = true;
      this.txtBug.Name = "txtBug";
      this.txtBug.Size = new System.Drawing.Size(332, 140);
      this.txtBug.TabIndex = 2;
      this.txtBug.ValueChanged += new System.EventHandler(this.txtBug_ValueChanged);
      // 
      // cmdOK
      // 
      appearance1.ForeColor = System.Drawing.Color.Black;
      this.cmdOK.Appearance = appearance1;
      this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdOK.Enabled = false;
      this.cmdOK.Location = new System.Drawing.Point(440, 188);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.TabIndex = 3;
      this.cmdOK.Text = "Šteta";
      // 
      // BugSorryForm
      // 
      this.AcceptButton = this.cmdOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.BackColor = System.Drawing.Color.Firebrick;
      this.ClientSize = new System.Drawing.Size(522, 214);
      this.ControlBox = false;
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.txtBug);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pictureBox1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.ForeColor = System.Drawing.Color.White;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "BugSorryForm";
      this.Text = "Pogreška u aplikaciji";
      ((System.ComponentModel.ISupportInitialize)(this.txtBug)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private void txtBug_ValueChanged(object sender, EventArgs e)
    {
      // Turns OK on only while the explanation is non-empty; clearing the text disables it again.
      cmdOK.Enabled = (txtBug.Text != "");
    }

  }
}
