using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LorroNix.Models;
using Xunit;

// Every test drives the one running site and its database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorroNix.Tests
{
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    // Starts the site through start.sh, as the README does, on free loopback ports with a fresh
    // database, and stops it when the tests are done.
    public sealed class SiteFixture : IDisposable
    {
        public readonly string Root, RunDir, BaseUrl;
        private readonly Process site;

        public SiteFixture()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "start.sh"))) Root = Path.GetDirectoryName(Root);
            RunDir = Path.Combine(Path.GetTempPath(), "lorronix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(RunDir);
            int port = FreePort();
            BaseUrl = "http://127.0.0.1:" + port;

            var start = new ProcessStartInfo("bash", "-c 'exec ./start.sh > \"$RUN_DIR/start.log\" 2>&1'")
            {
                WorkingDirectory = Root,
                UseShellExecute = false
            };
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["FCGI_PORT"] = FreePort().ToString();
            start.EnvironmentVariables["SMTP_PORT"] = FreePort().ToString();
            start.EnvironmentVariables["RUN_DIR"] = RunDir;
            start.EnvironmentVariables["NO_BUILD"] = "1"; // the test build has just built the site
            site = Process.Start(start);

            for (var deadline = DateTime.Now.AddMinutes(3); ; Thread.Sleep(500))
            {
                if (site.HasExited || DateTime.Now > deadline)
                {
                    throw new Exception("The site did not start:\n" + File.ReadAllText(Path.Combine(RunDir, "start.log")));
                }
                try
                {
                    using (var response = (HttpWebResponse)WebRequest.Create(BaseUrl + "/Account/Login").GetResponse())
                    {
                        if (response.StatusCode == HttpStatusCode.OK) break;
                    }
                }
                catch (WebException) { }
            }
        }

        public string Database => Path.Combine(RunDir, "site", "App_Data", "OpenDay.sdf");

        public string MailDir => Path.Combine(RunDir, "mail");

        public ODdataDataContext Data() => new ODdataDataContext("Data Source=" + Database);

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + site.Id).WaitForExit();
            site.WaitForExit(30000);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
