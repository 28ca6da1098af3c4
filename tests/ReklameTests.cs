/*
 * Drives the ads module as the shell loads it, through its toolbar and menu commands and the
 * dialogs they open. Each step passed to Tool is taken on a dialog opened by the command, and
 * DropDown posts the opening of a combo's list so it happens after the current step. Logovi makes
 * a new active company and imports sample ad logs for it through the log import module, so the
 * Dokaznice and log spot tests run on known plays. A fresh tag on every name keeps each test's
 * rows apart in the shared database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelveTro;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Modules;
using ReklameModule.Data;
using Xunit;
using static Tests.Db;

namespace Tests
{
	/// <summary>
	/// The ads module (012) as the shell loads it: its view with the three tabs and its
	/// "Reklame" menu, on logs imported by the log import module (008).
	/// </summary>
	[Collection("App")]
	public class ReklameTests
	{
		static IModule Module()
		{
			// The module is found by its type among those ModuleManager lists; none found fails
			// the test at once.
			foreach (IModule m in new ModuleManager().Modules)
				if (m is ReklameModule.Reklame)
					return m;
			throw new Exception("no Reklame module");
		}

		/// <summary>
		/// A command of the view or of the menu, clicked as the shell does.
		/// </summary>
		static void Tool(IModule m, string key, params Action<Form>[] steps)
		{
			// A key not among the view's tools is taken from the module's main menu, so view
			// commands and menu commands are clicked the same way.
			ToolBase tool = m.Controller.Tools.Tools.Exists(key) ? m.Controller.Tools.Tools[key] : m.MainMenu.Tools[key];
			UI.Drive(() => m.Controller.RaiseToolClicked(new ToolClickEventArgs(tool, null)), steps);
		}

		/// <summary>
		/// The module with its view shown.
		/// </summary>
		static IModule View()
		{
			IModule m = Module();
			// The tests below call CreateMainForm again to reach this view's private fields and to
			// close it.
			m.CreateMainForm().Show();
			Application.DoEvents();
			return m;
		}

		static void Press(Form f, string text)
		{
			// Only the form's direct controls are searched, and every button with that text is
			// clicked.
			foreach (Control c in f.Controls)
				if (c is Button && c.Text == text)
					((Button)c).PerformClick();
		}

		/// <summary>
		/// Opens the combo's list (F4), once the current step is over.
		/// </summary>
		static void DropDown(Form f, string name)
		{
			Control c = UI.Find<Control>(f, name);
			// BeginInvoke posts the F4 press, so it runs once the current step has returned;
			// OnKeyDown is protected and is called by reflection.
			c.BeginInvoke(new MethodInvoker(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(c, new object[] { new KeyEventArgs(Keys.F4) })));
		}

		/// <summary>
		/// The chooser's step: searches the name and chooses it.
		/// </summary>
		static Action<Form> Choose(string name)
		{
			return UI.On("GenericBrowseForm", f => { UI.SetText(f, "txtTrazilica", name); UI.Click(f, "cmdOdaberi"); });
		}

		static string Tag()
		{
			// Twelve hex digits of a new GUID, put on every name the test creates.
			return Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		/// <summary>
		/// A new active company whose sample logs, with the ad "Mlijeko <tag>" on 6 May and
		/// "Sok <tag>" on 7 May, are imported through the log import module; the ads' folder
		/// is of type "R".
		/// </summary>
		static void Logovi(string tag)
		{
			// The new company becomes the active one, so the imported plays and the Dokaznice
			// query belong to it.
			ActiveCompany.CompanyID = Insert("INSERT INTO master_company (CompanyName) VALUES (@p0)", "Postaja " + tag);
			string folder = Path.Combine(Path.GetTempPath(), "reklame-" + tag);
			Directory.CreateDirectory(folder);
			// Each sample log is copied into a temporary folder of its own, with Mlijeko renamed
			// to carry the tag so its plays are told from other tests' imports.
			foreach (string f in Directory.GetFiles(Path.Combine(AppFixture.Root, "tests", "data", "logs")))
				File.WriteAllText(Path.Combine(folder, Path.GetFileName(f)), File.ReadAllText(f).Replace("Mlijeko", "Mlijeko " + tag));
			File.AppendAllText(Path.Combine(folder, "2024-05-07.log"), "2024-05-07 11:00:00\tStart\t\t20000\tC:\\MEDIA\\REKLAME\\Sok.wav\t\tSok " + tag + "\n");
			// The import module reads the logs from the folder named by this company parameter.
			ActiveCompany.Parameters.SetValue("log_direktoriji", folder);
			Scalar("INSERT INTO log_TypePaths (CompanyID, Path, Type) VALUES (@p0, 'C:\\MEDIA\\REKLAME\\', 'R')", ActiveCompany.CompanyID);
			IModule import = null;
			foreach (IModule m in new ModuleManager().Modules)
				if (m is ImportLogovaModule.ImportLogova)
					import = m;
			// The import command opens its dialog; the first step starts the import and the second
			// closes the form.
			UI.Drive(() => import.Controller.RaiseToolClicked(new ToolClickEventArgs(import.MainMenu.Tools["import"], null)),
				f => UI.Click(f, "cmdImport"), f => UI.Click(f, "cmdClose"));
		}

		[Fact]
		public void AgenciesClientsAndSpotsAreAddedEditedAndDeletedEvenBeforeTheirTabIsOpened()
		{
			string tag = Tag();
			IModule m = View();
			// ValidateChildren runs the dialog's validation, so the typed name is taken before OK.
			Tool(m, "newAgencija", f => { UI.SetText(f, "txtNaziv", "Agencija " + tag); f.ValidateChildren(); UI.Click(f, "cmdOK"); });
			Tool(m, "newKlijent", f => { UI.SetText(f, "txtNaziv", "Klijent " + tag); f.ValidateChildren(); UI.Click(f, "cmdOK"); });
			Tool(m, "newSpot",
				f =>
				{
					UI.SetText(f, "txtNaziv", "Spot " + tag);
					// The masked duration is minutes, seconds and milliseconds: 1 × 60000 + 23456
					// gives the 83456 the query below expects.
					UI.SetText(f, "txtTrajanje", "001:23.456");
					f.ValidateChildren();
					// The client is chosen through its browse form, and the agency through the
					// combo's list, each picked by its tagged name.
					DropDown(f, "cmdKlijent");
				},
				Choose("Klijent " + tag),
				UI.On("SpotForm", f => DropDown(f, "cmbAgencija")),
				Choose("Agencija " + tag),
				UI.On("SpotForm", f => UI.Click(f, "cmdOK")));
			// The join checks that the spot was stored with its client, its agency and its
			// duration at once; a missing link yields no row.
			int spot = (int)Scalar("SELECT s.SpotID FROM reklame_SPOTOVI s JOIN reklame_KLIJENTI k ON k.ClientID = s.ClientID " +
				"JOIN reklame_AGENCIJE a ON a.AgencyID = s.AgencyID WHERE s.SpotTitle = @p0 AND k.ClientName = @p1 AND a.Agency = @p2 AND s.SpotDuration = 83456",
				"Spot " + tag, "Klijent " + tag, "Agencija " + tag);

			// the spot's browse shows the duration as m:ss, its dialog as the mask has it
			Form frmSpotovi = Field<Form>(m.CreateMainForm(), "_frmSpotovi");
			UI.SetText(frmSpotovi, "txtTrazilica", tag);
			UltraGrid grid = UI.Find<UltraGrid>(frmSpotovi, "grid");
			Assert.Equal(1, grid.Rows.Count);
			// The browse drops the milliseconds: 83456 shows as 1:23.
			Assert.Equal("1:23", grid.Rows[0].Cells["SpotDuration"].Value);
			Assert.Equal("Agencija " + tag, grid.Rows[0].Cells["Agencija"].Value);
			// the chosen spot shows its own tab's tools, not those of the other tabs
			Assert.True(m.Controller.Tools.Tools["editSpot"].SharedProps.Visible);
			Assert.False(m.Controller.Tools.Tools["editAgencija"].SharedProps.Visible);
			Tool(m, "editSpot", f =>
			{
				Assert.Equal("001:23.456", UI.Find<Control>(f, "txtTrajanje").Text);
				Assert.Equal("Klijent " + tag, UI.Find<Control>(f, "cmdKlijent").Text);
				// 30 seconds are stored as 30000.
				UI.SetText(f, "txtTrajanje", "000:30.000");
				f.ValidateChildren();
				UI.Click(f, "cmdOK");
			});
			Assert.Equal(30000, Scalar("SELECT SpotDuration FROM reklame_SPOTOVI WHERE SpotID = @p0", spot));

			// The agencies' browse is filtered to the tag, so the edit takes this agency.
			Form frmAgencije = Field<Form>(m.CreateMainForm(), "_frmAgencije");
			UI.SetText(frmAgencije, "txtTrazilica", tag);
			Tool(m, "editAgencija", f => { UI.SetText(f, "txtNaziv", "Nova agencija " + tag); f.ValidateChildren(); UI.Click(f, "cmdOK"); });
			Assert.Equal("Nova agencija " + tag, Scalar("SELECT a.Agency FROM reklame_AGENCIJE a JOIN reklame_SPOTOVI s ON s.AgencyID = a.AgencyID WHERE s.SpotID = @p0", spot));

			// an agency with spots is kept and the user told why
			Tool(m, "deleteAgencija", f => Press(f, "Yes"), f => { Assert.Equal("Greška", f.Text); Press(f, "OK"); });
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM reklame_AGENCIJE WHERE Agency = @p0", "Nova agencija " + tag));

			// No keeps the spot; Yes deletes it, after which the agency has no spot and is deleted
			// as well.
			Tool(m, "deleteSpot", f => Press(f, "No"));
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM reklame_SPOTOVI WHERE SpotID = @p0", spot));
			Tool(m, "deleteSpot", f => Press(f, "Yes"));
			Tool(m, "deleteAgencija", f => Press(f, "Yes"));
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM reklame_SPOTOVI WHERE SpotID = @p0", spot));
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM reklame_AGENCIJE WHERE Agency = @p0", "Nova agencija " + tag));
			// The spots' browse filtered to the tag is empty after the spot is deleted.
			Assert.Equal(0, grid.Rows.Count);
			m.CreateMainForm().Close();
		}

		[Fact]
		public void TheToolsFollowTheUsersKeys()
		{
			string login = "rek" + Tag();
			int user = Insert("INSERT INTO Users (Login) VALUES (@p0)", login);
			// The new user holds one key only, the one for new agencies.
			Scalar("INSERT INTO KeyRing (UserID, KeyID) SELECT @p0, KeyID FROM Keys WHERE Name = 'stat_reklame_agencija_new'", user);
			Assert.True(AppFixture.Logon(login, ""));
			try
			{
				IModule m = View();
				UltraToolbarsManager tools = m.Controller.Tools;
				// Without the spot key its tool is hidden.
				Assert.False(tools.Tools["newSpot"].SharedProps.Visible);
				// the tool opens its tab and shows no dialog
				Tool(m, "editAgencija");
				Assert.True(tools.Tools["newAgencija"].SharedProps.Visible);
				Assert.False(tools.Tools["editAgencija"].SharedProps.Visible);
				Assert.False(tools.Tools["deleteAgencija"].SharedProps.Visible);
				m.CreateMainForm().Close();
			}
			finally
			{
				// The admin logon is restored even if an assert fails, so later tests in the
				// collection run as admin.
				Assert.True(AppFixture.Logon("admin", ""));
			}
		}

		[Fact]
		public void DokazniceShowTheClientsSpotsPlayedInThePeriodAndKeepTheStationOption()
		{
			string tag = Tag();
			Logovi(tag);
			int klijent = Insert("INSERT INTO reklame_KLIJENTI (ClientName) VALUES (@p0)", "Klijent " + tag);
			// Mlijeko belongs to the client and Sok to none, so the client filter leaves Mlijeko
			// alone.
			Insert("INSERT INTO reklame_SPOTOVI (SpotTitle, SpotDuration, ClientID) VALUES (@p0, 30000, @p1)", "Mlijeko " + tag, klijent);
			Insert("INSERT INTO reklame_SPOTOVI (SpotTitle, SpotDuration) VALUES (@p0, 20000)", "Sok " + tag);
			IModule m = Module();
			Tool(m, "Dokaznice",
				f =>
				{
					// The station option starts at index 1.
					Assert.Equal(1, UI.Find<UltraOptionSet>(f, "optCompany").CheckedIndex);
					UI.Find<UltraCalendarCombo>(f, "dteFrom").Value = new DateTime(2024, 5, 1);
					UI.Find<UltraCalendarCombo>(f, "dteTo").Value = new DateTime(2024, 5, 7);
					UI.Find<UltraOptionSet>(f, "opt").CheckedIndex = 1;
					DropDown(f, "cmbKlijent");
				},
				Choose("Klijent " + tag),
				UI.On("DokazniceForm", f => UI.Click(f, "btnGetData")),
				f =>
				{
					DataTable rows = Field<DataSet>(f, "dsDokaznice").Tables["BrowseSpotovi"];
					Assert.Equal(1, rows.Rows.Count);
					// The one row is Mlijeko's play from the sample log, the only play of the
					// client's spot in the period.
					Assert.Equal(new DateTime(2024, 5, 6, 8, 3, 40), rows.Rows[0]["PlaybackTime"]);
					Assert.Equal(1, UI.Find<UltraGrid>(f, "grdLista").Rows.Count);
					ReportDocument report = (ReportDocument)UI.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "crw").ReportSource;
					Assert.IsType<ReklameModule.UI.rptDokaznice>(report);
					Assert.Equal("Klijent " + tag, report.ParameterFields["Tvrtka"].CurrentValues[0].Value);
					Assert.Equal("Postaja " + tag, report.ParameterFields["MasterCompany"].CurrentValues[0].Value);
					// The period's end goes to the report as dd.MM.yyyy.
					Assert.Equal("07.05.2024", report.ParameterFields["To"].CurrentValues[0].Value);
					// The option changed here is stored when the form closes.
					UI.Find<UltraOptionSet>(f, "optCompany").CheckedIndex = 0;
					f.Close();
				});
			// The option is kept as the company parameter DokazniceOption, so the next opening
			// shows 0.
			Assert.Equal(0, ActiveCompany.Parameters.GetValue("DokazniceOption", typeof(int)));
			Tool(m, "Dokaznice", f =>
			{
				Assert.Equal(0, UI.Find<UltraOptionSet>(f, "optCompany").CheckedIndex);
				f.Close();
			});
		}

		[Fact]
		public void EachFilterOfTheDokazniceTakesMinusOneAsNoFilterAndTheLastDayWhole()
		{
			string tag = Tag();
			Logovi(tag);
			int company = ActiveCompany.CompanyID;
			int agencija = Insert("INSERT INTO reklame_AGENCIJE (Agency) VALUES (@p0)", "Agencija " + tag);
			int klijent = Insert("INSERT INTO reklame_KLIJENTI (ClientName) VALUES (@p0)", "Klijent " + tag);
			int mlijeko = Insert("INSERT INTO reklame_SPOTOVI (SpotTitle, SpotDuration, AgencyID) VALUES (@p0, 30000, @p1)", "Mlijeko " + tag, agencija);
			int sok = Insert("INSERT INTO reklame_SPOTOVI (SpotTitle, SpotDuration, ClientID) VALUES (@p0, 20000, @p1)", "Sok " + tag, klijent);
			DataAccess da = new DataAccess(Context.Connection);
			DokazniceDS ds = new DokazniceDS();
			// Each call queries from the 6th up to the given day; -1 for station, spot, agency or
			// client means that filter is not used.
			Func<DateTime, int, int, int, int, int> count = (to, companyID, spotID, agencyID, clientID) =>
			{
				da.GetBrowseSpotovi(ds, new DateTime(2024, 5, 6), to, companyID, spotID, agencyID, clientID);
				return ds.BrowseSpotovi.Rows.Count;
			};
			DateTime may7 = new DateTime(2024, 5, 7);
			// This station played Mlijeko on the 6th and Sok on the 7th, so 2.
			Assert.Equal(2, count(may7, company, -1, -1, -1));
			// all stations: these two among the spots the other tests' stations played
			Assert.True(count(may7, -1, -1, -1, -1) >= 2);
			// Of all stations' rows, exactly those two belong to this test's company.
			Assert.Equal(2, ds.BrowseSpotovi.Select("CompanyID = " + company).Length);
			Assert.Equal(0, count(may7, 1, -1, -1, -1));
			// With the end on the 6th, Mlijeko's play at 08:03 that day still counts, so the last
			// day is taken whole.
			Assert.Equal(1, count(may7.AddDays(-1), company, -1, -1, -1));
			Assert.Equal(1, count(may7, company, sok, -1, -1));
			Assert.Equal("Sok " + tag, ds.BrowseSpotovi[0].SpotTitle);
			// Only Mlijeko has the agency, and only Sok the client.
			Assert.Equal(1, count(may7, company, -1, agencija, -1));
			Assert.Equal("Agencija " + tag, ds.BrowseSpotovi[0].Agency);
			Assert.Equal(1, count(may7, company, -1, -1, klijent));
			Assert.Equal(sok, ds.BrowseSpotovi[0].SpotID);
			// Filters combine: Mlijeko with its own agency gives its one play.
			Assert.Equal(1, count(may7, company, mlijeko, agencija, -1));
		}

		[Fact]
		public void SpotsFromTheLogsAreTheAdsNotYetSpots()
		{
			string tag = Tag();
			Logovi(tag);
			Insert("INSERT INTO reklame_SPOTOVI (SpotTitle) VALUES (@p0)", "Sok " + tag);
			IModule m = View();
			Tool(m, "LogSpotovi", f =>
			{
				// the ads of other tests' logs are deleted from the list
				UltraGrid grid = UI.Find<UltraGrid>(f, "grdSpotovi");
				// Rows are deleted from the end, so a deletion does not shift the rows not yet
				// visited.
				for (int i = grid.Rows.Count - 1; i >= 0; i--)
				{
					UltraGridRow row = grid.Rows[i];
					// Sok is already a spot, so it is not offered.
					Assert.NotEqual("Sok " + tag, row.Cells["SpotTitle"].Value);
					if (!row.Cells["SpotTitle"].Value.Equals("Mlijeko " + tag))
						row.Delete(false);
				}
				// The duration is taken from the log, 30000 for Mlijeko.
				Assert.Equal(30000, grid.Rows[0].Cells["SpotDuration"].Value);
				UI.Click(f, "cmdOK");
			});
			Assert.Equal(30000, Scalar("SELECT SpotDuration FROM reklame_SPOTOVI WHERE SpotTitle = @p0", "Mlijeko " + tag));
			// Sok stays a single spot; the list did not add it again.
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM reklame_SPOTOVI WHERE SpotTitle = @p0", "Sok " + tag));
			m.CreateMainForm().Close();
		}
	}
}
