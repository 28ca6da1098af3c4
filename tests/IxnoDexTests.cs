/*
 * Tests the monthly report module through one form that all tests share. View opens the form once,
 * and Controller pulls its ModuleController out by reflection so tests can click menu tools and
 * read whether they are visible. NewCompany adds a company with company 1's parameters and tells
 * the manager about the switch, so the grid lists only that company's months. The helpers seed
 * rows with SQL. RefreshModuleView rebuilds the month list, Mjesec selects a month row, and tools
 * then act on that selection. Results are read back from quadero_REPORTI with Report and Unzip, or
 * from mail captured by a local Smtp helper.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BelveTro;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using IxnoDex;
using Modules;
using Xunit;
using static Tests.Db;

namespace Tests
{
	/// <summary>
	/// The monthly rights reports module (014) as the shell loads it. Each test works on a company
	/// of its own, with the report settings seeded for company 1.
	/// </summary>
	[Collection("App")]
	public class IxnoDexTests
	{
		/// <summary>
		/// The manager and form are static, so every test in the class uses the same form. It is
		/// created on first use and never disposed here.
		/// </summary>
		static readonly ModuleManager _manager = new ModuleManager();
		static Form _view;

		/// <summary>
		/// The parameter ties the class to the collection's AppFixture; nothing else is needed.
		/// </summary>
		public IxnoDexTests(AppFixture app)
		{
		}

		static Form View()
		{
			if (_view == null)
			{
				_view = _manager.GetModuleForm("Izvještaji za QUADERO");
				_view.Show();
				// Lets the freshly shown form process pending messages before its controls are
				// searched.
				Application.DoEvents();
			}
			return _view;
		}

		static UltraGrid Grid
		{
			get { return UI.Find<UltraGrid>(View(), "grdReportiView"); }
		}

		static ModuleController Controller
		{
			// Uses the first ModuleController field found on the form, looked up again through
			// reflection on each access.
			get { return (ModuleController)BelveTro.Common.Reflections.GetFieldsByType(View(), typeof(ModuleController))[0].GetValue(View()); }
		}

		static void Tool(string key, params Action<Form>[] steps)
		{
			UI.Drive(() => Controller.RaiseToolClicked(new ToolClickEventArgs(Controller.Tools.Tools[key], null)), steps);
		}

		static bool Visible(string key)
		{
			return Controller.Tools.Tools[key].SharedProps.Visible;
		}

		/// <summary>
		/// A new company with company 1's settings, switched to as the shell does it.
		/// </summary>
		static void NewCompany()
		{
			// Ensures the form exists before CompanyChanged runs.
			View();
			int id = Convert.ToInt32(Scalar("INSERT INTO master_company (CompanyName) VALUES (@p0); SELECT SCOPE_IDENTITY()", "Radio " + Guid.NewGuid().ToString("N").Substring(0, 8)));
			// Company 1's parameters are copied so that mail and station settings exist for the
			// new company.
			Scalar("INSERT INTO master_company_parameters (CompanyID, ParamKey, ParamValue) SELECT @p0, ParamKey, ParamValue FROM master_company_parameters WHERE CompanyID = 1", id);
			ActiveCompany.CompanyID = id;
			_manager.CompanyChanged(id);
		}

		static int Djelo(string naziv, string izvodjac)
		{
			// Every song lasts 215000 ms, which the XML shows as PT0H3M35S.
			return Convert.ToInt32(Scalar("INSERT INTO quadero_DJELA (NazivDjela, Izvodjac, Trajanje) VALUES (@p0, @p1, 215000); SELECT SCOPE_IDENTITY()", naziv, izvodjac));
		}

		/// <summary>
		/// A show of the active company with a play of each song, a minute apart.
		/// </summary>
		static int Emisija(DateTime pocetak, params int[] djela)
		{
			int id = Convert.ToInt32(Scalar("INSERT INTO quadero_EMISIJE (Naziv, Domaca, Pocetak, Zavrsetak, CompanyID) VALUES (N'Jutarnji program', 1, @p0, @p1, @p2); SELECT SCOPE_IDENTITY()",
				pocetak, pocetak.AddHours(1), ActiveCompany.CompanyID));
			for (int i = 0; i < djela.Length; i++)
				Scalar("INSERT INTO quadero_DJELA_EMISIJE (RBR, EmisijaID, DjeloID, Pocetak, Trajanje) VALUES (@p0, @p1, @p2, @p3, 500)", i + 1, id, djela[i], pocetak.AddMinutes(i).AddMilliseconds(250));
			return id;
		}

		/// <summary>
		/// Selects the month's row as a user does.
		/// </summary>
		static UltraGridRow Mjesec(string month)
		{
			// Matches ReportMonth by its string, in the year/month form used in the tests, and
			// throws when no row matches.
			foreach (UltraGridRow r in Grid.Rows)
				if ((string)r.Cells["ReportMonth"].Value == month)
				{
					Grid.ActiveRow = r;
					r.Selected = true;
					return r;
				}
			throw new Exception("no month " + month);
		}

		static object Report(string column, string month)
		{
			// column is pasted into the SQL, so callers pass only column names.
			return Scalar("SELECT " + column + " FROM quadero_REPORTI WHERE CompanyID = @p0 AND ReportMonth = @p1", ActiveCompany.CompanyID, month);
		}

		static string Unzip(object zip)
		{
			// Only the first entry of the archive is read, as text.
			ZipInputStream z = new ZipInputStream(new MemoryStream((byte[])zip));
			z.GetNextEntry();
			return new StreamReader(z).ReadToEnd();
		}

		/// <summary>
		/// A step on a message box (Mono's keeps its text in msgbox_text) that holds the text.
		/// </summary>
		static Action<Form> Message(string text)
		{
			return f =>
			{
				// Reads the private msgbox_text field of the message box and checks it before
				// closing.
				Assert.Contains(text, (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
				f.Close();
			};
		}

		[Fact]
		public void MonthsFollowTheShowsAndTheCompany()
		{
			NewCompany();
			Assert.Equal(0, Grid.Rows.Count);
			Emisija(new DateTime(2031, 5, 3, 8, 0, 0), Djelo("Ritam", "Bend"), Djelo("Kiša", "Bend"));
			ModuleManager.RefreshModuleView("Quadero", null);
			UltraGridRow r = Mjesec("2031/05");
			// Two plays of two songs give "2 / 0". A month with no report has empty CreatedString
			// text and the pink background.
			Assert.Equal("2 / 0", r.Cells["Pjesama"].Value);
			Assert.Equal("", r.Cells["CreatedString"].Value);
			Assert.Equal(System.Drawing.Color.FromArgb(255, 192, 192), r.Cells["CreatedString"].Appearance.BackColor);
			// Before any export only the two export tools show, and none of the send or file
			// tools.
			Assert.True(Visible("export") && Visible("exportHUZIP"));
			Assert.False(Visible("sendmail") || Visible("file_quadero") || Visible("sendmailHUZIP") || Visible("file_huzip"));
			// Switching to another new company empties the grid.
			NewCompany();
			Assert.Equal(0, Grid.Rows.Count);
		}

		[Fact]
		public void ExportStoresTheZippedXmlOfTheMonth()
		{
			NewCompany();
			Emisija(new DateTime(2031, 6, 10, 8, 0, 0), Djelo("Ritam", "Bend"));
			ModuleManager.RefreshModuleView("Quadero", null);
			Mjesec("2031/06");
			Tool("export");
			// Export stores the current user as creator, the song count and a zipped XML whose
			// period spans the whole month.
			Assert.Equal(Context.User.UserID, Report("CreatorID", "2031/06"));
			Assert.Equal(1, Report("TotalSongs", "2031/06"));
			Assert.Contains("<period datumOd=\"2031-06-01\" datumDo=\"2031-06-30\">", Unzip(Report("Report", "2031/06")));
			UltraGridRow r = Mjesec("2031/06");
			Assert.Equal("Administrator", r.Cells["CreatorName"].Value);
			// After export the row shows the creator's name and turns yellow, and the send and
			// file tools for this report appear.
			Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 192), r.Cells["CreatedString"].Appearance.BackColor);
			Assert.True(Visible("sendmail") && Visible("file_quadero"));
		}

		[Fact]
		public void SentReportReachesTheMailServer()
		{
			NewCompany();
			Emisija(new DateTime(2031, 7, 10, 8, 0, 0), Djelo("Ritam", "Bend"));
			ModuleManager.RefreshModuleView("Quadero", null);
			Mjesec("2031/07");
			Tool("export");
			string mail;
			// The helper is disposed after the mail is taken. The tool click sits inside the using
			// block so the helper is in place while the module sends.
			using (Smtp smtp = new Smtp())
			{
				Tool("sendmail");
				mail = smtp.Mail("quadero@localhost");
			}
			Assert.Contains("To: <quadero@localhost>", mail);
			// Sender and subject come from the parameters copied from company 1 and from the
			// company name. The attachment is named after the company, report and month.
			Assert.Contains("From: \"Radio stanica\" <radio@localhost>", mail);
			Assert.Contains("Subject: Izvjestaj QUADERO " + ActiveCompany.Name + " 2031/07", mail);
			Assert.Contains(ActiveCompany.Name + " QUADERO 2031_07.zip", mail);
			Assert.Equal(Context.User.UserID, Report("SenderID", "2031/07"));
			UltraGridRow r = Mjesec("2031/07");
			Assert.Equal(System.Drawing.Color.FromArgb(192, 255, 192), r.Cells["SendString"].Appearance.BackColor);
		}

		[Fact]
		public void HuzipReportIsMadeAndSent()
		{
			NewCompany();
			Emisija(new DateTime(2031, 8, 10, 8, 0, 0), Djelo("Ritam", "Bend"));
			ModuleManager.RefreshModuleView("Quadero", null);
			Mjesec("2031/08");
			Tool("exportHUZIP");
			// The HUZIP report is stored in its own column, and its tools appear without the
			// QUADERO send tool.
			Assert.NotEqual(DBNull.Value, Report("ReportHUZIP", "2031/08"));
			Assert.True(Visible("sendmailHUZIP") && Visible("file_huzip") && !Visible("sendmail"));
			string mail;
			using (Smtp smtp = new Smtp())
			{
				Tool("sendmailHUZIP");
				mail = smtp.Mail("huzip@localhost");
			}
			Assert.Contains("To: <huzip@localhost>", mail);
			Assert.Contains(ActiveCompany.Name + " HUZIP 2031_08.zip", mail);
			Assert.Equal(Context.User.UserID, Report("SenderHUZIPID", "2031/08"));
			Assert.NotEqual(DBNull.Value, Report("SendHUZIP", "2031/08"));
		}

		[Fact]
		public void ReportIsSavedToTheFileTheUserPicks()
		{
			NewCompany();
			Emisija(new DateTime(2031, 9, 10, 8, 0, 0), Djelo("Ritam", "Bend"));
			ModuleManager.RefreshModuleView("Quadero", null);
			Mjesec("2031/09");
			// The file tools are hidden until a report exists, and after export only the QUADERO
			// one shows.
			Assert.False(Visible("file_quadero") || Visible("file_huzip"));
			Tool("export");
			Assert.True(Visible("file_quadero") && !Visible("file_huzip"));
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
			// Mono's save dialog: the name offered, then the path typed over it and Save
			Tool("file_quadero", f =>
			{
				// The combo box holding the offered file name has the temp path typed over it,
				// then the Save button is clicked.
				foreach (Control c in f.Controls)
					if (c is ComboBox && c.Text == ActiveCompany.Name + " QUADERO 2031_09.zip")
						c.Text = file;
				foreach (Control c in f.Controls)
					if (c.Text == "Save")
						((Button)c).PerformClick();
			});
			// The saved file must match the stored zip byte for byte, and no QUADERO file may be
			// left in TEMP.
			Assert.Equal((byte[])Report("Report", "2031/09"), File.ReadAllBytes(file));
			Assert.Empty(Directory.GetFiles(Environment.GetEnvironmentVariable("TEMP"), "*QUADERO*"));
		}

		[Fact]
		public void XmlDescribesTheShowsOfTheMonthAndTheirSongs()
		{
			NewCompany();
			int c = Convert.ToInt32(Scalar("SELECT SvojstvoID FROM quadero_SVOJSTVA WHERE Kod = 'C'"));
			// The author has an external ID of 777; the editor has none.
			int autor = Convert.ToInt32(Scalar("INSERT INTO quadero_SUBJEKTI (Prezime, Ime, QuaderoID) VALUES (N'Horvat', N'Ivan', 777); SELECT SCOPE_IDENTITY()"));
			int urednik = Convert.ToInt32(Scalar("INSERT INTO quadero_SUBJEKTI (Prezime, Ime) VALUES (N'Kovač', N'Ana'); SELECT SCOPE_IDENTITY()"));
			int izdavac = Convert.ToInt32(Scalar("INSERT INTO quadero_IZDAVACI (Naziv) VALUES (N'Diskografska kuća'); SELECT SCOPE_IDENTITY()"));
			int izdanje = Convert.ToInt32(Scalar("INSERT INTO quadero_IZDANJA (Naziv, KataloskiBroj, IzdavacID) VALUES (N'Album', 'CD-1', @p0); SELECT SCOPE_IDENTITY()", izdavac));
			int djelo = Djelo("Ritam", "Bend");
			Scalar("UPDATE quadero_DJELA SET QuaderoID = 555, ISWC = 'T-1', IzdanjeID = @p0 WHERE DjeloID = @p1", izdanje, djelo);
			Scalar("INSERT INTO quadero_SUBJEKTI_DJELA (SubjektID, SvojstvoID, DjeloID) VALUES (@p0, @p1, @p2)", autor, c, djelo);
			int drugo = Djelo("Kiša", "Bend");
			// Three plays of two songs, so the grid shows "3 / 2".
			int emisija = Emisija(new DateTime(2031, 10, 5, 8, 0, 0), djelo, drugo, djelo);
			Scalar("UPDATE quadero_EMISIJE SET UrednikID = @p0 WHERE EmisijaID = @p1", urednik, emisija);
			ModuleManager.RefreshModuleView("Quadero", null);
			Assert.Equal("3 / 2", Mjesec("2031/10").Cells["Pjesama"].Value);
			Tool("export");

			XmlDocument xml = new XmlDocument();
			xml.LoadXml(Unzip(Report("Report", "2031/10")));
			// Returns the value of the first node at the path under the root, and throws when the
			// node is missing.
			Func<string, string> x = path => xml.SelectSingleNode("/prijavaPrograma/" + path).Value;
			Assert.Equal(ActiveCompany.Name, x("postaja/naziv/text()"));
			Assert.Equal("Ulica 1, Zagreb", x("postaja/adresa/text()"));
			Assert.Equal("2031-10-31", x("period/@datumDo"));
			Assert.Equal("PT1H0M0S", x("period/emisija/opisEmisije/trajanje/text()"));
			Assert.Equal("Ana", x("period/emisija/opisEmisije/urednik/ime/text()"));
			// one entry a song, with each of its plays
			Assert.Equal(2, xml.SelectNodes("//emitiranjeDjela").Count);
			string prvo = "period/emisija/emitiranjeDjela[1]/";
			// A song with a QuaderoID is indexed with base 2 and that ID. The song without one
			// uses base 1 and its own DjeloID.
			Assert.Equal("555", x(prvo + "djelo/indexDjela[@indexBase='2']/@indexValue"));
			Assert.Equal("PT0H3M35S", x(prvo + "djelo/@trajanje"));
			Assert.Equal("POP", x(prvo + "djelo/@zanr"));
			Assert.Equal("777", x(prvo + "djelo/subjekt[@svojstvo='C']/indexSubjekta[@indexBase='2']/@indexValue"));
			Assert.Equal("H", x(prvo + "djelo/subjekt/prezime/@inicijal"));
			Assert.Equal("Diskografska kuća", x(prvo + "djelo/izdanje/izdavac/text()"));
			// each play of the song in the show, a play under a second as one second
			Assert.Equal(2, xml.SelectNodes("/prijavaPrograma/" + prvo + "izvodenje[@trajanje='PT0H0M1S']").Count);
			Assert.Equal(drugo.ToString(), x("period/emisija/emitiranjeDjela[2]/djelo/indexDjela[@indexBase='1']/@indexValue"));

			// the month's shows gone: its stored report stays listed, and no new one is made
			Scalar("DELETE FROM quadero_EMISIJE WHERE EmisijaID = @p0", emisija);
			ModuleManager.RefreshModuleView("Quadero", null);
			Mjesec("2031/10");
			Tool("export", Message("Dokument se ne moze kreirati"));
		}

		[Fact]
		public void HuzipListsEachPlayOfTheMonthOnALine()
		{
			NewCompany();
			int djelo = Djelo("Ritam", "Bend");
			// A song with no performer, 1000 ms long.
			int tisina = Convert.ToInt32(Scalar("INSERT INTO quadero_DJELA (NazivDjela, Trajanje) VALUES (N'Tišina', 1000); SELECT SCOPE_IDENTITY()"));
			Emisija(new DateTime(2031, 12, 10, 8, 0, 0), djelo, tisina);
			Emisija(new DateTime(2032, 1, 10, 8, 0, 0), djelo);
			// December has two plays, January one, and February a show with no plays.
			Emisija(new DateTime(2032, 2, 10, 8, 0, 0));
			ModuleManager.RefreshModuleView("Quadero", null);
			Mjesec("2031/12");
			Tool("exportHUZIP");
			// Each play is a line of its start time with milliseconds, the song ID, the title and
			// the performer, which is left empty when there is none. Carriage returns are removed,
			// so line endings do not matter.
			Assert.Equal("2031-12-10 08:00:00.250|" + djelo + "|Ritam|Bend\n2031-12-10 08:01:00.250|" + tisina + "|Tišina|\n",
				Unzip(Report("ReportHUZIP", "2031/12")).Replace("\r", ""));

			// sending names the HUZIP settings it lacks
			ActiveCompany.Parameters.SetValue("huzip_mail_to", "");
			Tool("sendmailHUZIP", Message("huzip_mail_to"));
			Assert.Equal(DBNull.Value, Report("SendHUZIP", "2031/12"));

			// a month whose shows have no songs
			Mjesec("2032/02");
			Tool("exportHUZIP", Message("Dokument se ne moze kreirati"));
			// The failed export leaves no report row for the month.
			Assert.Null(Report("ReportID", "2032/02"));
		}

	}
}
