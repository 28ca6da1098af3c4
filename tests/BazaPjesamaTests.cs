/*
 * Tests the song catalogue module through the same windows and commands a user has, against the
 * database that AppFixture installs. One module view is created on first use and kept in a static
 * field, so every test here works in the same open window. Tool selects a tab and raises one of
 * the controller's commands inside UI.Drive, where each dialog the command opens gets the next
 * step in order. Each test seeds its rows through Db.Insert, marked with a fresh Tag so that
 * searches find only its own rows in the shared database, and checks the result with Db.Scalar or
 * the browse grids.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using BazaPjesamaModule;
using BelveTro;
using BelveTro.Common.UI;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static Tests.Db;

namespace Tests
{
	/// <summary>
	/// The song catalogue module (002) as the shell loads it, and the shell's main window with it.
	/// </summary>
	[Collection("App")]
	public class BazaPjesamaTests
	{
		/// <summary>
		/// Created once by View and kept open for the rest of the run; the test that needs a view
		/// under another user creates its own.
		/// </summary>
		static Form _view;

		/// <summary>
		/// Taking the fixture makes xUnit run the shared install and administrator logon before any
		/// test in this class.
		/// </summary>
		public BazaPjesamaTests(AppFixture app)
		{
		}

		/// <summary>
		/// The module's main window from the shell's ModuleManager, shown.
		/// </summary>
		static Form View()
		{
			if (_view == null)
			{
				_view = new Modules.ModuleManager().GetModuleForm("Baza pjesama");
				_view.Show();
				// Lets the shown window handle its pending messages before a test reads its
				// controls.
				Application.DoEvents();
			}
			return _view;
		}

		static Modules.ModuleController Controller(Form form)
		{
			// Takes the first ModuleController field the helper returns, so the view must hold its
			// controller in a field of that type.
			return (Modules.ModuleController)BelveTro.Common.Reflections.GetFieldsByType(form, typeof(Modules.ModuleController))[0].GetValue(form);
		}

		/// <summary>
		/// Opens the view's tab and clicks its command as the shell's command bar does.
		/// </summary>
		static void Tool(string tab, string key, params Action<Form>[] steps)
		{
			// The tab is selected first, as a user would before using that tab's command.
			Tab(View(), "tabBrowser", tab);
			Modules.ModuleController controller = Controller(View());
			// The click is raised inside UI.Drive, so the dialogs it opens get the steps in order;
			// Drive throws if a step is left over or an unexpected window appears.
			UI.Drive(() => controller.RaiseToolClicked(new ToolClickEventArgs(controller.Tools.Tools[key], null)), steps);
		}

		static void Tab(Form f, string tabControl, string key)
		{
			UltraTabControl tabs = UI.Find<UltraTabControl>(f, tabControl);
			tabs.SelectedTab = tabs.Tabs[key];
		}

		/// <summary>
		/// The grid of a tab's browse, searched for the text.
		/// </summary>
		static UltraGrid Browse(string tab, string browse, string search)
		{
			Tab(View(), "tabBrowser", tab);
			// The tab's browse is a field of the view named after it, and its grid is read only
			// after the search text has been set.
			Form form = Field<Form>(View(), browse);
			UI.SetText(form, "txtTrazilica", search);
			return UI.Find<UltraGrid>(form, "grid");
		}

		/// <summary>
		/// Leaves the fields typed in (their bindings take the text) and clicks "Snimi".
		/// </summary>
		static void Save(Form f)
		{
			// Validating first makes the bound fields take their typed text before the save reads
			// them.
			f.ValidateChildren();
			UI.Click(f, "cmdSave");
		}

		/// <summary>
		/// Clicks the button of a message box.
		/// </summary>
		static void Press(Form f, string text)
		{
			// Only the form's own top-level controls are searched, and every button with that text
			// is clicked.
			foreach (Control c in f.Controls)
				if (c is Button && c.Text == text)
					((Button)c).PerformClick();
		}

		/// <summary>
		/// Clicks the name cell of a role's row.
		/// </summary>
		static void Click(UltraGrid grid, int svojstvoID)
		{
			// Setting CurrentCell on the name cell makes that row current, as a user's click
			// would.
			DataGridView view = grid;
			foreach (UltraGridRow row in grid.Rows)
				if ((int)row.Cells["SvojstvoID"].Value == svojstvoID)
					view.CurrentCell = view[view.Columns["NazivSvojstva"].Index, row.Index];
		}

		static string Tag()
		{
			// Twelve hex characters of a new GUID, so rows seeded by different tests in the shared
			// database never match each other's searches.
			return Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		[Fact]
		public void ShellShowsTheModuleWithItsCommandsFollowsTheCompanyAndRestoresBothAtTheNextStart()
		{
			int druga = Insert("INSERT INTO master_company (CompanyName) VALUES (@p0)", "Stanica " + Tag());
			DesignUIP.MainForm main = new DesignUIP.MainForm();
			main.Show();
			Application.DoEvents();
			UltraExplorerBar commands = Field<UltraExplorerBar>(main, "commands");
			UltraToolbarsManager toolbars = Field<UltraToolbarsManager>(main, "toolbars");
			// The module is listed under the Moduli menu; clicking it selects its command group
			// and opens its view as the first MDI child.
			Assert.True(((PopupMenuTool)toolbars.Tools["Moduli"]).Tools.Exists("Baza pjesama"));
			toolbars.PerformToolClick(toolbars.Tools["Baza pjesama"]);
			Assert.Equal("Baza pjesama", commands.ActiveGroup.Key);
			Form view = main.MdiChildren[0];
			Assert.Equal("BazaPjesamaView", view.Name);

			// the command bar holds the view's tools by category; an item runs its tool
			UltraExplorerBar bar = (UltraExplorerBar)Field<Hashtable>(main, "_commandBars")["Baza pjesama"];
			Assert.True(bar.Groups["Pjesme"].Items.Exists("Dodaj novu pjesmu"));
			UI.Drive(() => bar.PerformItemClick(bar.Groups["Baze podataka"].Items["Ažuriranje svojstava"]),
				f => { Assert.Equal("SvojstvaForm", f.Name); UI.Click(f, "cmdCancel"); });

			// the company switch reaches the module's controller
			int changed = 0;
			// The handler records the company id, and the assertion right after the combo is set
			// shows the event is raised at once.
			Controller(view).CompanyChangedEvent += id => changed = id;
			((ComboBoxTool)toolbars.Tools["Radio stanica"]).Value = druga;
			Assert.Equal(druga, changed);
			main.Close();

			// A second MainForm stands for the next start: it must come back with the chosen
			// company and the module's group active.
			main = new DesignUIP.MainForm();
			main.Show();
			Application.DoEvents();
			Assert.Equal(druga, ActiveCompany.CompanyID);
			Assert.Equal("Baza pjesama", Field<UltraExplorerBar>(main, "commands").ActiveGroup.Key);
			((ComboBoxTool)Field<UltraToolbarsManager>(main, "toolbars").Tools["Radio stanica"]).Value = 1;
			main.Close();
		}

		[Fact]
		public void TheFourTabsBrowseAndSearch()
		{
			string tag = Tag();
			int izdavac = Insert("INSERT INTO quadero_IZDAVACI (Naziv, Adresa) VALUES (@p0, 'Zagreb')", "Izdavač " + tag);
			int album = Insert("INSERT INTO quadero_IZDANJA (Naziv, IzdavacID) VALUES (@p0, @p1)", "Album " + tag, izdavac);
			Insert("INSERT INTO quadero_DJELA (NazivDjela, Trajanje, IzdanjeID) VALUES (@p0, 185000, @p1)", "Pjesma " + tag, album);
			Insert("INSERT INTO quadero_SUBJEKTI (Prezime, Ime) VALUES (@p0, 'Ana')", "Subjekt " + tag);

			UltraGrid grid = Browse("djela", "frmDjela", tag);
			Assert.Equal(1, grid.Rows.Count);
			Assert.Equal("Album " + tag, grid.Rows[0].Cells["Album"].Value);
			// Trajanje is held in milliseconds: 185000 ms is 185 s, shown as 3 minutes 5 seconds,
			// "3:05".
			Assert.Equal("3:05", grid.Rows[0].Cells["Trajanje"].Value);
			Assert.Equal("Izdavač " + tag, Browse("albumi", "frmAlbumi", tag).Rows[0].Cells["Izdavač"].Value);
			Assert.Equal("Ana", Browse("subjekti", "frmSubjekti", tag).Rows[0].Cells["Ime"].Value);
			Assert.Equal("Zagreb", Browse("izdavaci", "frmIzdavaci", tag).Rows[0].Cells["Adresa"].Value);
			// Adding "x" to the tag matches no row, so the publishers' browse is left empty.
			Assert.Equal(0, Browse("izdavaci", "frmIzdavaci", tag + "x").Rows.Count);
		}

		[Fact]
		public void ASongIsAddedWithItsAuthorEditedAndDeleted()
		{
			string naziv = "Pjesma " + Tag();
			// Steps in order: the song form opens the author chooser, which opens a new person
			// form; that is saved, the chooser picks the person, and the song is saved.
			Tool("djela", "newPjesma",
				f =>
				{
					UI.SetText(f, "txtNaziv", naziv);
					UI.SetText(f, "txtTrajanje", "00:03:25.000");
					Tab(f, "ultraTabControl1", "prava");
					UI.Click(f, "cmdNewAutor");
				},
				f => UI.Click(f, "cmdNovi"),
				f =>
				{
					UI.SetText(f, "txtPrezime", "Autor " + naziv);
					Save(f);
				},
				f => UI.Click(f, "cmdOdaberi"),
				f => Save(f));
			// "00:03:25.000" is 3 × 60 + 25 = 205 s, stored as 205000 ms.
			Assert.Equal(205000, Scalar("SELECT Trajanje FROM quadero_DJELA WHERE NazivDjela = @p0", naziv));
			Assert.Equal("C", Scalar("SELECT v.Kod FROM quadero_DJELA d JOIN quadero_SUBJEKTI_DJELA sd ON sd.DjeloID = d.DjeloID " +
				"JOIN quadero_SVOJSTVA v ON v.SvojstvoID = sd.SvojstvoID WHERE d.NazivDjela = @p0", naziv));

			Assert.Equal("3:25", Browse("djela", "frmDjela", naziv).Rows[0].Cells["Trajanje"].Value);
			// the author is replaced: the old one removed, another chosen
			int drugi = Insert("INSERT INTO quadero_SUBJEKTI (Prezime) VALUES (@p0)", "Drugi " + naziv);
			// Editing shows the stored duration in the same text form it was typed in.
			Tool("djela", "editPjesma",
				f =>
				{
					Assert.Equal("00:03:25.000", UI.Find<Control>(f, "txtTrajanje").Text);
					UI.SetText(f, "txtIzvodjac", "Izvođač");
					Tab(f, "ultraTabControl1", "prava");
					// Clicked directly, inside the step, because it opens no dialog that needs a
					// step.
					UI.Find<Button>(f, "cmdDeleteAutor").PerformClick();
					UI.Click(f, "cmdNewAutor");
				},
				f => { UI.SetText(f, "txtTrazilica", "Drugi " + naziv); UI.Click(f, "cmdOdaberi"); },
				f => Save(f));
			Assert.Equal("Izvođač", Scalar("SELECT Izvodjac FROM quadero_DJELA WHERE NazivDjela = @p0", naziv));
			// Only one link row is left, and it is the second person's.
			Assert.Equal(drugi, Scalar("SELECT sd.SubjektID FROM quadero_SUBJEKTI_DJELA sd JOIN quadero_DJELA d ON d.DjeloID = sd.DjeloID WHERE d.NazivDjela = @p0", naziv));

			// Answering No keeps the song; the second run answers Yes and removes it from the
			// table and from the browse.
			Tool("djela", "deletePjesma", f => Press(f, "No"));
			Tool("djela", "deletePjesma", f => Press(f, "Yes"));
			Assert.Null(Scalar("SELECT DjeloID FROM quadero_DJELA WHERE NazivDjela = @p0", naziv));
			Assert.Equal(0, Browse("djela", "frmDjela", naziv).Rows.Count);
		}

		[Fact]
		public void AnAlbumIsSavedWithItsSongsInOrder()
		{
			string naziv = "Album " + Tag();
			// Four songs are added through the song dialog, and one dialog is cancelled in
			// between, which must add nothing.
			Tool("albumi", "newAlbum",
				f =>
				{
					UI.SetText(f, "txtNaziv", naziv);
					UI.SetText(f, "txtGodina", "2001");
					f.ValidateChildren();
					UI.Click(f, "cmdDodajDjelo");
				},
				f => { UI.SetText(f, "txtNaziv", "Prva " + naziv); Save(f); },
				f => UI.Click(f, "cmdDodajDjelo"),
				f => UI.Click(f, "cmdCancel"),
				f => UI.Click(f, "cmdDodajDjelo"),
				f => { UI.SetText(f, "txtNaziv", "Druga " + naziv); UI.SetText(f, "txtTrajanje", "00:01:00.000"); Save(f); },
				f => UI.Click(f, "cmdDodajDjelo"),
				f => { UI.SetText(f, "txtNaziv", "Treća " + naziv); Save(f); },
				f => UI.Click(f, "cmdDodajDjelo"),
				f => { UI.SetText(f, "txtNaziv", "Četvrta " + naziv); Save(f); },
				f =>
				{
					// the first and the third song are selected and deleted before the album is saved
					foreach (UltraGridRow row in UI.Find<UltraGrid>(f, "grdDjela").Rows)
						row.Selected = row.Cells["NazivDjela"].Value.ToString().StartsWith("Prva") || row.Cells["NazivDjela"].Value.ToString().StartsWith("Treća");
					UI.Find<Button>(f, "cmdDelete").PerformClick();
					Save(f);
				});
			// The year typed into the album is read back as the text "2001".
			Assert.Equal("2001", Scalar("SELECT GodinaIzdanja FROM quadero_IZDANJA WHERE Naziv = @p0", naziv));
			// Of the four songs, the first and the third are deleted, so the second, the one with
			// 60000 ms, is numbered 1 and the fourth is numbered 2.
			Assert.Equal(1, Scalar("SELECT RBRDjela FROM quadero_DJELA d JOIN quadero_IZDANJA i ON i.IzdanjeID = d.IzdanjeID " +
				"WHERE i.Naziv = @p0 AND d.Trajanje = 60000", naziv));
			Assert.Equal(2, Scalar("SELECT RBRDjela FROM quadero_DJELA WHERE NazivDjela = @p0", "Četvrta " + naziv));
			Assert.Equal(2, Scalar("SELECT COUNT(*) FROM quadero_DJELA d JOIN quadero_IZDANJA i ON i.IzdanjeID = d.IzdanjeID WHERE i.Naziv = @p0", naziv));
		}

		[Fact]
		public void APersonAndAPublisherAreAdded()
		{
			string tag = Tag();
			Tool("subjekti", "newSubjekt", f =>
			{
				UI.SetText(f, "txtPrezime", "Prezime " + tag);
				UI.SetText(f, "txtIme", "Ivo");
				// The second entry of the role combo is chosen; the saved person's role has code
				// "A".
				UI.Find<UltraCombo>(f, "cmbSvojstvo").SelectedIndex = 1;
				Save(f);
			});
			Assert.Equal("A", Scalar("SELECT v.Kod FROM quadero_SUBJEKTI s JOIN quadero_SVOJSTVA v ON v.SvojstvoID = s.Svojstvo WHERE s.Prezime = @p0", "Prezime " + tag));
			Tool("izdavaci", "newIzdavac", f =>
			{
				UI.SetText(f, "txtNaziv", "Izdavač " + tag);
				UI.SetText(f, "txtAdresa", "Split");
				Save(f);
			});
			Assert.Equal("Split", Scalar("SELECT Adresa FROM quadero_IZDAVACI WHERE Naziv = @p0", "Izdavač " + tag));
		}

		[Fact]
		public void AfterARenameEveryBrowseRowShowsItsOwnRecord()
		{
			string tag = Tag();
			Insert("INSERT INTO quadero_IZDAVACI (Naziv, Adresa) VALUES (@p0, 'Zagreb')", "Croatia Records " + tag);
			Insert("INSERT INTO quadero_IZDAVACI (Naziv, Adresa) VALUES (@p0, 'Split')", "Aquarius Records " + tag);
			UltraGrid grid = Browse("izdavaci", "frmIzdavaci", tag);
			// the user clicks Croatia's name, then Aquarius' (sorted first), and renames Aquarius
			DataGridView view = grid;
			// Row 1 is clicked first and row 0 last, so the edit acts on the record that sorts
			// first.
			view.CurrentCell = view[view.Columns["Naziv"].Index, 1];
			view.CurrentCell = view[view.Columns["Naziv"].Index, 0];
			Tool("izdavaci", "editIzdavac", f => { UI.SetText(f, "txtNaziv", "Zvuk Records " + tag); Save(f); });
			Assert.Equal(2, grid.Rows.Count);
			// Each row's name and address must match the database record of its own IzdavacID, so
			// no row shows another record's values.
			foreach (UltraGridRow row in grid.Rows)
				Assert.Equal(Scalar("SELECT Naziv + ' | ' + Adresa FROM quadero_IZDAVACI WHERE IzdavacID = @p0", row.Cells["IzdavacID"].Value),
					row.Cells["Naziv"].Value + " | " + row.Cells["Adresa"].Value);
		}

		[Fact]
		public void RolesAreAddedAndOnlyARoleNotInUseIsDeleted()
		{
			string tag = Tag();
			int slobodna = Insert("INSERT INTO quadero_SVOJSTVA (Kod, NazivSvojstva) VALUES ('S', @p0)", "Slobodna " + tag);
			int zauzeta = Insert("INSERT INTO quadero_SVOJSTVA (Kod, NazivSvojstva) VALUES ('Z', @p0)", "Zauzeta " + tag);
			// The role "Z" is given to a person, so it is in use; "S" is not.
			Insert("INSERT INTO quadero_SUBJEKTI (Prezime, Svojstvo) VALUES (@p0, @p1)", tag, zauzeta);
			Tool("djela", "editSvojstva", f =>
			{
				UltraGrid grid = UI.Find<UltraGrid>(f, "grdSvojstva");
				Control delete = UI.Find<Control>(f, "cmdDelete");
				Click(grid, zauzeta);
				// The delete button follows the current row: disabled for the role in use, enabled
				// for the free one.
				Assert.False(delete.Enabled);
				Click(grid, slobodna);
				Assert.True(delete.Enabled);
				UI.Click(f, "cmdDelete");
			},
			f => Press(f, "Yes"),
			f =>
			{
				UltraGrid grid = UI.Find<UltraGrid>(f, "grdSvojstva");
				// Once the confirmation box is closed, the roles form is again the newest new
				// window, so this step acts on it; the new row is added here.
				UltraGridRow row = grid.DisplayLayout.Bands[0].AddNew();
				row.Cells["Kod"].Value = "N";
				row.Cells["NazivSvojstva"].Value = "Nova " + tag;
				// Moving to another row leaves the new row before OK is clicked.
				Click(grid, zauzeta);
				UI.Click(f, "cmdOK");
			});
			Assert.Null(Scalar("SELECT Kod FROM quadero_SVOJSTVA WHERE SvojstvoID = @p0", slobodna));
			Assert.Equal("Z", Scalar("SELECT Kod FROM quadero_SVOJSTVA WHERE SvojstvoID = @p0", zauzeta));
			Assert.Equal("N", Scalar("SELECT Kod FROM quadero_SVOJSTVA WHERE NazivSvojstva = @p0", "Nova " + tag));
		}

		[Fact]
		public void DuplicatePersonsAreMergedIntoTheChosenOne()
		{
			string tag = Tag();
			int ostaje = Insert("INSERT INTO quadero_SUBJEKTI (Prezime, Ime) VALUES (@p0, 'A')", tag);
			int duplikat = Insert("INSERT INTO quadero_SUBJEKTI (Prezime, Ime) VALUES (@p0, 'B')", tag);
			int djelo = Insert("INSERT INTO quadero_DJELA (NazivDjela) VALUES (@p0)", tag);
			Insert("INSERT INTO quadero_SUBJEKTI_DJELA (SubjektID, SvojstvoID, DjeloID) VALUES (@p0, 1, @p1)", duplikat, djelo);
			// The duplicate is linked to a song and is both editors of a show, so the merge must
			// move all three references.
			int emisija = Insert("INSERT INTO quadero_EMISIJE (Naziv, Pocetak, Zavrsetak, UrednikID, GlavniUrednikID, CompanyID) VALUES (@p0, GETDATE(), GETDATE(), @p1, @p1, 1)", tag, duplikat);

			UltraGrid grid = Browse("subjekti", "frmSubjekti", tag);
			foreach (UltraGridRow row in grid.Rows)
			{
				grid.ActiveRow = row;
				// Raised with no steps, so no dialog is expected; the merge form stays open, and
				// the second call adds the second person to the same form.
				Tool("subjekti", "Sjedinjavanje");
			}
			Form merge = Application.OpenForms["MergeSubjektiForm"];
			UltraGrid subjekti = UI.Find<UltraGrid>(merge, "grdSubjekti");
			Assert.Equal(2, subjekti.Rows.Count);
			foreach (UltraGridRow row in subjekti.Rows)
				if ((int)row.Cells["SubjektID"].Value == ostaje)
					subjekti.ActiveRow = row;
			UI.Find<Button>(merge, "cmdMerge").PerformClick();
			Application.DoEvents();

			Assert.Equal(ostaje, Scalar("SELECT SubjektID FROM quadero_SUBJEKTI_DJELA WHERE DjeloID = @p0", djelo));
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM quadero_EMISIJE WHERE EmisijaID = @p0 AND UrednikID = @p1 AND GlavniUrednikID = @p1", emisija, ostaje));
			Assert.Null(Scalar("SELECT SubjektID FROM quadero_SUBJEKTI WHERE SubjektID = @p0", duplikat));
			// The person browse, still filtered on the tag, now holds one row.
			Assert.Equal(1, grid.Rows.Count);
		}

		[Fact]
		public void TheChooserOfOtherPartsLoadsTheChosenSongAndRefusesAnotherDataSet()
		{
			string naziv = "Pjesma " + Tag();
			int id = Insert("INSERT INTO quadero_DJELA (NazivDjela, Trajanje) VALUES (@p0, 1000)", naziv);
			// The controller is built directly on the program's connection, outside the module
			// view.
			BazaPjesamaModule.Controllers.Djela djela = new BazaPjesamaModule.Controllers.Djela(Context.Connection);
			Library library = new Library();
			int chosen = -1;
			UI.Drive(() => djela.Choose(ref chosen, library), f =>
			{
				UI.SetText(f, "txtTrazilica", naziv);
				UI.Click(f, "cmdOdaberi");
			});
			Assert.Equal(id, chosen);
			Assert.Equal(naziv, library.Djelo.FindByDjeloID(id).NazivDjela);
			// A plain DataSet in place of the Library makes Choose throw with this message.
			Assert.Equal("krivi tip podataka", Assert.Throws<Exception>(() => djela.Choose(ref chosen, new DataSet())).Message);
		}

		[Fact]
		public void DeletingAnAlbumWithSongsIsRefusedAndTold()
		{
			string naziv = "Album " + Tag();
			int album = Insert("INSERT INTO quadero_IZDANJA (Naziv) VALUES (@p0)", naziv);
			Insert("INSERT INTO quadero_DJELA (NazivDjela, IzdanjeID) VALUES (@p0, @p1)", naziv, album);
			// Filtering the albums browse on the name leaves this album as the only row for the
			// delete command.
			Browse("albumi", "frmAlbumi", naziv);
			// The delete is confirmed, then an error box titled "Greška" follows, and the album
			// stays in the table.
			Tool("albumi", "deleteAlbum", f => Press(f, "Yes"), f => { Assert.Equal("Greška", f.Text); Press(f, "OK"); });
			Assert.Equal(naziv, Scalar("SELECT Naziv FROM quadero_IZDANJA WHERE IzdanjeID = @p0", album));
		}

		[Fact]
		public void TheToolsFollowTheUsersKeys()
		{
			string login = "bp" + Tag();
			int user = Insert("INSERT INTO Users (Login) VALUES (@p0)", login);
			// Run through Scalar only for its effect: it gives the new user the single key for
			// adding songs.
			Scalar("INSERT INTO KeyRing (UserID, KeyID) SELECT @p0, KeyID FROM Keys WHERE Name = 'stat_bazapjesama_djelo_new'", user);
			Assert.True(AppFixture.Logon(login, ""));
			try
			{
				Form view = new Modules.ModuleManager().GetModuleForm("Baza pjesama");
				view.Show();
				Application.DoEvents();
				// The view is created after the new user's logon, so its tools show that user's
				// keys: only adding a song is visible.
				UltraToolbarsManager tools = Controller(view).Tools;
				Assert.True(tools.Tools["newPjesma"].SharedProps.Visible);
				Assert.False(tools.Tools["editPjesma"].SharedProps.Visible);
				Assert.False(tools.Tools["deletePjesma"].SharedProps.Visible);
				Assert.False(tools.Tools["editSvojstva"].SharedProps.Visible);
				view.Close();
			}
			finally
			{
				// The administrator logs back on even if an assertion fails, so later tests run as
				// admin.
				Assert.True(AppFixture.Logon("admin", ""));
			}
		}
	}
}
