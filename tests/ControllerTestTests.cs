/*
 * Drives the "Proba" program: the product window MainForm, ProizvodForm and KategorijaForm, and
 * the browse and edit dialogs that the Klase and Kategorije controllers open. Tests seed and check
 * rows of test_KLASE, test_KATEGORIJE and test_PROIZVODI through Db's Scalar and Insert. They
 * chain dialogs with UI.Drive, where each step acts on the next form to come up. Names carry a
 * GUID suffix so rows left by other runs never match.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BelveTro;
using BelveTro.Common.UI;
using ControllerTest;
using KalendarNavigator;
using Xunit;
using static Tests.Db;

namespace Tests
{
	/// <summary>
	/// 004's program "Proba": products on its window, categories and classes in their browses and forms.
	/// </summary>
	[Collection("App")]
	public class ControllerTestTests
	{
		static string Unique(string name)
		{
			// For example "Klasa 1a2b3c4d"; the suffix has no quotes, so these names can go into
			// DataTable.Select filters as they are.
			return name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		static void Click(Control parent, string name)
		{
			// For forms the test opened itself and is not driving through UI.Drive.
			UI.Find<Button>(parent, name).PerformClick();
		}

		static T Opened<T>() where T : Form
		{
			// Takes the most recently opened form of that type; with none open, Enumerable.Last
			// throws InvalidOperationException.
			return Application.OpenForms.OfType<T>().Last();
		}

		/// <summary>
		/// Types into a text box and tabs on, so that its binding takes the text.
		/// </summary>
		static void Type(Form form, string name, string text)
		{
			TextBox box = UI.Find<TextBox>(form, name);
			// Focus has to sit on the box first, so that moving to the next control actually
			// leaves it.
			form.ActiveControl = box;
			box.Text = text;
			form.SelectNextControl(box, true, true, true, true);
		}

		[Fact]
		public void ClassIsAddedEditedInItsBrowseAndChosenForANewCategory()
		{
			string klasa = Unique("Klasa"), kategorija = Unique("Kategorija");
			int saved = -1;
			// Add opens KategorijaForm without blocking and calls back with the saved category's
			// ID.
			Kategorije.GetController(Context.Connection).Add(id => saved = id);
			KategorijaForm form = Opened<KategorijaForm>();
			// Steps in order: the browse adds a class named with a trailing "?", edits it back to
			// its plain name, and chooses it for the category form.
			UI.Drive(() => Click(form, "cmdKlasa"),
				b => UI.Click(b, "cmdNovi"),
				k => { Type(k, "txtProizvod", klasa + "?"); UI.Click(k, "cmdSnimi"); },
				b => UI.Click(b, "cmdIzmjeni"),
				k => { Type(k, "txtProizvod", klasa); UI.Click(k, "cmdSnimi"); },
				b => UI.Click(b, "cmdOdaberi"));
			Assert.Equal(klasa, UI.Find<TextBox>(form, "txtKlasa").Text);
			Type(form, "txtKategorija", kategorija);
			Click(form, "cmdSnimi");

			// No row keeps the "?" name, so the edit renamed the row it had added instead of
			// adding another.
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM test_KLASE WHERE Klasa = @p0", klasa + "?"));
			Assert.Equal(saved, Scalar("SELECT KategorijaID FROM test_KATEGORIJE WHERE Kategorija = @p0", kategorija));
			Assert.Equal(klasa, Scalar("SELECT l.Klasa FROM test_KATEGORIJE k JOIN test_KLASE l ON l.KlasaID = k.KlasaID WHERE k.KategorijaID = @p0", saved));
			// Saving closes and disposes the category form.
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void NewProductGetsACategoryAddedAndEditedInItsBrowseAndShowsOnTheWindow()
		{
			string proizvod = Unique("Proizvod"), kategorija = Unique("Kategorija");
			MainForm main = new MainForm();
			main.Show();
			Click(main, "cmdNovi");
			ProizvodForm form = Opened<ProizvodForm>();
			// The product name is typed before the category is picked, so choosing it must not
			// lose the name.
			Type(form, "txtProizvod", proizvod);
			UI.Drive(() => Click(form, "cmdKategorija"),
				b => UI.Click(b, "cmdNovi"),
				k => { Type(k, "txtKategorija", kategorija + "?"); UI.Click(k, "cmdSnimi"); },
				b => UI.Click(b, "cmdIzmjeni"),
				k => { Type(k, "txtKategorija", kategorija); UI.Click(k, "cmdSnimi"); },
				b => UI.Click(b, "cmdOdaberi"));
			Assert.Equal(kategorija, UI.Find<TextBox>(form, "txtKategorija").Text);
			Click(form, "cmdSnimi");

			Assert.Equal(kategorija, Scalar("SELECT k.Kategorija FROM test_PROIZVODI p JOIN test_KATEGORIJE k ON k.KategorijaID = p.KategorijaID WHERE p.Proizvod = @p0", proizvod));
			// The window's grid has reloaded and holds exactly one row for the new product with
			// its category.
			Assert.Single(((DataTable)UI.Find<AsyncDbGrid>(main, "grid").DataSource).Select("Proizvod = '" + proizvod + "' AND Kategorija = '" + kategorija + "'"));
			main.Close();
		}

		[Fact]
		public void ProductIsOpenedWithItsCategoryEditedAndDeletedFromTheWindow()
		{
			string proizvod = Unique("Proizvod"), kategorija = Unique("Kategorija");
			int kategorijaID = Insert("INSERT INTO test_KATEGORIJE (Kategorija) VALUES (@p0)", kategorija);
			int proizvodID = Insert("INSERT INTO test_PROIZVODI (Proizvod, KategorijaID) VALUES (@p0, @p1)", proizvod, kategorijaID);
			MainForm main = new MainForm();
			main.Show();
			AsyncDbGrid grid = UI.Find<AsyncDbGrid>(main, "grid");
			// Selecting the row by ID is what cmdOtvori opens.
			grid.SelectedRowID = proizvodID;
			Click(main, "cmdOtvori");
			ProizvodForm form = Opened<ProizvodForm>();
			Assert.Equal(kategorija, UI.Find<TextBox>(form, "txtKategorija").Text);
			Type(form, "txtProizvod", proizvod + "!");
			Click(form, "cmdSnimi");
			Assert.Equal(proizvod + "!", Scalar("SELECT Proizvod FROM test_PROIZVODI WHERE ProizvodID = @p0", proizvodID));
			Assert.Single(((DataTable)grid.DataSource).Select("Proizvod = '" + proizvod + "!'"));

			// The selection survives the grid's reload after saving, so the delete below acts on
			// the same product.
			Assert.Equal(proizvodID, grid.SelectedRowID);
			Click(main, "cmdObrisi");
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM test_PROIZVODI WHERE ProizvodID = @p0", proizvodID));
			Assert.Empty(((DataTable)grid.DataSource).Select("Proizvod = '" + proizvod + "!'"));
			main.Close();
		}

		[Fact]
		public void ClassOrCategoryInUseIsNotDeletedAndAnUnusedOneIs()
		{
			string used = Unique("Klasa"), unused = Unique("Klasa"), usedKategorija = Unique("Kategorija"), unusedKategorija = Unique("Kategorija");
			int klasaID = Insert("INSERT INTO test_KLASE (Klasa) VALUES (@p0)", used);
			Insert("INSERT INTO test_KLASE (Klasa) VALUES (@p0)", unused);
			int kategorijaID = Insert("INSERT INTO test_KATEGORIJE (Kategorija, KlasaID) VALUES (@p0, @p1)", usedKategorija, klasaID);
			Insert("INSERT INTO test_KATEGORIJE (Kategorija) VALUES (@p0)", unusedKategorija);
			Insert("INSERT INTO test_PROIZVODI (Proizvod, KategorijaID) VALUES (@p0, @p1)", Unique("Proizvod"), kategorijaID);
			string refused = "";
			int id = -1;
			// Choose returns false because the browse is left with cmdOdustani. Deleting the class
			// in use raises a message box, whose text is collected; the unused class is deleted
			// with no message.
			UI.Drive(() => Assert.False(Klase.GetController(Context.Connection).Choose(ref id, new TestData())),
				b => { UI.SetText(b, "txtTrazilica", used); UI.Click(b, "cmdObrisi"); },
				m => { refused += m.Text; m.Close(); },
				b => { UI.SetText(b, "txtTrazilica", unused); UI.Click(b, "cmdObrisi"); },
				b => UI.Click(b, "cmdOdustani"));
			UI.Drive(() => Assert.False(Kategorije.GetController(Context.Connection).Choose(ref id, new TestData())),
				b => { UI.SetText(b, "txtTrazilica", usedKategorija); UI.Click(b, "cmdObrisi"); },
				m => { refused += m.Text; m.Close(); },
				b => { UI.SetText(b, "txtTrazilica", unusedKategorija); UI.Click(b, "cmdObrisi"); },
				b => UI.Click(b, "cmdOdustani"));

			// Each of the two browses refused one delete, so the two message texts are
			// concatenated.
			Assert.Equal("GreškaGreška", refused);
			// Only one of the two classes is left, the one a category uses.
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM test_KLASE WHERE Klasa IN (@p0, @p1)", used, unused));
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM test_KATEGORIJE WHERE Kategorija IN (@p0, @p1)", usedKategorija, unusedKategorija));
			// The category still holds its KategorijaID, so a product using it kept it from being
			// deleted.
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM test_KATEGORIJE WHERE KategorijaID = @p0", kategorijaID));
		}

		[Fact]
		public void MonthNavigatorOnTheWindowSelectsTodayAndTheNextWeek()
		{
			MainForm main = new MainForm();
			main.Show();
			MonthNavigator nav = UI.Find<MonthNavigator>(main, "monthNavigator1");
			Click(nav, "btnToday");
			Assert.Equal(DateTime.Today, nav.MonthView.CalendarInfo.SelectedDateRanges[0].StartDate);
			Click(nav, "btnWeekPlus");
			// ((int)DayOfWeek + 6) % 7 counts days since Monday, so 7 minus it reaches the next
			// Monday. On a Wednesday (3), (3+6)%7 = 2 and 7-2 = 5 days on; on a Monday it is 7
			// days, the following week; on a Sunday (0) it is 1.
			DateTime monday = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);
			Assert.Equal(monday, nav.MonthView.CalendarInfo.SelectedDateRanges[0].StartDate);
			Assert.Equal(monday.AddDays(6), nav.MonthView.CalendarInfo.SelectedDateRanges[0].EndDate);
			main.Close();
		}
	}
}
