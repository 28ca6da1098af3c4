/*
 * Checks the installed and started program: the database version the install leaves, what the
 * uninstall state gives back, administrator logon and refusal of a wrong password, and the mailing
 * of an error report that carries the user's explanation.
 */
using System;
using System.Windows.Forms;
using BelveTro;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Install, logon and start of the program.
	/// </summary>
	[Collection("App")]
	public class StartTests
	{
		readonly AppFixture _app;

		public StartTests(AppFixture app)
		{
			_app = app;
		}

		[Fact]
		public void InstallLeavesTheDatabaseAtVersion4()
		{
			Assert.Equal("4", Context.SystemConfig["db_version", typeof(string)]);
			// the state kept for the uninstall does not give the sa password back by itself
			var saved = new DesignUIP.DBSetup.RijndaelCryptography { Key = (byte[])_app.InstallState["key"], IV = (byte[])_app.InstallState["IV"] };
			string conn = "";
			// If decryption throws, Record.Exception takes it and conn keeps its starting value,
			// so a failed decrypt counts as not giving the password back.
			Record.Exception(() => conn = saved.Decrypt((byte[])_app.InstallState["conStr"]));
			Assert.DoesNotContain(AppFixture.SaPassword, conn);
		}

		[Fact]
		public void AdministratorLogsOnAndAWrongPasswordIsRefused()
		{
			Assert.Equal("admin", Context.User.Login);
			Assert.True(Context.User.HasKey("admin_modulekey"));
			Assert.False(AppFixture.Logon("admin", "wrong"));
		}
	

		[Fact]
		public void AnErrorIsReportedByMailWithTheUsersExplanation()
		{
			string text;
			using (var smtp = new Smtp())
			{
				BelveTro.Exceptions.ExceptionHandler.InitializeExceptionHandler("FireStat");
				ActiveCompany.CompanyID = 1;
				var probe = new Form();
				bool failed = false;
				// Only the first paint throws, so the probe form can paint normally after the
				// error report.
				probe.Paint += (s, e) => { if (!failed) { failed = true; throw new InvalidOperationException("probna pogreška"); } };
				// The first step acts only on the report form and waits while the probe form is
				// the newest; the second step then closes the probe to end ShowDialog.
				UI.Drive(() => probe.ShowDialog(),
					UI.On("BugSorryForm", f =>
					{
						Assert.True(f.ClientRectangle.Contains(UI.Find<Control>(f, "cmdOK").Bounds));
						UI.SetText(f, "txtBug", "otvarao sam prozor");
						UI.Click(f, "cmdOK");
					}),
					f => f.Close());
				// Waits up to 5 s for the mail containing "probna".
				text = smtp.Mail("probna");
			}
			Assert.Contains("To: <firestat-bugreport@bugreport.example>", text);
			Assert.Contains("otvarao sam prozor", text);
			Assert.Contains("probna pogre", text);
		}
	}
}
