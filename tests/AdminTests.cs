/*
 * Exercises the user administration dialog of the "Administracija" module and the keys a user ends
 * up with at logon. Each test seeds groups, users, extra keys and denied keys straight into the
 * tables with parameterized SQL on Context.Connection. It then either drives the dialog opened
 * from the module's "korisnici" menu tool and checks its grids tab by tab, or saves through it and
 * logs on as the new users to read Context.User's keys. Tests that log on as someone else log
 * "admin" back on in a finally block, so later tests in the "App" collection still run as the
 * administrator.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using BelveTro;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Modules;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The administration module: user administration from its menu, and the keys a user gets.
	/// </summary>
	[Collection("App")]
	public class AdminTests
	{
		/// <summary>
		/// Scans a fresh ModuleManager's modules on each call. It returns null when none is named
		/// "Administracija", which AUserWithoutTheModuleKeyDoesNotGetTheModule reads as the module
		/// being withheld from the logged-on user.
		/// </summary>
		static IModule AdminModule()
		{
			foreach (IModule module in new ModuleManager().Modules)
				if (module.ModuleName == "Administracija")
					return module;
			return null;
		}

		static void OpenUserAdmin(Action<Form> step)
		{
			IModule module = AdminModule();
			// UI.Drive runs the menu tool's click through the module controller and hands the form
			// it brings up to step.
			UI.Drive(() => module.Controller.RaiseToolClicked(new ToolClickEventArgs(module.MainMenu.Tools["korisnici"], null)), step);
		}

		static int Sql(string sql, params object[] values)
		{
			SqlCommand cmd = new SqlCommand(sql, Context.Connection);
			for (int i = 0; i < values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, values[i]);
			object result = cmd.ExecuteScalar();
			// ExecuteScalar gives null for no row and DBNull for a NULL value, and both become 0;
			// Key therefore returns 0 for a name with no row. Convert.ToInt32 also takes the
			// decimal that SCOPE_IDENTITY() returns.
			return result == null || result is DBNull ? 0 : Convert.ToInt32(result);
		}

		static int Key(string name)
		{
			return Sql("SELECT KeyID FROM Keys WHERE Name = @p0", name);
		}

		static int NewGroup(string name, params string[] keys)
		{
			// The INSERT and SCOPE_IDENTITY() run in one batch, so the id read back is the one
			// this insert made.
			int id = Sql("INSERT INTO Groups (GroupName) VALUES (@p0); SELECT SCOPE_IDENTITY()", name);
			foreach (string key in keys)
				Sql("INSERT INTO GroupKeys (GroupID, KeyID) VALUES (@p0, @p1)", id, Key(key));
			return id;
		}

		static int NewUser(string login, int group)
		{
			// The login goes into both Login and Ime, and the group becomes the user's primary
			// group.
			return Sql("INSERT INTO Users (Login, Ime, PrimaryGroupID) VALUES (@p0, @p0, @p1); SELECT SCOPE_IDENTITY()", login, group);
		}

		static string Unique(string prefix)
		{
			// Eight hex characters of a new GUID follow the prefix, as in "u3f9a0c1d", so logins
			// and group names differ from run to run.
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		static UltraGridRow Row(UltraGrid grid, string column, object value)
		{
			// Equals compares the boxed values, so value must have the cell's own type, such as an
			// int for an int ID column; with no match the result is null and callers that Activate
			// it would throw.
			foreach (UltraGridRow row in grid.Rows)
				if (Equals(row.Cells[column].Value, value))
					return row;
			return null;
		}

		static void ShowTab(Form form, string tabs, int index)
		{
			UI.Find<UltraTabControl>(form, tabs).Tabs[index].Select();
		}

		static string Texts(Form form, string grid, string column)
		{
			List<string> texts = new List<string>();
			// It reads the cells' display Text, not their Value, so an ID column gives the names
			// the grid shows for it.
			foreach (UltraGridRow row in UI.Find<UltraGrid>(form, grid).Rows)
				texts.Add(row.Cells[column].Text);
			return string.Join("|", texts);
		}

		/// <summary>
		/// Adds a row through the grid's add-row, as typed in, and leaves it.
		/// </summary>
		static void AddRow(UltraGrid grid, params object[] columnValues)
		{
			// columnValues must alternate column name and value, so an odd count indexes past the
			// end. UpdateData commits the typed row to the grid's data source.
			UltraGridRow row = grid.DisplayLayout.Bands[0].AddNew();
			for (int i = 0; i < columnValues.Length; i += 2)
				row.Cells[(string)columnValues[i]].Value = columnValues[i + 1];
			grid.UpdateData();
		}

		[Fact]
		public void UserAdministrationShowsEachUsersRolesKeysAndDenials()
		{
			string login = Unique("u");
			// The primary group holds two keys; the user is also put in group 1 and given one
			// extra key and one denied key.
			int group = NewGroup(Unique("g"), "stat_emisije_new", "stat_emisije_edit");
			int user = NewUser(login, group);
			Sql("INSERT INTO UserGroups (UserID, GroupID) VALUES (@p0, 1)", user);
			Sql("INSERT INTO KeyRing (UserID, KeyID) VALUES (@p0, @p1)", user, Key("stat_reklame_spot_new"));
			Sql("INSERT INTO DenyKeyring (UserID, KeyID) VALUES (@p0, @p1)", user, Key("stat_emisije_edit"));
			// Every key in Keys is counted, for comparison with the keys tab's row count.
			int keys = Sql("SELECT COUNT(*) FROM Keys");

			OpenUserAdmin(f =>
			{
				UltraGrid users = UI.Find<UltraGrid>(f, "grdUsers");
				// Activating the user's row is what loads the details and the tabs below for that
				// user.
				Row(users, "Login", login).Activate();
				Assert.Equal(login, UI.Find<Control>(f, "txtLogin").Text);
				Assert.Equal(group, Row(users, "Login", login).Cells["PrimaryGroupID"].Value);
				// In tabUserData, tab 1 lists additional roles, tab 2 additional keys and tab 3
				// denied keys in ultraGrid1, as the asserted texts show.
				ShowTab(f, "tabUserData", 1);
				Assert.Equal("Administratori", Texts(f, "gridDodatneUloge", "GroupID"));
				ShowTab(f, "tabUserData", 2);
				Assert.Equal("Reklame, spotovi: novi", Texts(f, "gridDodatnaPrava", "KeyID"));
				ShowTab(f, "tabUserData", 3);
				Assert.Equal("Emisije: uređivanje", Texts(f, "ultraGrid1", "KeyID"));
				ShowTab(f, "tabMain", 1);
				// Activating the group's row fills GroupsGroupKeys with that group's keys.
				Row(UI.Find<UltraGrid>(f, "gridGrupe"), "GroupID", group).Activate();
				Assert.Equal("Emisije: nova|Emisije: uređivanje", Texts(f, "GroupsGroupKeys", "KeyID"));
				ShowTab(f, "tabMain", 2);
				Assert.Equal(keys, UI.Find<UltraGrid>(f, "gridKeys").Rows.Count);
				// Cancel closes the dialog without saving anything.
				UI.Click(f, "cmdCancel");
			});
		}

		[Fact]
		public void UsersAndRolesAddedOrEditedInTheDialogAreSavedAndTheNextLogonGetsTheirKeys()
		{
			string login = Unique("u"), edited = Unique("u"), role = Unique("g");
			// The user to be edited starts with a primary group of its own that holds no keys.
			NewUser(edited, NewGroup(Unique("g")));
			OpenUserAdmin(f =>
			{
				ShowTab(f, "tabMain", 1);
				UltraGrid roles = UI.Find<UltraGrid>(f, "gridGrupe");
				AddRow(roles, "GroupName", role, "Description", "uloga iz dijaloga");
				// The new role's GroupID is read back after AddRow's UpdateData, and it becomes
				// the primary group of both users below.
				int group = (int)Row(roles, "GroupName", role).Cells["GroupID"].Value;
				AddRow(UI.Find<UltraGrid>(f, "GroupsGroupKeys"), "KeyID", Key("stat_reklame_klijent_new"));
				ShowTab(f, "tabMain", 0);
				UltraGrid users = UI.Find<UltraGrid>(f, "grdUsers");
				AddRow(users, "Login", login, "Ime", "Novi korisnik", "PrimaryGroupID", group);
				// The edited user gets a new name and the new role, and UpdateData commits both
				// edits.
				UltraGridRow row = Row(users, "Login", edited);
				row.Activate();
				row.Cells["Ime"].Value = "Promijenjeno ime";
				row.Cells["PrimaryGroupID"].Value = group;
				users.UpdateData();
				ShowTab(f, "tabUserData", 2);
				// The extra key is added while the edited user's row is active, so only that user
				// is asserted to have it.
				AddRow(UI.Find<UltraGrid>(f, "gridDodatnaPrava"), "KeyID", Key("stat_reklame_spot_new"));
				// OK saves everything entered in the dialog.
				UI.Click(f, "cmdOK");
			});

			try
			{
				Assert.True(AppFixture.Logon(login, ""));
				Assert.Equal("Novi korisnik", Context.User.Name);
				Assert.True(Context.User.HasKey("stat_reklame_klijent_new"));
				// The spot key was given only to the edited user, and the new role holds no
				// "key_admin".
				Assert.False(Context.User.HasKey("stat_reklame_spot_new"));
				Assert.False(Context.User.HasKey("key_admin"));
				Assert.True(AppFixture.Logon(edited, ""));
				Assert.Equal("Promijenjeno ime", Context.User.Name);
				Assert.True(Context.User.HasKey("stat_reklame_klijent_new"));
				Assert.True(Context.User.HasKey("stat_reklame_spot_new"));
			}
			finally
			{
				Assert.True(AppFixture.Logon("admin", ""));
			}
		}

		[Fact]
		public void AUserWithoutTheModuleKeyDoesNotGetTheModule()
		{
			string login = Unique("u");
			// The only key of the user's group is "key_admin".
			NewUser(login, NewGroup(Unique("g"), "key_admin"));
			Assert.NotNull(AdminModule());
			try
			{
				Assert.True(AppFixture.Logon(login, ""));
				Assert.Null(AdminModule());
			}
			finally
			{
				Assert.True(AppFixture.Logon("admin", ""));
			}
		}

		[Fact]
		public void AKeyDeniedToAUserIsNotHisEvenWhenOneOfHisRolesHoldsIt()
		{
			string login = Unique("u");
			// Two groups give four keys, one key comes from KeyRing, and one key from each group
			// is denied, so the assertions cover both a primary-group and an additional-group
			// denial.
			int user = NewUser(login, NewGroup(Unique("g"), "stat_emisije_new", "stat_emisije_edit"));
			Sql("INSERT INTO UserGroups (UserID, GroupID) VALUES (@p0, @p1)", user, NewGroup(Unique("g"), "stat_emisije_delete", "stat_svojstva_edit"));
			Sql("INSERT INTO KeyRing (UserID, KeyID) VALUES (@p0, @p1)", user, Key("stat_reklame_spot_new"));
			Sql("INSERT INTO DenyKeyring (UserID, KeyID) VALUES (@p0, @p1)", user, Key("stat_emisije_edit"));
			Sql("INSERT INTO DenyKeyring (UserID, KeyID) VALUES (@p0, @p1)", user, Key("stat_svojstva_edit"));
			try
			{
				Assert.True(AppFixture.Logon(login, ""));
				Assert.True(Context.User.HasKey("stat_emisije_new"));
				Assert.True(Context.User.HasKey("stat_emisije_delete"));
				Assert.True(Context.User.HasKey("stat_reklame_spot_new"));
				Assert.False(Context.User.HasKey("stat_emisije_edit"));
				Assert.False(Context.User.HasKey("stat_svojstva_edit"));
			}
			finally
			{
				Assert.True(AppFixture.Logon("admin", ""));
			}
		}
	}
}
