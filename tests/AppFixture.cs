using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BelveTro;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The program as a user has it after setup: the SQL Server stand-in on a free port with an
	/// empty data folder, the database installed by the setup's own installer (DBSetupForm), and
	/// the seeded administrator logged on through Context's logon dialog.
	/// </summary>
	public class AppFixture : IDisposable
	{
		public const string SaPassword = "test-sa";
		public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
		public readonly string DataDir = Path.Combine(Path.GetTempPath(), "radio-tests-" + Guid.NewGuid().ToString("N"));
		public readonly int Port;
		/// <summary>
		/// The state that the installer host keeps from the custom action's Install.
		/// </summary>
		public readonly Hashtable InstallState = new Hashtable();
		readonly Process _server;

		public AppFixture()
		{
			Directory.CreateDirectory(DataDir);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(DataDir, "config"));
			Environment.SetEnvironmentVariable("TEMP", DataDir);
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			_server = Process.Start(new ProcessStartInfo("dotnet",
				$"\"{Path.Combine(Root, "stubs", "SqlServer", "bin", "Debug", "SqlServer.dll")}\" --port {Port} --data \"{DataDir}\" --login sa --password {SaPassword}")
			{ UseShellExecute = false, RedirectStandardOutput = true });
			string line;
			while ((line = _server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening"))
			{
			}
			_server.StandardOutput.BaseStream.CopyToAsync(Stream.Null);

			Install();
			// as MainForm.Main sets them
			Context.ApplicationName = "FireStat";
			Context.ConfigFileName = "FireStat.cfg";
			Context.DbAppRole = "FireStat";
			Context.DbAppRolePassword = "<db-app-role-password>";
			Assert.True(Logon("admin", ""));
		}

		/// <summary>
		/// Runs the setup's custom action the way the installer host does, filling in the wizard.
		/// </summary>
		public void Install()
		{
			UI.Drive(() => new DesignUIP.DBSetup.DBInstaller().Install(InstallState),
				f =>
				{
					UI.SetText(f, "txtServer", "127.0.0.1," + Port);
					UI.SetText(f, "txtUser", "sa");
					UI.SetText(f, "txtPass", SaPassword);
					UI.Click(f, "btnNext");
				},
				f => UI.Click(f, "btnNext"),
				f => UI.Click(f, "btnNext"));
		}

		/// <summary>
		/// Logs on through Context.LogonUser's dialog; a refused logon is cancelled.
		/// </summary>
		public static bool Logon(string login, string password)
		{
			bool result = false;
			UI.Drive(() => result = Context.LogonUser(),
				f =>
				{
					UI.SetText(f, "txtLogin", login);
					UI.SetText(f, "txtPassword", password);
					UI.Click(f, "cmdOK");
					f.BeginInvoke(new MethodInvoker(() =>
					{
						if (f.DialogResult == DialogResult.None)
							UI.Click(f, "cmdCancel");
					}));
				});
			return result;
		}

		public void Dispose()
		{
			try { _server.Kill(); } catch (Exception) { }
			try { Directory.Delete(DataDir, true); } catch (Exception) { }
		}
	}

	[CollectionDefinition("App")]
	public class AppCollection : ICollectionFixture<AppFixture>
	{
	}
}
