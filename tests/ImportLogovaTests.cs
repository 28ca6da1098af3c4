/*
 * Tests that drive the log import module through its menu tools, the way a user would, and then
 * check grids, form controls or the database through Scalar and the Count helper. Tool raises a
 * tool click on the module's controller and hands UI.Drive one step for each form the test expects
 * to open. Most tests first call NewCompany, which sets ActiveCompany.CompanyID and points the
 * company's log folder at a private copy of the sample logs, so imports and counts stay within
 * that CompanyID. The last test calls the cleaning module's data access directly, with no form
 * involved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelveTro;
using ImportLogovaModule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Modules;
using Xunit;
using static Tests.Db;

namespace Tests
{
	/// <summary>
	/// The "Logovi" menu of the log import module (008), as the shell loads it, and the log
	/// procedures of 003. Each test works on a company of its own.
	/// </summary>
	[Collection("App")]
	public class ImportLogovaTests
	{
		static IModule Module()
		{
			// Builds a new ModuleManager on every call and returns the first loaded module that is
			// an ImportLogova, throwing if there is none.
			foreach (IModule m in new ModuleManager().Modules)
				if (m is ImportLogova)
					return m;
			throw new Exception("no ImportLogova module");
		}

		static void Tool(string key, params Action<Form>[] steps)
		{
			IModule m = Module();
			// Raising ToolClicked through the controller does what clicking the menu tool does.
			// The steps run on the forms that open, in the order the test lists them.
			UI.Drive(() => m.Controller.RaiseToolClicked(new ToolClickEventArgs(m.MainMenu.Tools[key], null)), steps);
		}

		/// <summary>
		/// A new active company whose log folder holds a copy of the sample logs.
		/// </summary>
		static string NewCompany()
		{
			// A GUID makes the company name unique. Setting CompanyID first is what scopes the
			// parameter write below and later imports to this company.
			ActiveCompany.CompanyID = Convert.ToInt32(Scalar("INSERT INTO master_company (CompanyName) VALUES (@p0); SELECT SCOPE_IDENTITY()", "Postaja " + Guid.NewGuid()));
			string folder = Path.Combine(Path.GetTempPath(), "logovi-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The logs are copied so that a test can append lines without changing the shared
			// files under tests/data/logs.
			foreach (string f in Directory.GetFiles(Path.Combine(AppFixture.Root, "tests", "data", "logs")))
				File.Copy(f, Path.Combine(folder, Path.GetFileName(f)));
			// Storing the folder as log_direktoriji is what lets the import find these copied
			// files.
			ActiveCompany.Parameters.SetValue("log_direktoriji", folder);
			return folder;
		}

		/// <summary>
		/// Types into a bound field and leaves it, which writes the value to the row.
		/// </summary>
		static void Type(Form f, string name, string text)
		{
			Control c = UI.Find<Control>(f, name);
			c.Text = text;
			// Writes through the control's first binding, so the control must have at least one.
			// Without this call the test never moves focus, and the row may keep its old value.
			c.DataBindings[0].WriteValue();
		}

		static void Import()
		{
			// The import form is driven with cmdImport and then closed with cmdClose.
			Tool("import", f => UI.Click(f, "cmdImport"), f => UI.Click(f, "cmdClose"));
		}

		static int Count(string where)
		{
			// where is raw SQL added after AND, so callers pass "1 = 1" to count every row. The
			// inner join leaves out any log row whose TitleID has no title.
			return (int)Scalar("SELECT COUNT(*) FROM log_NormalizedLog l JOIN log_Titles t ON t.TitleID = l.TitleID WHERE l.CompanyID = @p0 AND " + where, ActiveCompany.CompanyID);
		}

		[Fact]
		public void ImportReadsEachLogLineOnce()
		{
			string folder = NewCompany();
			Import();
			// The sample logs give 11 rows. The checks after this one pick out plays, one title
			// with a performer, one error row with its length, and one error row without a
			// performer.
			Assert.Equal(11, Count("1 = 1"));
			Assert.Equal(5, Count("l.EventType = 200"));
			Assert.Equal(2, Count("l.EventType = 200 AND t.Title = N'Ritam kiše' AND l.PerformerID IS NOT NULL"));
			Assert.Equal(1, Count("l.EventType = 500 AND l.ErrorType = 501 AND l.Length = 200000"));
			Assert.Equal(1, Count("l.ErrorType = 204 AND l.PerformerID IS NULL"));

			// the same files again: nothing; a line added to a file: that line alone
			Import();
			// A second import over unchanged files adds nothing. Of the two appended lines, only
			// the well-formed one is read and the malformed one is skipped, so the count goes from
			// 11 to 12.
			Assert.Equal(11, Count("1 = 1"));
			File.AppendAllText(Path.Combine(folder, "2024-05-07.log"), "2024-05-07 11:00:00\tStart\t\t30000\tC:\\MEDIA\\REKLAME\\Mlijeko.wav\t\tMlijeko\nneispravan redak\n");
			Import();
			Assert.Equal(12, Count("1 = 1"));

			// a last line still being written is read once it is whole
			File.AppendAllText(Path.Combine(folder, "2024-05-07.log"), "2024-05-07 12:00:00\tStart\t\t30000\tC:\\MEDIA\\REKLAME\\Sok.wav\t\tS");
			// The appended line has no newline yet, so this import must skip it. Once "ok\n"
			// completes it, the title must be "Sok" and not "S", and the total goes from 12 to 13.
			Import();
			File.AppendAllText(Path.Combine(folder, "2024-05-07.log"), "ok\n");
			Import();
			Assert.Equal(1, Count("t.Title = N'Sok'"));
			Assert.Equal(13, Count("1 = 1"));
		}

		[Fact]
		public void AutoImportRunsAtStartOnceADay()
		{
			NewCompany();
			// Auto import is switched on, and the last run is stamped yesterday, so loading the
			// module should import.
			Context.SystemConfig.SetValue("log_auto_import", "1");
			Context.SystemConfig.SetValue("log_last_auto_import", DateTime.Now.AddDays(-1).ToString());
			try
			{
				// Loading the module is enough to open the import form, which is then closed. The
				// stamp must move to today, so a second load the same day opens no form.
				UI.Drive(() => Module(), f => UI.Click(f, "cmdClose"));
				Assert.Equal(11, Count("1 = 1"));
				Assert.Equal(DateTime.Today, DateTime.Parse((string)Context.SystemConfig.GetValue("log_last_auto_import", typeof(string))).Date);
				// the second start of the day shows nothing
				UI.Drive(() => Module());
			}
			finally
			{
				// Auto import is turned off again in finally, so later tests that load the module
				// do not trigger it.
				Context.SystemConfig.SetValue("log_auto_import", "0");
			}
		}

		[Fact]
		public void LogFoldersAreSavedForTheCompany()
		{
			NewCompany();
			Tool("parameters", f =>
			{
				// Blank lines and trailing spaces are dropped. "/srv/logovi/a", an empty line and
				// "/srv/logovi/b " are saved as the two paths joined by "\n".
				UI.SetText(f, "txtDirektoriji", "/srv/logovi/a\r\n\r\n/srv/logovi/b ");
				UI.Click(f, "cmdOK");
			});
			Assert.Equal("/srv/logovi/a\n/srv/logovi/b", ActiveCompany.Parameters.GetValue("log_direktoriji", typeof(string)));
		}

		[Fact]
		public void FolderTypeReachesItsSubfoldersAndTheirItems()
		{
			NewCompany();
			Import();
			Tool("folders", f =>
			{
				UltraTree tree = UI.Find<UltraTree>(f, "treePaths");
				// Tree node keys are folder paths that end in a backslash.
				tree.ActiveNode = tree.GetNodeByKey("C:\\MEDIA\\GLAZBA\\");
				// Calls the protected OnKeyDown of the form through reflection, as if P were
				// pressed on the selected folder. The assert shows the type reaching the POP
				// subfolder node.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(Keys.P) });
				Assert.Equal("P", tree.GetNodeByKey("C:\\MEDIA\\GLAZBA\\POP\\").Tag);
				UI.Click(f, "btnPlayLista");
			},
			f =>
			{
				// the folder's play list: the two files played from it and its subfolders
				Assert.Equal(2, UI.Find<UltraGrid>(f, "grid").Rows.Count);
				// The play list form is closed, then btnOK saves the folder types.
				UI.Click(f, "btnClose");
			},
			f => UI.Click(f, "btnOK"));
			// The saved type reaches another subfolder and a file below POP. A file outside the
			// folder keeps the type " ".
			Assert.Equal("P", Scalar("SELECT Type FROM log_TypePaths WHERE CompanyID = @p0 AND Path = @p1", ActiveCompany.CompanyID, "C:\\MEDIA\\GLAZBA\\DOMACA\\"));
			Assert.Equal("P", Scalar("SELECT Type FROM log_Paths WHERE CompanyID = @p0 AND Path = @p1", ActiveCompany.CompanyID, "C:\\MEDIA\\GLAZBA\\POP\\Ritam kise.mp3"));
			Assert.Equal(" ", Scalar("SELECT Type FROM log_Paths WHERE CompanyID = @p0 AND Path = @p1", ActiveCompany.CompanyID, "C:\\MEDIA\\REKLAME\\Mlijeko.wav"));
		}

		[Fact]
		public void PlayItemTypesKeepTheirCodesUniqueAndThePredefinedOnes()
		{
			Tool("tipovi_audio_zapisa", f =>
			{
				UltraGrid grid = UI.Find<UltraGrid>(f, "grid");
				// The first row is predefined, so btnDel must be disabled while it is selected.
				grid.ActiveRow = grid.Rows[0];
				grid.Rows[0].Selected = true;
				Assert.False(UI.Find<Control>(f, "btnDel").Enabled);
				UI.Find<Button>(f, "btnAdd").PerformClick();
				grid.ActiveRow = grid.Rows[grid.Rows.Count - 1];
				grid.ActiveRow.Selected = true;
				// Code P is already taken, so cmdOK brings up a message, which is answered OK. The
				// same form then gets code T and is saved.
				Type(f, "txtCode", "P");
				Type(f, "txtNaziv", "Druga pjesma");
				UI.Click(f, "cmdOK");
			},
			msg => { msg.DialogResult = DialogResult.OK; msg.Close(); },
			f =>
			{
				Type(f, "txtCode", "T");
				UI.Click(f, "cmdOK");
			});
			// No row was stored under the duplicate code P, and exactly one under T.
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM log_PlayItemTypes WHERE Code = 'P' AND Naziv = N'Druga pjesma'"));
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM log_PlayItemTypes WHERE Code = 'T' AND Naziv = N'Druga pjesma'"));

			Tool("tipovi_audio_zapisa", f =>
			{
				UltraGrid grid = UI.Find<UltraGrid>(f, "grid");
				// The last row is the one just added, so delete is enabled for it. Yes confirms
				// the delete.
				grid.ActiveRow = grid.Rows[grid.Rows.Count - 1];
				grid.ActiveRow.Selected = true;
				Assert.True(UI.Find<Control>(f, "btnDel").Enabled);
				UI.Click(f, "btnDel");
			},
			msg => { msg.DialogResult = DialogResult.Yes; msg.Close(); },
			f => UI.Click(f, "cmdOK"));
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM log_PlayItemTypes WHERE Code = 'T'"));
			// 6 rows remain once the added type is gone.
			Assert.Equal(6, Scalar("SELECT COUNT(*) FROM log_PlayItemTypes"));
		}

		[Fact]
		public void BrowseShowsTheDayAndMovesAPathToAnotherType()
		{
			NewCompany();
			Import();
			Tool("pregledLogova", f =>
			{
				// Start and end are the same day, so the grid lists that day's plays.
				UI.Find<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "dtStart").Value = new DateTime(2024, 5, 6);
				UI.Find<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "dtEnd").Value = new DateTime(2024, 5, 6);
				UI.Find<Button>(f, "cmdRefresh").PerformClick();
				UltraGrid grid = UI.Find<UltraGrid>(f, "grid");
				// 4 plays are listed. A play with no performer shows "-". A duration of 215000 ms
				// shows as 3:35 (3 minutes and 35 seconds).
				Assert.Equal(4, grid.Rows.Count);
				Assert.Equal("-", grid.Rows[1].Cells["Performer"].Value);
				Assert.Equal("3:35", grid.Rows[0].Cells["Trajanje"].Value);

				grid.ActiveRow = grid.Rows[1];
				// The toolbars manager is a private field, read through reflection so that the
				// context tool "prebaci_R" can be fired on the active row.
				UltraToolbarsManager menu = (UltraToolbarsManager)f.GetType().GetField("ultraToolbarsManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
				menu.PerformToolClick(menu.Tools["prebaci_R"]);
				// The grid row is updated in place with the new type and its name.
				Assert.Equal("R", grid.Rows[1].Cells["Type"].Value);
				Assert.Equal("Reklama", grid.Rows[1].Cells["TypeText"].Value);

				Infragistics.Win.UltraWinTabControl.UltraTabControl tabs = UI.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraTabControl1");
				tabs.SelectedTab = tabs.Tabs["report"];
				Assert.IsType<ImportLogovaModule.UI.rptPregledLogova>(UI.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "crw").ReportSource);
				f.Close();
			});
			// The move is stored as OverrideType on that file's log_Paths row.
			Assert.Equal("R", Scalar("SELECT OverrideType FROM log_Paths WHERE CompanyID = @p0 AND Path = @p1", ActiveCompany.CompanyID, "C:\\MEDIA\\REKLAME\\Mlijeko.wav"));
		}

		[Fact]
		public void DeletingTheLogsIsOfferedToAdministratorsAlone()
		{
			NewCompany();
			Import();
			// Yes confirms. Both the log rows and the records of imported files are removed for
			// the company.
			Tool("brisanje_logova", msg => { msg.DialogResult = DialogResult.Yes; msg.Close(); });
			Assert.Equal(0, Count("1 = 1"));
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM log_ImportedFiles WHERE CompanyID = @p0", ActiveCompany.CompanyID));

			Assert.True(new ImportView().ModuleMenu.Tools["brisanje_logova"].SharedProps.Visible);
			string login = "urednik" + Guid.NewGuid().ToString("N").Substring(0, 8);
			// A new user is inserted with only a login and a name, then logged on with an empty
			// password. For that user the delete tool must be hidden.
			Scalar("INSERT INTO Users (Login, Ime) VALUES (@p0, 'Urednik')", login);
			try
			{
				Assert.True(AppFixture.Logon(login, ""));
				Assert.False(new ImportView().ModuleMenu.Tools["brisanje_logova"].SharedProps.Visible);
			}
			finally
			{
				// The admin logon is restored in finally, so later tests run as admin again.
				Assert.True(AppFixture.Logon("admin", ""));
			}
		}

		[Fact]
		public void LogProceduresCountHoursAndMakeSongsOfTheSongFolders()
		{
			NewCompany();
			Import();
			CiscenjeModule.DataAccess da = new CiscenjeModule.DataAccess(Context.Connection);
			DataSet hours = new DataSet();
			// The interval holds two hours that have plays. The first hour starts at 8:00 and has
			// 3 plays.
			da.GetLogHoursForInterval(hours, new DateTime(2024, 5, 6), new DateTime(2024, 5, 7), ActiveCompany.CompanyID);
			Assert.Equal(2, hours.Tables[0].Rows.Count);
			Assert.Equal(new DateTime(2024, 5, 6, 8, 0, 0), hours.Tables[0].Rows[0]["StartDateTime"]);
			Assert.Equal(3, hours.Tables[0].Rows[0]["PlaybackCount"]);

			// songs come only from the plays typed P (the song folder), once each
			Scalar("INSERT INTO log_TypePaths (CompanyID, Path, Type) VALUES (@p0, @p1, 'P')", ActiveCompany.CompanyID, "C:\\MEDIA\\GLAZBA\\");
			// The folder type is inserted directly, so UpdatePathTypes must carry it down to the
			// path rows before songs are made from P plays.
			new PathsDataAccess(Context.Connection).UpdatePathTypes(ActiveCompany.CompanyID);
			// Running CreateDjelaFromLog twice must still leave one row for the song, with its
			// 215000 ms length. The play outside the folder makes no row.
			da.CreateDjelaFromLog(new DateTime(2024, 5, 6), new DateTime(2024, 5, 7), ActiveCompany.CompanyID);
			da.CreateDjelaFromLog(new DateTime(2024, 5, 6), new DateTime(2024, 5, 7), ActiveCompany.CompanyID);
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM quadero_DJELA WHERE NazivDjela = N'Ritam kiše' AND Izvodjac = N'Zlatni Akordi' AND Trajanje = 215000"));
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM quadero_DJELA WHERE NazivDjela = N'Mlijeko'"));
			CiscenjeModule.LibrarySyncData songs = new CiscenjeModule.LibrarySyncData();
			da.GetDjelaForInterval(songs, new DateTime(2024, 5, 6), new DateTime(2024, 5, 7), ActiveCompany.CompanyID);
			// Reads back the two entries of the interval.
			Assert.Equal(2, songs.OriginalView.Count);
		}
	}
}
