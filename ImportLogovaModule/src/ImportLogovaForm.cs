/*
 * Reads tab-separated playout logs from the active company's folders into the database and reports
 * each file in the message list. The load handler parses the folder list and enables Import only
 * when the list is not empty. Import is started by the button or by AutoStart on Shown, and hands
 * each folder's *.log files to ImportFile in sorted order. ImportFile keeps a line count per file
 * in log_ImportedFiles, so a later run resumes after the last counted line and adds only new
 * lines. All commands share the connection of the application context.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using LogImporter;

namespace ImportLogovaModule
{
	/// <summary>
	/// Imports the playout logs (*.log) found in the log folders of the active company. A log is
	/// UTF-8 text, one event a line, its fields separated by tabs: time (yyyy-MM-dd HH:mm:ss),
	/// event (EventType, name or code), error (SongErrorType of a SongErrorReport, else empty),
	/// length in milliseconds, path, performer (may be empty), title. The lines of a file already
	/// imported are not imported again.
	/// </summary>
	public class ImportLogovaForm : BelveTro.Common.UI.DataEntryBaseForm
	{
		private Infragistics.Win.Misc.UltraLabel lblDirektoriji;
		private System.Windows.Forms.ListBox lstPoruke;
		private System.Windows.Forms.ProgressBar progressBar;
		private Infragistics.Win.Misc.UltraButton cmdImport;
		private Infragistics.Win.Misc.UltraButton cmdClose;
		/// <summary>
		/// The load handler fills this and Import reads it, so Import needs the load to have run
		/// first.
		/// </summary>
		private string[] _folders;
		private bool _autoStart = false;

		public ImportLogovaForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The import starts by itself when the form is shown.
		/// </summary>
		public bool AutoStart
		{
			get { return _autoStart; }
			set { _autoStart = value; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblDirektoriji = new Infragistics.Win.Misc.UltraLabel();
			this.lstPoruke = new System.Windows.Forms.ListBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.cmdImport = new Infragistics.Win.Misc.UltraButton();
			this.cmdClose = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// lblDirektoriji
			// 
			this.lblDirektoriji.BackColor = System.Drawing.Color.Transparent;
			this.lblDirektoriji.Location = new System.Drawing.Point(12, 12);
			this.lblDirektoriji.Name = "lblDirektoriji";
			this.lblDirektoriji.Size = new System.Drawing.Size(448, 48);
			// 
			// lstPoruke
			// 
			this.lstPoruke.Location = new System.Drawing.Point(12, 64);
			this.lstPoruke.Name = "lstPoruke";
			this.lstPoruke.Size = new System.Drawing.Size(448, 160);
			this.lstPoruke.TabIndex = 0;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 232);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(448, 16);
			// 
			// cmdImport
			// 
			this.cmdImport.Location = new System.Drawing.Point(300, 260);
			this.cmdImport.Name = "cmdImport";
			this.cmdImport.TabIndex = 1;
			this.cmdImport.Text = "Import";
			this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.Location = new System.Drawing.Point(384, 260);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.TabIndex = 2;
			this.cmdClose.Text = "Zatvori";
			// 
			// ImportLogovaForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackgroundColor1 = System.Drawing.Color.LightSteelBlue;
			this.BackgroundColor2 = System.Drawing.Color.LightBlue;
			this.BackgroundFillAngle = 135;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(472, 296);
			this.Controls.Add(this.lblDirektoriji);
			this.Controls.Add(this.lstPoruke);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.cmdImport);
			this.Controls.Add(this.cmdClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportLogovaForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import logova";
			this.Load += new System.EventHandler(this.ImportLogovaForm_Load);
			this.Shown += new System.EventHandler(this.ImportLogovaForm_Shown);
			this.ResumeLayout(false);
		}
		#endregion

		private void ImportLogovaForm_Load(object sender, System.EventArgs e)
		{
			this.Text += " - " + BelveTro.ActiveCompany.Name;
			_folders = ImportConfigForm.LogFolders((string)BelveTro.ActiveCompany.Parameters.GetValue("log_direktoriji", typeof(string)));
			lblDirektoriji.Text = _folders.Length == 0 ? "Nisu zadani direktoriji s logovima (Logovi - Lokacije log direktorija)." :
				"Direktoriji: " + string.Join(", ", _folders);
			cmdImport.Enabled = _folders.Length > 0;
		}

		private void ImportLogovaForm_Shown(object sender, System.EventArgs e)
		{
			// Shown comes after Load, so the folders are already known; with no folders the button
			// is disabled and nothing starts.
			if (_autoStart && cmdImport.Enabled)
				Import();
		}

		private void cmdImport_Click(object sender, System.EventArgs e)
		{
			Import();
		}

		private void Import()
		{
			this.Cursor = Cursors.WaitCursor;
			// The button stays disabled for the run, so a click during it cannot start a second
			// pass.
			cmdImport.Enabled = false;
			lstPoruke.Items.Clear();
			int companyID = BelveTro.ActiveCompany.CompanyID;
			int files = 0, items = 0;
			foreach (string folder in _folders)
			{
				if (!Directory.Exists(folder))
				{
					Poruka("Direktorij ne postoji: " + folder);
					continue;
				}
				string[] fileNames = Directory.GetFiles(folder, "*.log");
				Array.Sort(fileNames);
				// The bar is reset for each folder, so it shows progress within the current folder
				// only.
				progressBar.Maximum = fileNames.Length;
				progressBar.Value = 0;
				foreach (string fileName in fileNames)
				{
					int count = ImportFile(companyID, fileName);
					// A file with no new lines adds nothing to the totals in the final message.
					if (count > 0)
					{
						files++;
						items += count;
					}
					progressBar.Value++;
					progressBar.Refresh();
				}
			}
			// the new paths take the types of their folders
			new PathsDataAccess(BelveTro.Context.Connection).UpdatePathTypes(companyID);
			Poruka("Importirano " + items + " zapisa iz " + files + " datoteka.");
			cmdImport.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Imports the lines of the file that were not imported before; returns their number.
		/// </summary>
		private int ImportFile(int companyID, string fileName)
		{
			SqlCommand cmd = new SqlCommand("SELECT Lines FROM log_ImportedFiles WHERE CompanyID = @CompanyID AND FileName = @FileName", BelveTro.Context.Connection);
			cmd.Parameters.AddWithValue("@CompanyID", companyID);
			cmd.Parameters.AddWithValue("@FileName", fileName);
			// This is null for a file never imported; otherwise it is the number of lines counted
			// at the last import, with blank and unreadable lines included.
			object imported = cmd.ExecuteScalar();
			// a last line without its line end is still being written: the next import reads it whole
			string text = File.ReadAllText(fileName, Encoding.UTF8);
			// Only the text up to the last '\n' is split, and the last element of the split, which
			// is always empty, is dropped. For example, "a\nb\nc" gives {"a","b"}, and a file with
			// no '\n' gives no lines.
			string[] lines = text.Substring(0, text.LastIndexOf('\n') + 1).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
			Array.Resize(ref lines, lines.Length - 1);
			int start = imported == null ? 0 : (int)imported;
			// When there is nothing new, the file gets no message and its record is left as it is.
			if (start >= lines.Length)
				return 0;

			int count = 0, bad = 0;
			// One stored-procedure command is reused for every line, and its parameters are
			// rebuilt for each one.
			SqlCommand item = new SqlCommand("log_ImportItem", BelveTro.Context.Connection);
			item.CommandType = CommandType.StoredProcedure;
			for (int i = start; i < lines.Length; i++)
			{
				if (lines[i].Trim() == "")
					continue;
				// A line needs at least seven fields, because fewer make the indexing below throw.
				// Such a line is counted as bad, like a line whose time, event, error or length
				// does not parse. Enum.Parse ignores case and also accepts a numeric value.
				string[] f = lines[i].Split('\t');
				try
				{
					item.Parameters.Clear();
					item.Parameters.AddWithValue("@CompanyID", companyID);
					item.Parameters.AddWithValue("@PlaybackTime", DateTime.ParseExact(f[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
					item.Parameters.AddWithValue("@EventType", (int)(EventType)Enum.Parse(typeof(EventType), f[1], true));
					// An empty error field is stored as NULL; only a non-empty field has to parse
					// as a SongErrorType.
					item.Parameters.AddWithValue("@ErrorType", f[2] == "" ? (object)DBNull.Value : (int)(SongErrorType)Enum.Parse(typeof(SongErrorType), f[2], true));
					item.Parameters.AddWithValue("@Length", int.Parse(f[3], CultureInfo.InvariantCulture));
					item.Parameters.AddWithValue("@Path", f[4]);
					item.Parameters.AddWithValue("@Performer", f[5] == "" ? (object)DBNull.Value : f[5]);
					item.Parameters.AddWithValue("@Title", f[6]);
				}
				catch (Exception)
				{
					bad++;
					continue;
				}
				// This runs outside the try, so a database error is not counted as a bad line and
				// leaves this method instead.
				item.ExecuteNonQuery();
				count++;
			}

			// The stored count is lines.Length, with skipped and bad lines included, so those
			// lines are not read again. For example, a first run over 10 complete lines stores 10,
			// and after 3 more lines are written the next run starts at index 10. The UPDATE falls
			// back to an INSERT when the file has no record yet. The command reuses @CompanyID and
			// @FileName from the SELECT.
			cmd.CommandText = "UPDATE log_ImportedFiles SET Lines = @Lines, ImportTime = GETDATE() WHERE CompanyID = @CompanyID AND FileName = @FileName " +
				"IF @@ROWCOUNT = 0 INSERT INTO log_ImportedFiles (CompanyID, FileName, Lines, ImportTime) VALUES (@CompanyID, @FileName, @Lines, GETDATE())";
			cmd.Parameters.AddWithValue("@Lines", lines.Length);
			cmd.ExecuteNonQuery();
			Poruka(Path.GetFileName(fileName) + ": " + count + " zapisa" + (bad > 0 ? ", " + bad + " neispravnih redaka" : ""));
			return count;
		}

		/// <summary>
		/// The import runs on the UI thread, so Refresh repaints the list at once; otherwise the
		/// messages would appear only when the run ends.
		/// </summary>
		private void Poruka(string text)
		{
			lstPoruke.Items.Add(text);
			lstPoruke.Refresh();
		}
	}
}
