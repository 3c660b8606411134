/*
 * A test fixture that starts three local Python servers on free loopback ports: the web service
 * stub, an aiosmtpd SMTP server and a pyftpdlib FTP server. The stub's example data is copied into
 * a fresh temporary work folder, and the stubs folder is put first on PATH for processes started
 * later. Configure resets Common to the stub's URL and saves a working configuration, and Mails
 * counts delivered messages. Dispose kills the server processes.
 */
namespace SolsaNor.TelCIO.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using SolsaNor.TelCIO.Library;
    using SolsaNor.TelCIO.Library.Model;
    using Xunit;

    /// <summary>
    /// Le remplaçant du service web (stubs/), un serveur SMTP et un serveur FTP sur localhost,
    /// avec une copie des données d'exemple ; Common/ des tests pointe sur ce service.
    /// </summary>
    public class Services : IDisposable
    {
        /// <summary>
        /// The folder two levels above TestRoot.Root.
        /// </summary>
        public static readonly string Repo = Path.GetFullPath(Path.Combine(TestRoot.Root, "..", ".."));
        /// <summary>
        /// A new GUID for each fixture, so separate runs never share a work folder.
        /// </summary>
        public readonly string Work = Path.Combine(Path.GetTempPath(), "telcio-tests-" + Guid.NewGuid().ToString("N"));
        public string Data => Path.Combine(Work, "data");
        /// <summary>
        /// The Mailbox handler stores each message as a file in mail/new, in Maildir layout.
        /// </summary>
        public string MailDir => Path.Combine(Work, "mail", "new");
        public string FtpDir => Path.Combine(Work, "ftp");
        public readonly string ServiceUrl;
        public readonly int SmtpPort, FtpPort;
        private readonly List<Process> servers = new List<Process>();

        public Services()
        {
            Directory.CreateDirectory(FtpDir);
            // Copies the example data from stubs/telcio_data, so the stub service changes only its
            // own copy.
            new BaseClass(Path.Combine(Repo, "SolsaNor.TelCIO.Library", "Common")).DirectoryCopy(Path.Combine(Repo, "stubs", "telcio_data"), Data, true);
            // Entries are joined with ':', the Unix PATH separator.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            var webPort = FreePort();
            SmtpPort = FreePort();
            FtpPort = FreePort();
            // The web stub script gets its port and the data folder as arguments.
            Start(webPort, Path.Combine(Repo, "stubs", "telcio_service.py") + " " + webPort + " " + Data);
            Start(SmtpPort, $"-m aiosmtpd -n -l 127.0.0.1:{SmtpPort} -c aiosmtpd.handlers.Mailbox {Path.Combine(Work, "mail")}");
            Start(FtpPort, $"-m pyftpdlib -i 127.0.0.1 -p {FtpPort} -u ftpuser -P ftppass -d {FtpDir} -w");
            // Set only after all three servers have answered on their ports.
            ServiceUrl = "http://localhost:" + webPort;
        }

        /// <summary>Common/ neuf, l'accès demo et le produit CIOdm configurés (FTP, Processus1, mails), son dossier vide</summary>
        public FullConfiguration Configure(string password = "demo")
        {
            // Common is reset to point at the stub's URL.
            TestRoot.ResetCommon(ServiceUrl);
            // The CIOdm folder is deleted so each test starts with the product's Folder empty.
            if (Directory.Exists(Path.Combine(Work, "CIOdm"))) Directory.Delete(Path.Combine(Work, "CIOdm"), true);
            var config = new ConfigurationLoader("").GetFullConfiguration();
            config.Access = new AccessConfiguration { Id = "demo", Password = password };
            config.Ftp = new FtpConfiguration { IsActive = true, Ip = "127.0.0.1", Port = FtpPort.ToString(), Id = "ftpuser", Password = "ftppass", Type = "Binary", Mode = "PASSIF" };
            // Processus1 creates a marker file in the work folder, which a test can check for.
            config.Processus.Processus1 = "/usr/bin/touch " + Path.Combine(Work, "processus1.done");
            // No SMTP credentials are set.
            config.Mail = new MailConfiguration { To = "client@example.com", Copy = "", ServerName = "127.0.0.1", Port = SmtpPort.ToString(), UserName = "", Password = "", Email = "telcio@example.com" };
            config.Products.Products["CIOdm"] = new AbonnementConfiguration
            {
                ProductName = "CIOdm", Folder = Path.Combine(Work, "CIOdm"), DownloadEnabled = true, Extract = true,
                MailOnSuccess = true, MailObjectOnSuccess = "CIOdm à jour", MailBodyOnSuccess = "ok"
            };
            new ConfigurationSaver("").SaveFull(config);
            return config;
        }

        /// <summary>
        /// Returns zero while the mail/new folder does not exist.
        /// </summary>
        public int Mails() => Directory.Exists(MailDir) ? Directory.GetFiles(MailDir).Length : 0;

        private static int FreePort()
        {
            // Binding port 0 lets the system pick a free port. The listener is stopped at once so
            // the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Polls every 100 ms, up to 100 times (about 10 s), and returns at the first successful
        /// TCP connection. Otherwise it throws with the server's arguments.
        /// </summary>
        private void Start(int port, string arguments)
        {
            servers.Add(Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments) { UseShellExecute = false }));
            for (var i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("Serveur non démarré : " + arguments);
        }

        public void Dispose()
        {
            // Kills each server process without waiting for it to exit.
            foreach (var server in servers) server.Kill();
        }
    }

    /// <summary>
    /// Ties the "TestRoot" collection to one Services instance, created before the collection's
    /// first test and disposed after its last.
    /// </summary>
    [CollectionDefinition("TestRoot")]
    public class TestRootCollection : ICollectionFixture<Services> { }
}
