using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AxDynManager.Library;
using Xunit;

namespace AxDynManager.Tests
{
    /// <summary>Runs AutoUpdate against the feed stand-in of stubs/, reached as the proxy.</summary>
    public class AutoUpdateTests : ProgramTest
    {
        readonly Process feedServer;
        readonly List<string> requests = new List<string>();
        readonly Version programVersion = new Version(1, 0, 0, 5);

        public AutoUpdateTests()
        {
            // Port 0 takes a free port from the system. The listener is stopped at once so the
            // feed server can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/update_feed.py");
            feedServer = Process.Start(new ProcessStartInfo("python3", $"{script} {port} {Path.Combine(Folder, "update.xml")}") { UseShellExecute = false, RedirectStandardError = true });
            // The handler runs on another thread than the test, hence the lock.
            feedServer.ErrorDataReceived += (s, e) => { lock (requests) if (e.Data != null && e.Data.Contains("GET")) requests.Add(e.Data); };
            feedServer.BeginErrorReadLine();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // Blocks until the server accepts connections, so no test reads the feed too early.
            Assert.True(Ui.Pump(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } }));
            Settings(s => s.useAutoUpdate = true);
        }

        public override void Dispose()
        {
            feedServer.Kill();
            base.Dispose();
        }

        void Feed(string root, string version)
        {
            File.WriteAllText(Path.Combine(Folder, "update.xml"), $"<{root}><version>{version}</version><url>http://updates.example/x.zip</url></{root}>");
        }

        /// <summary>
        /// Returns the message texts the call shows.
        /// </summary>
        List<string> CheckUpdate() => Ui.Answer(() => AutoUpdate.CheckUpdate("AxDynManager", programVersion));

        [Fact]
        public void NewerVersionInTheFeedIsOfferedAndAnOlderOneIsNot()
        {
            Feed("AxDynManager", "1.0.1.0");
            Assert.Equal(new[] { "Version 1.0.1.0 of AxDynManager is now available\n Would you like to download it?" }, CheckUpdate());

            Feed("AxDynManager", "1.0.0.4");
            Assert.Empty(CheckUpdate());
        }

        [Fact]
        public void FeedOfAnotherProductOrUnreadableFeedOffersNothing()
        {
            Feed("OtherProduct", "9.0.0.0");
            Assert.Empty(CheckUpdate());

            File.WriteAllText(Path.Combine(Folder, "update.xml"), "no feed here");
            Assert.Empty(CheckUpdate());
            // Both checks still fetched the feed before rejecting it, so exactly two GET lines are
            // logged.
            Assert.True(Ui.Pump(() => requests.Count == 2));
        }

        [Fact]
        public void AutoUpdateOffReadsNoFeed()
        {
            Feed("AxDynManager", "9.0.0.0");
            Settings(s => s.useAutoUpdate = false);

            Assert.Empty(CheckUpdate());
            // With the setting off, the feed is not even requested.
            Assert.Empty(requests);
        }
    }
}
