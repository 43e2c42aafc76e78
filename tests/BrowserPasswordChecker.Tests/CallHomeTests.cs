namespace BrowserPasswordChecker.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using BrowserPasswordChecker.CallHome;
    using BrowserPasswordChecker.CallHome.Models;
    using BrowserPasswordChecker.CallHome.Repositories;
    using CallHomeServer;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class CallHomeTests
    {
        private readonly StringWriter serverOutput = new StringWriter();

        /// <summary>
        /// Binding port 0 lets the OS choose an unused port; the probe is stopped so the server can
        /// bind it.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static CallHomeManager Client(int port)
        {
            return new CallHomeManager(new CallHomeSettingsModel { Url = "http://127.0.0.1:" + port + "/", License = new LicenseModel { Key = "TEST-KEY" } });
        }

        private Server Start(int port, int largestBatch = 0)
        {
            return new Server(port, largestBatch, serverOutput);
        }

        [Fact]
        public void ValidateLicenseIsRefused()
        {
            var port = FreePort();
            using (Start(port))
            {
                var client = Client(port);
                var events = string.Empty;
                client.ValidationStarted += (s, e) => events += "started ";
                client.CommunicationError += (s, e) => events += "error ";
                client.ValidationCompleted += (s, e) => events += "completed";

                Assert.False(client.ValidateLicense());
                // Even on refusal the events fire in this order: started, then error, then
                // completed.
                Assert.Equal("started error completed", events);
            }
        }

        [Fact]
        public void SendReportDeliversBothFields()
        {
            var port = FreePort();
            using (Start(port))
            {
                // The timestamp must arrive as the same text, not reformatted as a date.
                Assert.True(Client(port).SendReport(new ScanReportModel { ScannedMachinesTotalCount = 12, Timestamp = "2026-12-13T10:00:00" }));
                Assert.Contains("scanned=12 time=2026-12-13T10:00:00", serverOutput.ToString());
            }
        }

        [Fact]
        public void RemoveLicenseIsRefused()
        {
            var port = FreePort();
            using (Start(port))
            {
                Assert.False(Client(port).RemoveLicense());
            }
        }

        [Fact]
        public void GetBreachInformationHalvesTheBatchOnTimeouts()
        {
            // Three breached domains at positions 5, 50 and 95 are 45 apart, so no batch of 30 or
            // fewer consecutive domains can hold two of them.
            var domains = Enumerable.Range(0, 100).Select(i => "site" + i + ".test").ToArray();
            domains[5] = "mail.example.com";
            domains[50] = "shop.example.net";
            domains[95] = "games.example.com";
            var port = FreePort();
            // With a limit of 30 the server refuses the full 100 with 504, so the client has to
            // retry with smaller batches.
            using (Start(port, 30))
            {
                var client = Client(port);
                int retrievals = 0, removals = 0;
                client.RetrievalStarted += (s, e) => retrievals++;
                client.RemoveStarted += (s, e) => removals++;

                var results = client.GetBreachInformation(domains);

                Assert.Equal(5, results.Length);
                // Results keep the order of the domains given.
                Assert.Equal(new[] { "mail.example.com", "shop.example.net", "games.example.com" }, results.Cast<JArray>().SelectMany(r => r).Select(b => (string)b["domain"]));
                Assert.Equal(7, retrievals);
                // A lookup raises retrieval events only, never removal events.
                Assert.Equal(0, removals);
            }
        }

        [Fact]
        public void GetBreachInformationGivesUpWhenEveryBatchTimesOut()
        {
            var port = FreePort();
            // -1 makes the server time out every query, however small.
            using (Start(port, -1))
            {
                var client = Client(port);
                Exception error = null;
                client.CommunicationError += (s, e) => error = e;

                // Run as a task with a 30-second wait, so a retry loop that never stops fails the
                // test instead of hanging it.
                var lookup = Task.Run(() => client.GetBreachInformation(new[] { "mail.example.com", "shop.example.net" }));

                Assert.True(lookup.Wait(TimeSpan.FromSeconds(30)));
                Assert.Null(lookup.Result);
                // The last error reported is the server's 504.
                Assert.Contains("(504)", error.Message);
            }
        }

        [Fact]
        public void GetBreachInformationGivesNullWithoutDomainsOrServer()
        {
            // No server is started on this port, so any request fails to connect.
            var client = Client(FreePort());
            Exception error = null;
            client.CommunicationError += (s, e) => error = e;

            // An empty list gives null without a request, so no error event is raised.
            Assert.Null(client.GetBreachInformation(new string[0]));
            Assert.Null(error);
            Assert.Null(client.GetBreachInformation(new[] { "mail.example.com" }));
            // The unreachable server gives null and reports the WebException through the event.
            Assert.IsType<WebException>(error);
        }

        [Fact]
        public void SettingsSaveThenLoad()
        {
            var path = Path.GetTempFileName();
            try
            {
                var repository = new CallHomeRepository(path);
                repository.Save(new CallHomeSettingsModel { Url = "http://127.0.0.1:8085/", License = new LicenseModel { Key = "KEY-1" } });

                var settings = repository.Load();

                Assert.Equal("http://127.0.0.1:8085/", settings.Url);
                Assert.Equal("KEY-1", settings.License.Key);
                // The file layout is fixed: root settings, then license, then key.
                Assert.Equal("KEY-1", XDocument.Load(path).Element("settings").Element("license").Element("key").Value);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
