/*
 * Tests the "Emisije" module as ModuleManager loads it: its week view EmisijaModule, tools raised
 * through the module controller, and the dialogs they open, driven by UI.Drive steps. Each test
 * makes a company with NewCompany and sets it as ActiveCompany.CompanyID, so queries filtered on
 * CompanyID see only that test's rows. Some tests first import the sample logs from
 * tests/data/logs through the "Import logova" module. Shows and songs go straight into
 * quadero_EMISIJE, quadero_DJELA and quadero_DJELA_EMISIJE, and results are read back with Songs,
 * Appointment and SQL. Private handlers and fields of the view are reached by reflection through
 * Call and Field.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelveTro;
using EmisijeModule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Modules;
using Xunit;
using static Tests.Db;

namespace Tests
{
	/// <summary>
	/// The shows module (005) as the shell loads it. Each test works on a company of its own.
	/// </summary>
	[Collection("App")]
	public class EmisijeTests
	{
		/// <summary>
		/// A fixed day that the week view shows as its first visible day, so every test's week
		/// starts on it.
		/// </summary>
		static readonly DateTime Ponedjeljak = new DateTime(2024, 5, 6);

		static IModule Module(string name)
		{
			foreach (IModule m in new ModuleManager().Modules)
				if (m.ModuleName == name)
					return m;
			// Throws instead of returning null, so a missing module fails the test at once.
			throw new Exception("no module " + name);
		}

		/// <summary>
		/// The module's week view, shown as the shell shows it.
		/// </summary>
		static EmisijaModule View()
		{
			// CreateMainForm can hand back a view that is already visible; only a hidden one is
			// shown, and DoEvents lets the pending messages of showing it run before the test uses
			// it.
			EmisijaModule view = (EmisijaModule)Module("Emisije").CreateMainForm();
			if (!view.Visible)
			{
				view.Show();
				Application.DoEvents();
			}
			return view;
		}

		/// <summary>
		/// A command of the week view, or of the module's menu, as the shell runs it.
		/// </summary>
		static void Tool(string key, params Action<Form>[] steps)
		{
			IModule m = Module("Emisije");
			// A key in the module's menu is taken from there; otherwise the tool comes from the
			// view's own toolbar through moduleController. Both kinds are raised through the same
			// controller.
			ToolBase tool = m.MainMenu.Tools.Exists(key) ? m.MainMenu.Tools[key] : View().moduleController.Tools.Tools[key];
			UI.Drive(() => m.Controller.RaiseToolClicked(new ToolClickEventArgs(tool, null)), steps);
		}

		static void Call(object o, string method, params object[] args)
		{
			MethodInfo m = null;
			// Walks up the base types with DeclaredOnly, so a private method declared on a base
			// class is also found. If no type declares it, t becomes null and the loop throws
			// NullReferenceException.
			for (Type t = o.GetType(); m == null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
			m.Invoke(o, args);
		}

		static string Tag()
		{
			// Ten hex characters of a new GUID keep names unique across runs.
			return Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		/// <summary>
		/// A new company, made the active one as the shell's company switch does; with logs, the
		/// sample logs imported for it, the music folder typed as songs.
		/// </summary>
		static int NewCompany(bool logs)
		{
			int id = Insert("INSERT INTO master_company (CompanyName) VALUES (@p0)", "Postaja " + Tag());
			ActiveCompany.CompanyID = id;
			// RaiseCompanyChanged makes the view reload for the new company.
			View().moduleController.RaiseCompanyChanged(id);
			if (logs)
			{
				string folder = Path.Combine(Path.GetTempPath(), "logovi-" + Tag());
				Directory.CreateDirectory(folder);
				// The sample logs are copied into a fresh temporary folder, so the import sees
				// only them.
				foreach (string f in Directory.GetFiles(Path.Combine(AppFixture.Root, "tests", "data", "logs")))
					File.Copy(f, Path.Combine(folder, Path.GetFileName(f)));
				ActiveCompany.Parameters.SetValue("log_direktoriji", folder);
				IModule import = Module("Import logova");
				// Clicks cmdImport and then cmdClose on the import module's dialog.
				UI.Drive(() => import.Controller.RaiseToolClicked(new ToolClickEventArgs(import.MainMenu.Tools["import"], null)),
					f => UI.Click(f, "cmdImport"), f => UI.Click(f, "cmdClose"));
				// Marks every path under the music folder as type 'P'; the week view counts these
				// as songs, as the 8:00 bar test shows. The C# string yields the LIKE pattern
				// C:\MEDIA\GLAZBA\%.
				Scalar("UPDATE log_Paths SET Type = 'P' WHERE CompanyID = @p0 AND Path LIKE 'C:\\MEDIA\\GLAZBA\\%'", id);
			}
			return id;
		}

		/// <summary>
		/// The week of the day, chosen in the "Kalendar" navigator.
		/// </summary>
		static void Week(DateTime day)
		{
			KalendarNavigator.MonthNavigator navigator = Field<KalendarNavigator.MonthNavigator>(View(), "kalendarNavigator");
			// The day alone is selected, and btnWeek then widens the selection to that day's week.
			navigator.MonthView.CalendarInfo.SelectedDateRanges.Clear();
			navigator.MonthView.CalendarInfo.SelectedDateRanges.Add(day);
			UI.Find<Button>(navigator, "btnWeek").PerformClick();
		}

		static Appointment Appointment(int emisijaID)
		{
			foreach (Appointment a in Field<UltraCalendarInfo>(View(), "kalendarInfo").Appointments)
				if (a.OwnerKey == emisijaID.ToString())
					return a;
			return null;
		}

		/// <summary>
		/// A show of the active company with its songs (durations in seconds), laid end to end.
		/// </summary>
		static int Emisija(string naziv, DateTime pocetak, params int[] sekunde)
		{
			// Every show runs one hour from its start, however long its songs are.
			int id = Insert("INSERT INTO quadero_EMISIJE (Naziv, Domaca, Pocetak, Zavrsetak, CompanyID) VALUES (@p0, 1, @p1, @p2, @p3)",
				naziv, pocetak, pocetak.AddHours(1), ActiveCompany.CompanyID);
			for (int i = 0; i < sekunde.Length; i++)
			{
				// Durations are stored in milliseconds, so 180 seconds becomes 180000.
				int djelo = Insert("INSERT INTO quadero_DJELA (NazivDjela, Trajanje) VALUES (@p0, @p1)", naziv + " pjesma " + (i + 1), sekunde[i] * 1000);
				Scalar("INSERT INTO quadero_DJELA_EMISIJE (RBR, EmisijaID, DjeloID, Pocetak, Trajanje) VALUES (@p0, @p1, @p2, @p3, @p4)",
					i + 1, id, djelo, pocetak, sekunde[i] * 1000);
				// Each song starts where the previous one ends: at 10:00 with 180, 240 and 120
				// seconds they start at 10:00:00, 10:03:00 and 10:07:00.
				pocetak = pocetak.AddSeconds(sekunde[i]);
			}
			return id;
		}

		static string Songs(int emisijaID)
		{
			string s = "";
			// Each song gives "RBR name HH:mm:ss; " in RBR order; the ID is an int, so it is put
			// into the SQL text directly.
			using (SqlDataReader r = new SqlCommand("SELECT de.RBR, d.NazivDjela, de.Pocetak FROM quadero_DJELA_EMISIJE de JOIN quadero_DJELA d ON d.DjeloID = de.DjeloID WHERE de.EmisijaID = " + emisijaID + " ORDER BY de.RBR", Context.Connection).ExecuteReader())
				while (r.Read())
					s += r.GetInt32(0) + " " + r.GetString(1) + " " + r.GetDateTime(2).ToString("HH:mm:ss") + "; ";
			return s;
		}

		/// <summary>
		/// Clicks a button as the mouse does, taking the focus from the field being edited.
		/// </summary>
		static void Press(Form f, string name)
		{
			// Focusing the button first makes the field being edited lose focus and commit its
			// value before the click.
			UI.Find<Control>(f, name).Focus();
			UI.Click(f, name);
		}

		static Action<Form> Choose(string search)
		{
			// A step for the generic browse: it searches for the text and chooses the row found.
			return UI.On("GenericBrowseForm", f => { UI.SetText(f, "txtTrazilica", search); UI.Click(f, "cmdOdaberi"); });
		}

		static Action<Form> Answer(DialogResult result)
		{
			// A step for a question or message box: it sets the answer and closes the box.
			return f => { f.DialogResult = result; f.Close(); };
		}

		[Fact]
		public void WeekShowsTheCompanysShowsAndTheHoursPlayedAndFollowsTheCompany()
		{
			int company = NewCompany(true);
			int id = Emisija("Jutro " + Tag(), Ponedjeljak.AddHours(8));
			// A day three days in still shows the week that starts at Ponedjeljak.
			Week(Ponedjeljak.AddDays(3));
			Assert.Equal(Ponedjeljak, View().prikazTjedna.VisibleDays[0].Date);
			// The appointment ends at the show's Zavrsetak, one hour after its 8:00 start.
			Assert.Equal(Ponedjeljak.AddHours(9), Appointment(id).EndDateTime);

			// the bars of the 8:00 slot: two songs and an item of no type played; the error line left out
			Hashtable types = new Hashtable();
			Call(View(), "kalendar_DrawCountTypes", Ponedjeljak.AddHours(8), types);
			Assert.Equal(2, types["P"]);
			Assert.Equal(1, types[" "]);
			// After the 9:00 call the same table holds exactly one entry, so the call doesn't just
			// add to what the 8:00 call left there.
			Call(View(), "kalendar_DrawCountTypes", Ponedjeljak.AddHours(9), types);
			Assert.Single(types);

			// Switching to a company with no shows drops the appointment; switching back brings it
			// back.
			NewCompany(false);
			Assert.Null(Appointment(id));
			ActiveCompany.CompanyID = company;
			View().moduleController.RaiseCompanyChanged(company);
			Assert.NotNull(Appointment(id));
		}

		[Fact]
		public void NewShowIsSavedWithItsSongsAndEditor()
		{
			NewCompany(false);
			string tag = Tag();
			Insert("INSERT INTO quadero_DJELA (NazivDjela, Trajanje) VALUES (@p0, 180000)", "Prva " + tag);
			Insert("INSERT INTO quadero_DJELA (NazivDjela, Trajanje) VALUES (@p0, 200000)", "Druga " + tag);
			int urednik = Insert("INSERT INTO quadero_SUBJEKTI (Prezime, Ime) VALUES (@p0, 'Ivan')", "Urednik " + tag);
			Week(Ponedjeljak);
			// The selected slot gives the new show's start; the saved show runs 10:00 to 12:00, as
			// the query below checks.
			View().prikazTjedna.SelectedTimeSlotRange.SetRange(Ponedjeljak.AddHours(10), Ponedjeljak.AddHours(11));
			// Steps in order: name the show and insert two songs, each chosen in the browse. F4 in
			// the editor combo, sent through Control's protected OnKeyDown, opens the browse for
			// the editor. The last step checks the combo shows surname and first name, then saves.
			Tool("novaEmisija",
				UI.On("EmisijaForm", f => { UI.SetText(f, "txtNaziv", "Emisija " + tag); Press(f, "cmdInsert"); }),
				Choose("Prva " + tag),
				UI.On("EmisijaForm", f => Press(f, "cmdInsert")),
				Choose("Druga " + tag),
				UI.On("EmisijaForm", f => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(UI.Find<Control>(f, "cmbUrednik"), new object[] { new KeyEventArgs(Keys.F4) })),
				Choose("Urednik " + tag),
				UI.On("EmisijaForm", f =>
				{
					Assert.Equal("Urednik " + tag + " Ivan", UI.Find<Control>(f, "cmbUrednik").Text);
					Press(f, "cmdSave");
				}));
			// The cast assumes exactly this row exists; a missing one returns null and the
			// unboxing throws.
			int id = (int)Scalar("SELECT EmisijaID FROM quadero_EMISIJE WHERE Naziv = @p0 AND UrednikID = @p1 AND CompanyID = @p2 AND Pocetak = @p3 AND Zavrsetak = @p4",
				"Emisija " + tag, urednik, ActiveCompany.CompanyID, Ponedjeljak.AddHours(10), Ponedjeljak.AddHours(12));
			// a song goes in after the active one
			Assert.Equal("1 Prva " + tag + " 10:00:00; 2 Druga " + tag + " 10:03:00; ", Songs(id));
			// The newly saved show is left selected in the week view.
			Assert.True(Appointment(id).Selected);
		}

		[Fact]
		public void EditMovesAndDeletesSongsAndRecomputesTheirStartTimes()
		{
			NewCompany(false);
			string naziv = "Emisija " + Tag();
			// Songs of 180, 240 and 120 seconds starting at 10:00.
			int id = Emisija(naziv, Ponedjeljak.AddHours(10), 180, 240, 120);
			Week(Ponedjeljak);
			Appointment(id).Selected = true;
			Tool("izmjeniEmisiju", UI.On("EmisijaForm", f =>
			{
				Assert.Equal(naziv, UI.Find<Control>(f, "txtNaziv").Text);
				UltraGrid grid = UI.Find<UltraGrid>(f, "grdSinopsis");
				// 180000 milliseconds show as "3:00".
				Assert.Equal("3:00", grid.Rows[0].Cells["TrajanjeFormat"].Value);
				grid.Selected.Rows.Clear();
				// Moving the third song up gives the order 1, 3, 2, and deleting the first row
				// leaves 3, 2.
				grid.Rows[2].Selected = true;
				UI.Find<Button>(f, "cmdUp").PerformClick();
				grid.Selected.Rows.Clear();
				grid.Rows[0].Selected = true;
				UI.Find<Button>(f, "cmdDelete").PerformClick();
				// the song now first is edited in its own dialog
				UI.Click(f, "cmdEdit");
			}),
			UI.On("DjeloForm", f => { UI.SetText(f, "txtNaziv", naziv + " treća"); f.ValidateChildren(); UI.Click(f, "cmdSave"); }),
			UI.On("EmisijaForm", f =>
			{
				// The grid shows the name saved in DjeloForm before the show itself is saved.
				Assert.Equal(naziv + " treća", UI.Find<UltraGrid>(f, "grdSinopsis").Rows[0].Cells["Naziv"].Value);
				Press(f, "cmdSave");
			}));
			// The 120-second song now comes first, so the second song starts at 10:02:00 instead
			// of its old 10:03:00.
			Assert.Equal("1 " + naziv + " treća 10:00:00; 2 " + naziv + " pjesma 2 10:02:00; ", Songs(id));
		}

		[Fact]
		public void DeleteRemovesTheShowWithItsSongs()
		{
			NewCompany(false);
			int id = Emisija("Emisija " + Tag(), Ponedjeljak.AddHours(10), 180, 240);
			Week(Ponedjeljak);
			Appointment(id).Selected = true;
			// Answering No to the delete question keeps the show.
			Tool("obrisiEmisiju", Answer(DialogResult.No));
			Assert.NotNull(Appointment(id));
			// the Delete key in the week view
			UI.Drive(() => Call(View().prikazTjedna, "OnKeyDown", new KeyEventArgs(Keys.Delete)), Answer(DialogResult.Yes));
			Assert.Null(Appointment(id));
			// Deleting the show also removed its song rows.
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM quadero_DJELA_EMISIJE WHERE EmisijaID = @p0", id));
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM quadero_EMISIJE WHERE EmisijaID = @p0", id));
		}

		[Fact]
		public void DoubleClickAndTheDeleteKeyFollowTheUsersKeys()
		{
			NewCompany(false);
			int id = Emisija("Emisija " + Tag(), Ponedjeljak.AddHours(10), 180);
			string login = "urednik" + Tag();
			// The new user is in no group, so logging on gives it no keys.
			Scalar("INSERT INTO Users (Login, Ime) VALUES (@p0, 'Urednik')", login);
			Assert.True(AppFixture.Logon(login, ""));
			try
			{
				// The view is built after that logon, so its tools follow the new user's keys.
				EmisijaModule view = new EmisijaModule(EmisijeModule.Controllers.Emisije.GetController(Context.Connection));
				UltraToolbarsManager toolbar = Field<UltraToolbarsManager>(view, "toolbar");
				// Both the new-show tool and the show-from-logs tool are hidden for this user.
				Assert.False(toolbar.Tools["novaEmisija"].SharedProps.Visible);
				Assert.False(toolbar.Tools["Emisija od logova2"].SharedProps.Visible);
				UltraCalendarInfo info = Field<UltraCalendarInfo>(view, "kalendarInfo");
				info.SelectedDateRanges.Clear();
				info.SelectedDateRanges.Add(Ponedjeljak, Ponedjeljak.AddDays(6));
				// An empty slot at 12:00, where a double click could otherwise start a new show.
				view.prikazTjedna.SelectedTimeSlotRange.SetRange(Ponedjeljak.AddHours(12), Ponedjeljak.AddHours(12));
				// no dialog comes up
				UI.Drive(() => Call(view.prikazTjedna, "OnDoubleClick", EventArgs.Empty));
				foreach (Appointment a in info.Appointments)
					a.Selected = true;
				UI.Drive(() => Call(view.prikazTjedna, "OnDoubleClick", EventArgs.Empty));
				// With every appointment selected, neither a double click nor the Delete key does
				// anything, and the show stays in the table.
				UI.Drive(() => Call(view.prikazTjedna, "OnKeyDown", new KeyEventArgs(Keys.Delete)));
				Assert.Equal(1, Scalar("SELECT COUNT(*) FROM quadero_EMISIJE WHERE EmisijaID = @p0", id));
				// The view was never handed to the shell, so the test disposes it itself.
				view.Dispose();
			}
			finally
			{
				Assert.True(AppFixture.Logon("admin", ""));
			}
		}

		[Fact]
		public void ShowFromTheLogsTakesTheCompanysDefaultEditors()
		{
			NewCompany(true);
			int urednik = Insert("INSERT INTO quadero_SUBJEKTI (Prezime, Ime) VALUES (@p0, 'Ana')", "Urednica " + Tag());
			// The company's default editor and chief editor are both set to the new person.
			ActiveCompany.Parameters.SetValue("DefaultUrednik", urednik);
			ActiveCompany.Parameters.SetValue("DefaultGlavniUrednik", urednik);
			Week(Ponedjeljak);
			View().prikazTjedna.SelectedTimeSlotRange.SetRange(Ponedjeljak.AddHours(8), Ponedjeljak.AddHours(8));
			// Runs with no dialog steps; the show is made for the selected 8:00 slot.
			Tool("Emisija od logova2");
			// The show gets a fixed name, both default editors and a one-hour end at 9:00.
			int id = (int)Scalar("SELECT EmisijaID FROM quadero_EMISIJE WHERE CompanyID = @p0 AND Naziv = N'Novi naziv emisije' AND UrednikID = @p1 AND GlavniUrednikID = @p1 AND Zavrsetak = @p2",
				ActiveCompany.CompanyID, urednik, Ponedjeljak.AddHours(9));
			// Its songs are the imported 'P' log entries of that hour.
			Assert.Equal("1 Ritam kiše 08:00:00; 2 More 08:04:15; ", Songs(id));
			Assert.True(Appointment(id).Selected);
		}

		[Fact]
		public void BulkCreationMakesAShowForEachBlockOfThePeriod()
		{
			NewCompany(true);
			Week(Ponedjeljak);
			Tool("Štancanje emisija", UI.On("StancanjeEmisijaForm", f =>
				{
					// A one-day period in blocks of 6 hours.
					UI.Find<UltraCalendarCombo>(f, "uccStart").Value = Ponedjeljak;
					UI.Find<UltraCalendarCombo>(f, "uccEnd").Value = Ponedjeljak.AddDays(1);
					UI.Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "ucInterval").Value = 6;
					UI.Click(f, "cmdStancanje");
				}),
				UI.On("GenericProgressForm", f =>
				{
					// the progress goes away by itself once the blocks are made
					while (f.Visible)
						Application.DoEvents();
				}));
			// 24 hours in blocks of 6 give four six-hour shows, none of them with an editor.
			Assert.Equal(4, Scalar("SELECT COUNT(*) FROM quadero_EMISIJE WHERE CompanyID = @p0 AND DATEDIFF(hour, Pocetak, Zavrsetak) = 6 AND UrednikID IS NULL", ActiveCompany.CompanyID));
			// The block starting at 6:00 takes the 8:00 log songs.
			int jutro = (int)Scalar("SELECT EmisijaID FROM quadero_EMISIJE WHERE CompanyID = @p0 AND Pocetak = @p1", ActiveCompany.CompanyID, Ponedjeljak.AddHours(6));
			Assert.Equal("1 Ritam kiše 08:00:00; 2 More 08:04:15; ", Songs(jutro));
			Assert.NotNull(Appointment(jutro));
		}

		[Fact]
		public void ImportFromFireOpsMakesTheShowsOfThePeriodWithTheirEditors()
		{
			NewCompany(true);
			string tag = Tag();
			int urednik = Insert("INSERT INTO quadero_SUBJEKTI (Prezime, Ime) VALUES (@p0, 'Ana')", "Urednica " + tag);
			ActiveCompany.Parameters.SetValue("DefaultUrednik", urednik);
			ActiveCompany.Parameters.SetValue("DefaultGlavniUrednik", urednik);
			// the FireOps database stand-in, an SQLite file read through the SQLite3 ODBC driver
			string baza = Path.Combine(Path.GetTempPath(), "fireops-" + tag + ".db");
			// The ODBC connection template the import reads from the system config.
			Context.SystemConfig.SetValue("fireops_odbc", "Driver={SQLite3};Database={0}");
			using (OdbcConnection c = new OdbcConnection("Driver={SQLite3};Database=" + baza))
			{
				c.Open();
				new OdbcCommand("CREATE TABLE Emisije (Naziv varchar(100), Pocetak datetime, Zavrsetak datetime, Urednik varchar(100))", c).ExecuteNonQuery();
				// Two shows fall within the two-day period imported below, and the third, three
				// days on, falls outside it.
				object[][] emisije = {
					new object[] { "Jutro " + tag, Ponedjeljak.AddHours(8), "Novi " + tag },
					new object[] { "Sat " + tag, Ponedjeljak.AddDays(1).AddHours(10), "Marko" },
					new object[] { "Kasnije " + tag, Ponedjeljak.AddDays(3).AddHours(10), "Novi " + tag } };
				foreach (object[] e in emisije)
				{
					OdbcCommand cmd = new OdbcCommand("INSERT INTO Emisije VALUES (?, ?, ?, ?)", c);
					cmd.Parameters.AddWithValue("naziv", e[0]);
					cmd.Parameters.AddWithValue("pocetak", e[1]);
					cmd.Parameters.AddWithValue("zavrsetak", ((DateTime)e[1]).AddHours(1));
					cmd.Parameters.AddWithValue("urednik", e[2]);
					cmd.ExecuteNonQuery();
				}
			}
			// The first import attempt brings up a message that the next step closes; the dialog
			// then comes back for the second attempt.
			Tool("ImportEmisijaFireOps", UI.On("ImportEmisijaFireOpsForm", f =>
				{
					// an end not after the start is refused, and the dialog stays open
					UI.Find<UltraCalendarCombo>(f, "uccStart").Value = Ponedjeljak;
					UI.Find<UltraCalendarCombo>(f, "uccEnd").Value = Ponedjeljak;
					UI.Click(f, "cmdImport");
				}),
				f => f.Close(),
				UI.On("ImportEmisijaFireOpsForm", f =>
				{
					UI.SetText(f, "txtBaza", baza);
					UI.Find<UltraCalendarCombo>(f, "uccStart").Value = Ponedjeljak;
					UI.Find<UltraCalendarCombo>(f, "uccEnd").Value = Ponedjeljak.AddDays(2);
					UI.Click(f, "cmdImport");
				}),
				UI.On("GenericProgressForm", f =>
				{
					while (f.Visible)
						Application.DoEvents();
				}));
			// The editor named "Novi <tag>" in the source is found as a person with Ime "Novi" and
			// Prezime the tag, while the chief editor is the company default.
			int jutro = (int)Scalar("SELECT e.EmisijaID FROM quadero_EMISIJE e JOIN quadero_SUBJEKTI s ON s.SubjektID = e.UrednikID WHERE e.CompanyID = @p0 AND e.Naziv = @p1 AND e.Pocetak = @p2 AND e.Zavrsetak = @p3 AND s.Ime = 'Novi' AND s.Prezime = @p4 AND e.GlavniUrednikID = @p5",
				ActiveCompany.CompanyID, "Jutro " + tag, Ponedjeljak.AddHours(8), Ponedjeljak.AddHours(9), tag, urednik);
			Assert.Equal("1 Ritam kiše 08:00:00; 2 More 08:04:15; ", Songs(jutro));
			// The show whose editor in the source is "Marko" is asserted to have the company
			// default as both editor and chief editor.
			int sat = (int)Scalar("SELECT EmisijaID FROM quadero_EMISIJE WHERE CompanyID = @p0 AND Naziv = @p1 AND UrednikID = @p2 AND GlavniUrednikID = @p2",
				ActiveCompany.CompanyID, "Sat " + tag, urednik);
			Assert.Equal("1 Ritam kiše 10:00:00; ", Songs(sat));
			// Only the two shows within the period were imported.
			Assert.Equal(2, Scalar("SELECT COUNT(*) FROM quadero_EMISIJE WHERE CompanyID = @p0", ActiveCompany.CompanyID));
		}

		[Fact]
		public void WideDeleteLeavesTheShowsOutsideThePeriod()
		{
			NewCompany(false);
			// Shows starting one hour before the period, at 23:00 inside it, and exactly at the
			// next day's start.
			int prije = Emisija("Prije", Ponedjeljak.AddHours(-1), 180);
			int u = Emisija("U", Ponedjeljak.AddHours(23), 180);
			int poslije = Emisija("Poslije", Ponedjeljak.AddDays(1), 180);
			// The first attempt, whose end equals its start, brings up a box answered OK; the
			// second, over one day, is confirmed with Yes.
			Tool("Široko brisanje", UI.On("SirokoBrisanjeForm", f =>
				{
					UI.Find<UltraCalendarCombo>(f, "uccStart").Value = Ponedjeljak;
					UI.Find<UltraCalendarCombo>(f, "uccEnd").Value = Ponedjeljak;
					UI.Click(f, "cmdBrisanje");
				}),
				Answer(DialogResult.OK),
				UI.On("SirokoBrisanjeForm", f =>
				{
					UI.Find<UltraCalendarCombo>(f, "uccEnd").Value = Ponedjeljak.AddDays(1);
					UI.Click(f, "cmdBrisanje");
				}),
				Answer(DialogResult.Yes));
			// The show ending at the period's start and the one starting at its end are both kept.
			Assert.Equal(2, Scalar("SELECT COUNT(*) FROM quadero_EMISIJE WHERE EmisijaID IN (@p0, @p1)", prije, poslije));
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM quadero_EMISIJE WHERE EmisijaID = @p0", u));
			// The deleted show's song rows are gone too.
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM quadero_DJELA_EMISIJE WHERE EmisijaID = @p0", u));
		}

		[Fact]
		public void ChooserLoadsTheChosenShowWithItsSongs()
		{
			NewCompany(false);
			string naziv = "Emisija " + Tag();
			int id = Emisija(naziv, Ponedjeljak.AddHours(10), 180, 240);
			// Choose fills this dataset with the chosen show, its songs and their works.
			EmisijeModule.UI.EmisijaData data = new EmisijeModule.UI.EmisijaData();
			int chosen = -1;
			UI.Drive(() => EmisijeModule.Controllers.Emisije.GetController(Context.Connection).Choose(ref chosen, data), Choose(naziv));
			Assert.Equal(id, chosen);
			Assert.Equal(naziv, data.Emisija[0].Naziv);
			Assert.Equal(2, data.StavkaEmisije.Count);
			// The second song's duration comes back in milliseconds, as Emisija stored it.
			Assert.Equal(240000, data.Djelo.FindByDjeloID(data.StavkaEmisije[1].DjeloID).Trajanje);
		}
	}
}
