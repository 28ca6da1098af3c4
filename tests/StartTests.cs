using System;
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
		}

		[Fact]
		public void AdministratorLogsOnAndAWrongPasswordIsRefused()
		{
			Assert.Equal("admin", Context.User.Login);
			Assert.True(Context.User.HasKey("admin_modulekey"));
			Assert.False(AppFixture.Logon("admin", "wrong"));
		}
	}
}
