using System;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace Tests
{
	/// <summary>
	/// The SMTP server of the program's setting smtp_server (localhost:25): Python's DebuggingServer,
	/// which prints every message it gets. Port 25 may be held by another run for a while.
	/// </summary>
	public sealed class Smtp : IDisposable
	{
		Process _server;
		readonly StringBuilder _mail = new StringBuilder();

		public Smtp()
		{
			for (DateTime end = DateTime.Now.AddMinutes(5); ; Thread.Sleep(2000))
			{
				_server = Process.Start(new ProcessStartInfo("python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:25")
				{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
				_server.OutputDataReceived += (s, e) => { lock (_mail) _mail.AppendLine(e.Data); };
				_server.BeginOutputReadLine();
				_server.BeginErrorReadLine();
				if (!_server.WaitForExit(1000) || DateTime.Now > end)
					return;
			}
		}

		/// <summary>
		/// Everything printed so far, once it holds the text (or after 5 s).
		/// </summary>
		public string Mail(string text)
		{
			for (int i = 0; i < 50 && !ToString().Contains(text); i++)
				Thread.Sleep(100);
			return ToString();
		}

		public override string ToString()
		{
			lock (_mail)
				return _mail.ToString();
		}

		public void Dispose()
		{
			try { _server.Kill(); } catch (Exception) { }
		}
	}
}
