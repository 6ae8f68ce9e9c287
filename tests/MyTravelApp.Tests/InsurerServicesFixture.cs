using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MyTravelApp.Models;
using Xunit;

namespace MyTravelApp.Tests
{
	/// <summary>
	/// Starts the stand-in for the insurer's services (stubs/InsurerServices, built with the tests) on a free
	/// 127.0.0.1 port, points both service addresses of Configuration.Get() at it, and stops it at the end.
	/// Its error output (a line for each dossier it stores) is kept in Log.
	/// </summary>
	public sealed class InsurerServicesFixture : IDisposable
	{
		readonly Process server;
		public readonly string Url;
		public readonly List<string> Log = new List<string>();

		public InsurerServicesFixture()
		{
			// ServiceResult's error path logs through the platform.
			FormsInit.Init();

			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var url = Url = "http://127.0.0.1:" + port;

			// tests/MyTravelApp.Tests/bin/CONFIG/TFM -> stubs/InsurerServices/bin/CONFIG/TFM
			var bin = new DirectoryInfo(AppContext.BaseDirectory);
			var dll = Path.Combine(bin.Parent.Parent.Parent.Parent.Parent.FullName, "stubs", "InsurerServices", "bin", bin.Parent.Name, bin.Name, "InsurerServices.dll");
			server = Process.Start(new ProcessStartInfo("dotnet", new[] { dll, "--urls", url, "--Logging:LogLevel:Default", "Warning" }) { RedirectStandardError = true });
			server.ErrorDataReceived += (s, e) => { lock (Log) Log.Add(e.Data); };
			server.BeginErrorReadLine();
			for (var i = 0; ; i++)
			{
				try { new TcpClient("127.0.0.1", port).Dispose(); break; }
				catch (SocketException) when (i < 300 && !server.HasExited) { Thread.Sleep(100); }
			}

			Configuration.Get().ElmeliaAssistanceUrl = url + "/Services.svc";
			Configuration.Get().AreaPersonaleUrl = url + "/AreaPersonaleProxy.svc";
		}

		public void Dispose()
		{
			server.Kill(true);
			server.WaitForExit();
		}
	}

	[CollectionDefinition("InsurerServices")]
	public class InsurerServicesCollection : ICollectionFixture<InsurerServicesFixture>
	{
	}
}
