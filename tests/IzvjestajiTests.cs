/*
 * Drives the reports module through its shell window on a fresh company per test, and checks the
 * grids, charts and exported reports against known counts. Data seeds a catalogue and logged plays
 * whose totals are known, and View and Tool open the window and raise its toolbar commands.
 * Period, Go and SelectTab stand in for the user on the filter and the tabs, and Cells and Report
 * flatten results into strings the asserts compare. The steps run in order: the data comes first,
 * since the window's combos and grids are filled from the database of the active company.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelveTro;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using IzvjestajiModule;
using Xunit;
using static Tests.Db;

namespace Tests
{
	/// <summary>
	/// The reports module (009) as the shell loads it, on the played log lines of a company of
	/// each test's own: top lists and the airplay of one song, author or editor.
	/// </summary>
	[Collection("App")]
	public class IzvjestajiTests
	{
		/// <summary>
		/// The report period, first and last day; Data places plays on both ends and one second
		/// outside each, so the asserts show how the bounds are taken.
		/// </summary>
		static readonly DateTime Od = new DateTime(2024, 5, 30), Do = new DateTime(2024, 6, 4);

		/// <summary>
		/// The fixture of the "App" collection is only taken, not kept, so its setup is the one
		/// effect of this constructor.
		/// </summary>
		public IzvjestajiTests(AppFixture app)
		{
		}

		/// <summary>
		/// The module's main window from the shell's ModuleManager, shown.
		/// </summary>
		static Form View()
		{
			// The window is looked up by its module name and shown; DoEvents then runs the pending
			// messages, so load handlers have filled the controls before a test touches them.
			Form view = new Modules.ModuleManager().GetModuleForm("Izvještaji");
			view.Show();
			Application.DoEvents();
			return view;
		}

		static void Tool(Form view, string key)
		{
			// The controller is a private field of the view, reached by reflection, and raising
			// its ToolClicked with the toolbar's own tool does what a click on that tool would.
			Modules.ModuleController controller = Field<Modules.ModuleController>(view, "moduleController");
			controller.RaiseToolClicked(new ToolClickEventArgs(controller.Tools.Tools[key], null));
			Application.DoEvents();
		}

		static void Play(string title, string performer, params DateTime[] times)
		{
			// Each time makes one log line through log_ImportItem for the active company, with a
			// path built from the title and the same 180000 the catalogue songs carry.
			foreach (DateTime t in times)
				Scalar("EXEC log_ImportItem @p0, @p1, 200, NULL, 180000, @p2, @p3, @p4", ActiveCompany.CompanyID, t, "C:\\MEDIA\\" + title + ".mp3", performer, title);
		}

		static int Svojstvo(string kod)
		{
			// MIN picks a single ID when a code has several rows; a code with no row yields NULL,
			// which the cast refuses, so the test stops here.
			return (int)Scalar("SELECT MIN(SvojstvoID) FROM quadero_SVOJSTVA WHERE Kod = @p0", kod);
		}

		/// <summary>
		/// The songs of a new active company and their plays: Prva 5 times in the period and once
		/// on each side of it, Druga twice, Treća once. Composers: Xa of Prva and Treća, Za of
		/// Prva, Ya of Druga; Ya also wrote the words of Prva.
		/// </summary>
		class Data
		{
			/// <summary>
			/// Eight hex digits of a new GUID, put on every name and title, so this test's rows are
			/// told apart from those other tests leave in the shared database.
			/// </summary>
			public readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			public readonly int Prva, Druga, Treca, Xa, Ya, Za;

			public Data()
			{
				// The new company becomes the active one before any play is logged, so the exact
				// row lists asserted below count only these plays.
				ActiveCompany.CompanyID = Insert("INSERT INTO master_company (CompanyName) VALUES (@p0)", "Postaja " + Tag);
				Prva = Song("Prva");
				Druga = Song("Druga");
				Treca = Song("Treća");
				Xa = Person("Xa");
				Ya = Person("Ya");
				Za = Person("Za");
				// Role C links Xa to Prva and Treća, Za to Prva and Ya to Druga; role A links Ya
				// to Prva, which a list by role C leaves out.
				Author(Xa, "C", Prva); Author(Xa, "C", Treca); Author(Za, "C", Prva); Author(Ya, "C", Druga); Author(Ya, "A", Prva);
				// Seven plays of Prva: the first instant of Od, three in between and the last
				// second of Do fall inside; one second before Od and the first instant after Do
				// fall outside, so a count of 5 shows the whole last day is taken and nothing
				// more.
				Play("Prva " + Tag, "Izvođač " + Tag, Od, new DateTime(2024, 5, 31, 12, 0, 0), new DateTime(2024, 6, 1, 9, 0, 0),
					new DateTime(2024, 6, 3, 10, 0, 0), Do.AddDays(1).AddSeconds(-1), Od.AddSeconds(-1), Do.AddDays(1));
				Play("Druga " + Tag, "Izvođač " + Tag, new DateTime(2024, 6, 2, 8, 0, 0), new DateTime(2024, 6, 2, 9, 0, 0));
				Play("Treća " + Tag, "Izvođač " + Tag, new DateTime(2024, 6, 4, 8, 0, 0));
				// the same title by another performer is another song, not in the catalogue
				Play("Prva " + Tag, "Netko " + Tag, new DateTime(2024, 6, 2, 8, 0, 0));
			}

			int Song(string naziv)
			{
				// The catalogue title and performer are written as Play logs them, so the log
				// lines match these songs; the line by another performer does not.
				return Insert("INSERT INTO quadero_DJELA (NazivDjela, Izvodjac, Trajanje) VALUES (@p0, @p1, 180000)", naziv + " " + Tag, "Izvođač " + Tag);
			}

			int Person(string prezime)
			{
				// Every person has the first name Ana, so grids show "surname tag Ana".
				return Insert("INSERT INTO quadero_SUBJEKTI (Prezime, Ime) VALUES (@p0, 'Ana')", prezime + " " + Tag);
			}

			void Author(int subjekt, string kod, int djelo)
			{
				// One row links a person to a song in the role whose code is given.
				Scalar("INSERT INTO quadero_SUBJEKTI_DJELA (SubjektID, SvojstvoID, DjeloID) VALUES (@p0, @p1, @p2)", subjekt, Svojstvo(kod), djelo);
			}
		}

		static void Period(Control filter, DateTime od, DateTime @do)
		{
			// Both ends are set on the filter's calendar combos; the query runs only when Go
			// clicks the button.
			UI.Find<UltraCalendarCombo>(filter, "calOd").Value = od;
			UI.Find<UltraCalendarCombo>(filter, "calDo").Value = @do;
		}

		static void Go(Control form, string button)
		{
			// The click runs the button's handler at once; DoEvents lets the grids and chart
			// finish redrawing before the asserts read them.
			UI.Find<Infragistics.Win.Misc.UltraButton>(form, button).PerformClick();
			Application.DoEvents();
		}

		static void SelectTab(Control form, string tabs, string page)
		{
			UltraTabControl tabControl = UI.Find<UltraTabControl>(form, tabs);
			// A tab is chosen through its page's Tab, found by the page's name, as a user's click
			// on the tab header would.
			tabControl.SelectedTab = UI.Find<UltraTabPageControl>(form, page).Tab;
			Application.DoEvents();
		}

		static string Report(Control form)
		{
			ReportDocument report = (ReportDocument)UI.Find<CrystalReportViewer>(form, "crw").ReportSource;
			// The viewer's report is exported to PDF and the stream read as text; the asserts
			// search it for a field label and its value separated by a tab.
			return new StreamReader(report.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ReadToEnd();
		}

		static string Cells(UltraGrid grid, params string[] columns)
		{
			string s = "";
			// Columns of a row are joined by a space and each row ends with ";"; dates print as
			// yyyy-MM-dd, so Rbr 1, title "Prva x" and 5 plays give "1 Prva x 5;".
			foreach (UltraGridRow row in grid.Rows)
				foreach (string c in columns)
					s += (row.Cells[c].Value is DateTime ? ((DateTime)row.Cells[c].Value).ToString("yyyy-MM-dd") : row.Cells[c].Value) + (c == columns[columns.Length - 1] ? ";" : " ");
			return s;
		}

		/// <summary>
		/// Right-clicks the grid's row and picks "Pregled izvođenja".
		/// </summary>
		static void Pregled(Form top, UltraGrid grid, int row)
		{
			// The point to click is 20 pixels in from the row's left edge, at half its height, so
			// it falls inside that row.
			System.Drawing.Rectangle r = ((DataGridView)grid).GetRowDisplayRectangle(row, false);
			// OnMouseDown is protected, so it is called by reflection with a right-button press at
			// that point.
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
				new object[] { new MouseEventArgs(MouseButtons.Right, 1, r.X + 20, r.Y + r.Height / 2, 0) });
			// The menu item is taken from a private field of the form and clicked directly,
			// without the menu being shown.
			Field<MenuItem>(top, "ctxmnuPregled").PerformClick();
			Application.DoEvents();
		}

		[Fact]
		public void TopListCountsThePeriodsPlaysBySongOrByAuthorInTheGridAndTheReport()
		{
			// The company and its plays must exist before View, since the window reads them as it
			// loads.
			Data d = new Data();
			Form view = View();
			Tool(view, "top_lista");
			Assert.Equal(UI.Find<UltraTabPageControl>(view, "tabpTopLista").Tab, UI.Find<UltraTabControl>(view, "tabIzvjestaji").SelectedTab);
			Form top = UI.Find<Form>(view, "TopListaForm");
			// the embedded form keeps its layout inside its tab
			Assert.True(UI.Find<Control>(top, "tabTopLista").Right <= top.ClientSize.Width);
			Control filter = UI.Find<Control>(top, "ctlFilter");
			Period(filter, Od, Do);
			Go(top, "btnGo");
			// Prva counts 5 because the play before Od, the one after Do and the one by another
			// performer are left out; Druga counts 2 and Treća 1.
			Assert.Equal("1 Prva " + d.Tag + " 5;2 Druga " + d.Tag + " 2;3 Treća " + d.Tag + " 1;", Cells(UI.Find<UltraGrid>(top, "grdResultsNaziv"), "Rbr", "NazivDjela", "BrojIzvodjenja"));
			SelectTab(top, "tabTopLista", "tabpReport");
			Assert.IsType<rptTopListaPoNaslovu>(UI.Find<CrystalReportViewer>(top, "crw").ReportSource);
			// The exported report names the active company, so it was run on this test's station.
			Assert.Contains("Postaja\tPostaja " + d.Tag, Report(top));
			SelectTab(top, "tabTopLista", "tabpTablica");

			// by author: each play counts for every composer of the song
			UI.Find<UltraOptionSet>(filter, "optNaslovAutor").CheckedIndex = 1;
			// Role C limits the list to composers, so Ya's words to Prva are not counted.
			UI.Find<UltraCombo>(filter, "cmbTipAutora").Value = Svojstvo("C");
			Go(top, "btnGo");
			UltraGrid autori = UI.Find<UltraGrid>(top, "grdResultsAutor");
			Assert.True(autori.Visible);
			// Each play counts once for each composer of its song: Xa has Prva's 5 and Treća's 1,
			// so 6; Za has Prva's 5; Ya has Druga's 2.
			Assert.Equal("1 Xa " + d.Tag + " Ana 6;2 Za " + d.Tag + " Ana 5;3 Ya " + d.Tag + " Ana 2;", Cells(autori, "Rbr", "Naziv", "BrojIzvodjenja"));
			SelectTab(top, "tabTopLista", "tabpReport");
			Assert.IsType<rptTopListaPoAutoru>(UI.Find<CrystalReportViewer>(top, "crw").ReportSource);
			Assert.Contains("Xa " + d.Tag + " Ana\t6", Report(top));
			view.Close();
		}

		[Fact]
		public void AirplayOfATopListRowByMonthWeekAndDayInTheGridTheChartAndTheReport()
		{
			Data d = new Data();
			Form view = View();
			Tool(view, "top_lista");
			Form top = UI.Find<Form>(view, "TopListaForm");
			Period(UI.Find<Control>(top, "ctlFilter"), Od, Do);
			Go(top, "btnGo");
			// Row 0 is Prva, the top song; its context menu opens the airplay of one item in the
			// window's own tab.
			Pregled(top, UI.Find<UltraGrid>(top, "grdResultsNaziv"), 0);
			Assert.Equal(UI.Find<UltraTabPageControl>(view, "tabpEmitiranjaSingle").Tab, UI.Find<UltraTabControl>(view, "tabIzvjestaji").SelectedTab);

			Form single = UI.Find<Form>(view, "EmitiranjaSingleForm");
			Control filter = UI.Find<Control>(single, "ctlFilter");
			// The song's text is its title, a dash and its performer.
			Assert.Equal("Prva " + d.Tag + " - Izvođač " + d.Tag, UI.Find<Control>(filter, "cmbNaslovAutor").Text);
			UltraGrid grid = UI.Find<UltraGrid>(single, "grdResults");
			UltraComboEditor granulacija = UI.Find<UltraComboEditor>(filter, "cmbGranulacija");
			Go(single, "btnGO");
			// By month, Prva's five plays in the period fall 2 in May and 3 in June, each row
			// dated the first of its month.
			Assert.Equal("2024-05-01 2;2024-06-01 3;", Cells(grid, "Datum", "BrojIzvodjenja"));
			// The editor column is hidden on a report of a song.
			Assert.True(grid.DisplayLayout.Bands[0].Columns["Urednik"].Hidden);
			Dundas.Charting.WinControl.Chart chart = UI.Find<Dundas.Charting.WinControl.Chart>(single, "chtSingle");
			Assert.Equal("IZVOĐENJA DJELA", chart.Titles[0].Text);
			Assert.Equal("Broj izvođenja", chart.Series[0].Name);
			// One point per row of the grid, so two months give two points.
			Assert.Equal(2, chart.Series[0].Points.Count);
			granulacija.SelectedIndex = 1;
			Go(single, "btnGO");
			// Weeks start on Monday: the 30th, 31st and 1st fall in the week of the 27th, giving
			// 3; the 3rd and 4th in the week of the 3rd, giving 2.
			Assert.Equal("2024-05-27 3;2024-06-03 2;", Cells(grid, "Datum", "BrojIzvodjenja"));
			granulacija.SelectedIndex = 2;
			Go(single, "btnGO");
			// By day each play has its own row; days without a play of Prva have none.
			Assert.Equal("2024-05-30 1;2024-05-31 1;2024-06-01 1;2024-06-03 1;2024-06-04 1;", Cells(grid, "Datum", "BrojIzvodjenja"));
			SelectTab(single, "tabResults", "tabpReport");
			Assert.IsType<rptEmitiranjaSinglePoNaslovu>(UI.Find<CrystalReportViewer>(single, "crw").ReportSource);
			Assert.Contains("Podjela\tDanu", Report(single));

			// an author's row: the airplay of the songs of which he holds that role
			top.Show();
			UI.Find<UltraOptionSet>(UI.Find<Control>(top, "ctlFilter"), "optNaslovAutor").CheckedIndex = 1;
			UI.Find<UltraCombo>(UI.Find<Control>(top, "ctlFilter"), "cmbTipAutora").Value = Svojstvo("C");
			Go(top, "btnGo");
			// Row 1 of the author list is Za, after Xa with 6 plays and before Ya with 2.
			Pregled(top, UI.Find<UltraGrid>(top, "grdResultsAutor"), 1);
			Assert.Equal("Za " + d.Tag + " Ana", UI.Find<Control>(filter, "cmbNaslovAutor").Text);
			SelectTab(single, "tabResults", "tabpGrid");
			granulacija.SelectedIndex = 0;
			Go(single, "btnGO");
			// Za composed only Prva, so his monthly counts are Prva's.
			Assert.Equal("2024-05-01 2;2024-06-01 3;", Cells(grid, "Datum", "BrojIzvodjenja"));
			Assert.Equal("IZVOĐENJA AUTORA", chart.Titles[0].Text);
			view.Close();
		}

		/// <summary>
		/// Opens the filter's chooser with a click and picks the row found by the text.
		/// </summary>
		static void Choose(Control filter, string search)
		{
			// The search text is typed into the chooser and the found row taken with its choose
			// button.
			Chooser(filter, f =>
				{
					UI.SetText(f, "txtTrazilica", search);
					UI.Click(f, "cmdOdaberi");
				});
		}

		/// <summary>
		/// Opens the filter's chooser with a click and takes the step on it.
		/// </summary>
		static void Chooser(Control filter, Action<Form> step)
		{
			Control combo = UI.Find<Control>(filter, "cmbNaslovAutor");
			// A left press near the combo's corner opens the chooser; the press and the step on
			// the chooser are handed to UI.Drive together.
			UI.Drive(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo,
				new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }), step);
		}

		[Fact]
		public void TheFilterChoosesTheSongPersonAndRoleAndTheLastReportIsOpenedAgain()
		{
			Data d = new Data();
			Form view = View();
			Tool(view, "pregled_emitiranja");
			// Opening this report stores its number in the user's config, which the next window
			// reads to choose its starting tab.
			Assert.Equal("2", Context.UserConfig.GetValue("last_izvjestaj_module", typeof(string)));
			Control filter = UI.Find<Control>(UI.Find<Form>(view, "EmitiranjaSingleForm"), "ctlFilter");
			FilterControl ctl = (FilterControl)filter;
			Choose(filter, "Druga " + d.Tag);
			// The chosen song's text is title and performer joined by a dash, and its ID is the
			// catalogue row.
			Assert.Equal("Druga " + d.Tag + " - Izvođač " + d.Tag, ctl.ItemText);
			Assert.Equal(d.Druga, ctl.ItemID);
			// a cancelled chooser keeps the song chosen before
			Chooser(filter, f => UI.Click(f, "cmdOdustani"));
			Assert.Equal(d.Druga, ((EmitiranjaSingleFilter)ctl.GetFilter()).DjeloID);

			UI.Find<UltraOptionSet>(filter, "optNaslovAutor").CheckedIndex = 1;
			// Switching to authors clears the item chosen for songs.
			Assert.Equal("", ctl.ItemText);
			UltraCombo svojstva = UI.Find<UltraCombo>(filter, "cmbTipAutora");
			// The role combo already holds a role, so a filter by author is never left without
			// one.
			Assert.NotNull(svojstva.Value);
			svojstva.Value = Svojstvo("A");
			Assert.Equal("Autor teksta (A)", ctl.TipAutoraText);
			Choose(filter, "Ya " + d.Tag);
			Assert.Equal("Ya " + d.Tag + " Ana", ctl.ItemText);
			// The filter hands on the chosen person and the chosen role together.
			Assert.Equal(d.Ya, ((EmitiranjaSingleFilter)ctl.GetFilter()).AutorID);
			Assert.Equal(Svojstvo("A"), ((EmitiranjaSingleFilter)ctl.GetFilter()).TipAutoraID);

			UI.Find<UltraOptionSet>(filter, "optNaslovAutor").CheckedIndex = 2;
			Choose(filter, "Za " + d.Tag);
			// Choosing in the editor mode fills UrednikID instead of AutorID.
			Assert.Equal(d.Za, ((EmitiranjaSingleFilter)ctl.GetFilter()).UrednikID);
			// back to the author: the roles are read again and one is chosen
			UI.Find<UltraOptionSet>(filter, "optNaslovAutor").CheckedIndex = 1;
			Assert.NotNull(svojstva.Value);
			view.Close();

			// the next window opens on that report; the start tab's link chooses the top list
			view = View();
			Assert.Equal(UI.Find<UltraTabPageControl>(view, "tabpEmitiranjaSingle").Tab, UI.Find<UltraTabControl>(view, "tabIzvjestaji").SelectedTab);
			// OnClick is protected, so the start tab's link is clicked by reflection.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(UI.Find<Control>(view, "lblTopLista"), new object[] { EventArgs.Empty });
			Assert.Equal("1", Context.UserConfig.GetValue("last_izvjestaj_module", typeof(string)));
			view.Close();
			// The new window opens on the top list, as the value stored by the link says.
			Assert.Equal(UI.Find<UltraTabPageControl>(view = View(), "tabpTopLista").Tab, UI.Find<UltraTabControl>(view, "tabIzvjestaji").SelectedTab);

			// a top list by editor is refused and not run
			Form top = UI.Find<Form>(view, "TopListaForm");
			UI.Find<UltraOptionSet>(UI.Find<Control>(top, "ctlFilter"), "optNaslovAutor").CheckedIndex = 2;
			// The refusal is a message titled "Info", closed by the step; the query is not run.
			UI.Drive(() => Go(top, "btnGo"), msg => { Assert.Equal("Info", msg.Text); msg.Close(); });
			// Nothing was run, so the title grid stays empty.
			Assert.Equal(0, UI.Find<UltraGrid>(top, "grdResultsNaziv").Rows.Count);
			view.Close();
		}

		/// <summary>
		/// Clicks the option set's item of that text where it shows: wholly inside the set, and the
		/// item found at its own middle.
		/// </summary>
		static void ClickItem(UltraOptionSet set, string text)
		{
			foreach (Control item in set.Controls)
				if (item.Text == text)
				{
					// The item must lie wholly inside the set's client area, and a hit test at its
					// middle must return the item itself, so no other item covers it.
					Assert.True(set.ClientRectangle.Contains(item.Bounds), text + " " + item.Bounds + " outside " + set.ClientRectangle);
					Assert.Same(item, set.GetChildAtPoint(new System.Drawing.Point(item.Left + item.Width / 2, item.Top + item.Height / 2)));
					((RadioButton)item).PerformClick();
					return;
				}
			// No item carries that text, so the test fails with the set's name.
			throw new Exception("no item " + text + " in " + set.Name);
		}

		[Fact]
		public void EachItemOfTheFiltersOptionSetShowsInsideItAndItsClickChoosesTheKindOfReport()
		{
			Form view = View();
			Tool(view, "pregled_emitiranja");
			FilterControl filter = UI.Find<FilterControl>(UI.Find<Form>(view, "EmitiranjaSingleForm"), "ctlFilter");
			// Items are clicked in this order and each must switch the filter to the kind at the
			// same index.
			string[] items = { "Urednik", "Autor", "Naslov" };
			EmitiranjaSingleFilter.Tip_EmitiranjaSingle[] kinds = { EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoUredniku, EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoAutoru, EmitiranjaSingleFilter.Tip_EmitiranjaSingle.PoNaslovu };
			for (int i = 0; i < items.Length; i++)
			{
				ClickItem(UI.Find<UltraOptionSet>(filter, "optNaslovAutor"), items[i]);
				// An item ID is set after the click, so GetFilter has an item to report on.
				filter.ItemID = 1;
				Assert.Equal(kinds[i], ((EmitiranjaSingleFilter)filter.GetFilter()).TipEmitiranjaSingle);
			}
			view.Close();
		}

		[Fact]
		public void AirplayOfAnEditorCountsThePlaysInHisShowsOfTheChosenRole()
		{
			Data d = new Data();
			string emisija = "INSERT INTO quadero_EMISIJE (Naziv, Domaca, Pocetak, Zavrsetak, UrednikID, GlavniUrednikID, CompanyID) VALUES (@p0, 1, @p1, @p2, @p3, @p4, @p5)";
			// Jutro falls on the 1st with Xa as UrednikID and Ya as GlavniUrednikID; Podne on the
			// 3rd swaps them.
			Insert(emisija, "Jutro " + d.Tag, new DateTime(2024, 6, 1, 8, 0, 0), new DateTime(2024, 6, 1, 10, 0, 0), d.Xa, d.Ya, ActiveCompany.CompanyID);
			Insert(emisija, "Podne " + d.Tag, new DateTime(2024, 6, 3, 9, 0, 0), new DateTime(2024, 6, 3, 11, 0, 0), d.Ya, d.Xa, ActiveCompany.CompanyID);
			Form view = View();
			Tool(view, "pregled_emitiranja");
			Form single = UI.Find<Form>(view, "EmitiranjaSingleForm");
			FilterControl filter = UI.Find<FilterControl>(single, "ctlFilter");
			UI.Find<UltraOptionSet>(filter, "optNaslovAutor").CheckedIndex = 2;
			// The editor is set straight on the filter, without the chooser.
			filter.ItemID = d.Xa;
			filter.ItemText = "Xa " + d.Tag;
			Period(filter, Od, Do);
			// Index 2 counts by day, so each show's play gives its own row.
			UI.Find<UltraComboEditor>(filter, "cmbGranulacija").SelectedIndex = 2;
			UltraGrid grid = UI.Find<UltraGrid>(single, "grdResults");
			UltraComboEditor uloga = UI.Find<UltraComboEditor>(filter, "cmbTipUrednika");
			// Role 0 finds only Podne, where Xa is GlavniUrednikID, holding Prva's play on the
			// 3rd; role 1 only Jutro, holding the play on the 1st; role 2 both; Druga's plays on
			// the 2nd fall in no show.
			string[] expected = { "2024-06-03 1;", "2024-06-01 1;", "2024-06-01 1;2024-06-03 1;" };
			for (int i = 0; i < 3; i++)
			{
				uloga.SelectedIndex = i;
				Go(single, "btnGO");
				Assert.Equal(expected[i], Cells(grid, "Datum", "BrojIzvodjenja"));
			}
			// On a report of an editor the column shows, with the editor's full name.
			Assert.False(grid.DisplayLayout.Bands[0].Columns["Urednik"].Hidden);
			Assert.Equal("Xa " + d.Tag + " Ana", grid.Rows[0].Cells["Urednik"].Value);
			SelectTab(single, "tabResults", "tabpReport");
			Assert.IsType<rptEmitiranjaSinglePoUredniku>(UI.Find<CrystalReportViewer>(single, "crw").ReportSource);
			// The report names the last role chosen, index 2 of the loop.
			Assert.Contains("TipUrednika\tSvi urednici", Report(single));
			view.Close();
		}
	}
}
