// Stand-in for Microsoft SQL Server, written for this project: a small TDS server on 127.0.0.1 that keeps each
// database in a SQLite file and runs the T-SQL it receives there.
// Usage: dotnet SqlServer.dll --port <port> --data <folder> --login <user> --password <password>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
	static class Program
	{
		static int Main(string[] args)
		{
			int port = 1433;
			Catalog.DataDir = "data"; Catalog.Login = "sa"; Catalog.Password = "";
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--data": Catalog.DataDir = args[i + 1]; break;
					case "--login": Catalog.Login = args[i + 1]; break;
					case "--password": Catalog.Password = args[i + 1]; break;
					default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
				}
			}
			Catalog.DataDir = Path.GetFullPath(Catalog.DataDir);
			Directory.CreateDirectory(Catalog.DataDir);
			Catalog.InitFile(Path.Combine(Catalog.DataDir, "master.db"));
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			Console.Out.Flush();
			while (true)
			{
				var client = listener.AcceptTcpClient();
				client.NoDelay = true;
				new Thread(new Session(client).Run) { IsBackground = true }.Start();
			}
		}
	}
}
