/*
 * Runs one copy of the site for the whole test run. The constructor finds the folder holding
 * start.sh, picks free loopback ports and starts the script with a new temporary run folder. It
 * then polls the login page until it answers OK, and adds a first user that it keeps as Staff.
 * Tests open the site's database through Data, and can stop and restart the mail server with
 * MailServerStopped. Dispose stops the mail server started by a restart, if there is one, and then
 * the site.
 */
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
        public readonly USER Staff;  // the first attendee: NO 1, so past the staff gate
        private readonly int smtpPort;
        private readonly Process site;
        private Process mailServer;

        public SiteFixture()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "start.sh"))) Root = Path.GetDirectoryName(Root);
            RunDir = Path.Combine(Path.GetTempPath(), "lorronix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(RunDir);
            int port = FreePort();
            BaseUrl = "http://127.0.0.1:" + port;

            // exec replaces the shell with start.sh, so the started process is the script itself
            // and the TERM sent in Dispose reaches it. Its output goes to start.log under RUN_DIR,
            // which a failed start quotes.
            var start = new ProcessStartInfo("bash", "-c 'exec ./start.sh > \"$RUN_DIR/start.log\" 2>&1'")
            {
                WorkingDirectory = Root,
                UseShellExecute = false
            };
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["FCGI_PORT"] = FreePort().ToString();
            smtpPort = FreePort();
            start.EnvironmentVariables["SMTP_PORT"] = smtpPort.ToString();
            start.EnvironmentVariables["RUN_DIR"] = RunDir;
            start.EnvironmentVariables["NO_BUILD"] = "1"; // the test build has just built the site
            site = Process.Start(start);

            // Polls every 500 ms for up to three minutes. Connection errors while the site starts
            // are swallowed, and an exit or a timeout fails with the start log.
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
            Staff = this.AddUser(name: "Cán Bộ");
        }

        public string Database => Path.Combine(RunDir, "site", "App_Data", "OpenDay.sdf");

        public string MailDir => Path.Combine(RunDir, "mail");

        public ODdataDataContext Data() => new ODdataDataContext("Data Source=" + Database);

        // Stops the mail server that start.sh runs beside the site, and starts it again, as start.sh
        // does, when the returned object is disposed.
        public IDisposable MailServerStopped()
        {
            // The process id comes from the Process made by an earlier restart or, before any
            // restart, from smtp.pid in the run folder.
            Process.Start("kill", "-TERM " + (mailServer?.Id.ToString() ?? File.ReadAllText(Path.Combine(RunDir, "smtp.pid")).Trim())).WaitForExit();
            WaitForMailServer(listening: false);
            return new Restart(this);
        }

        private sealed class Restart : IDisposable
        {
            private readonly SiteFixture site;

            public Restart(SiteFixture site)
            {
                this.site = site;
            }

            public void Dispose()
            {
                // The certificate and key are read from a lorronix-smtp folder under
                // XDG_CONFIG_HOME, or under ~/.config when that variable is unset.
                var certs = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".config"), "lorronix-smtp");
                site.mailServer = Process.Start("/usr/bin/python3", string.Join(" ", Path.Combine(site.Root, "stubs", "smtp-server.py"),
                    site.smtpPort, Path.Combine(certs, "cert.pem"), Path.Combine(certs, "key.pem"), site.MailDir));
                site.WaitForMailServer(listening: true);
            }
        }

        private void WaitForMailServer(bool listening)
        {
            // Probes the SMTP port every 200 ms for up to 30 s. A connection means listening and a
            // refused one means stopped, so the loop returns as soon as the wanted state shows.
            for (var deadline = DateTime.Now.AddSeconds(30); DateTime.Now < deadline; Thread.Sleep(200))
            {
                try
                {
                    using (new TcpClient("127.0.0.1", smtpPort)) { }
                    if (listening) return;
                }
                catch (SocketException)
                {
                    if (!listening) return;
                }
            }
            throw new TimeoutException("The mail server did not " + (listening ? "start" : "stop"));
        }

        public void Dispose()
        {
            if (mailServer != null) Process.Start("kill", "-TERM " + mailServer.Id).WaitForExit();
            Process.Start("kill", "-TERM " + site.Id).WaitForExit();
            site.WaitForExit(30000);
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick an unused port. The listener stops at once so the site
            // can bind that port, which leaves it free but not reserved.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
