/*
 * Runs the distribution updater against the local test services. A first run downloads and
 * installs the configured product, and a second finds nothing new. A damaged file is fetched
 * again, and a wrong password yields only an error mail. Mail counts are taken before a run and
 * compared after it, and uploaded files and sent configurations are read back from the services'
 * folders. Smaller tests cover mail settings, subscriber flags and reading DISTRIB.txt.
 */
namespace SolsaNor.TelCIO.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using SolsaNor.TelCIO.Library;
    using SolsaNor.TelCIO.Library.Model;
    using Xunit;

    [Collection("TestRoot")]
    public class UpdaterDistribTests
    {
        private readonly Services services;

        public UpdaterDistribTests(Services services)
        {
            this.services = services;
        }

        [Fact]
        public void RunExecutionUpdatesTheConfiguredProductThenFindsNothingNew()
        {
            // Configure is called for its effects; the updater is then started by name alone.
            services.Configure();
            var mails = services.Mails();

            var first = new ExecutionHelper("UpdaterDistrib").RunExecution();

            var product = Assert.Single(first);
            Assert.Equal("CIOdm", product.ProductName);
            // Latest.zip comes first, then the numbered deltas in order.
            Assert.Equal(new[] { "Latest.zip", "CIOdm_000001.zip", "CIOdm_000002.zip" }, product.Files.Select(Path.GetFileName));
            var folder = Path.Combine(services.Work, "CIOdm");
            Assert.True(File.Exists(Path.Combine(folder, "DISTRIB.txt")));
            Assert.Contains("Delta 2", File.ReadAllText(Path.Combine(folder, "Delta", "CIOdm_delta.csv")));
            // Sorted before comparing, because GetFiles gives no set order.
            Assert.Equal(new[] { "CIOdm_000001.zip", "CIOdm_000002.zip", "Latest.zip" }, Directory.GetFiles(services.FtpDir).Select(Path.GetFileName).OrderBy(f => f));
            Assert.True(File.Exists(Path.Combine(services.Work, "processus1.done")));
            Assert.Equal(mails + 1, services.Mails());
            var sent = File.ReadAllText(Path.Combine(services.Data, "configurations", "demo.xml"));
            Assert.Contains("CIOdm_ProductFolder", sent);
            // The sent configuration carries the product settings but not the FTP password.
            Assert.DoesNotContain("FtpPassword", sent);

            var second = new ExecutionHelper("UpdaterDistrib").RunExecution();

            // The second run still returns the product, with an empty file list, and sends no
            // further mail.
            Assert.Empty(Assert.Single(second).Files);
            Assert.Equal(mails + 1, services.Mails());
        }

        [Fact]
        public void AFileWhoseChecksumDiffersIsDownloadedAgain()
        {
            services.Configure();
            new ExecutionHelper("UpdaterDistrib").RunExecution();
            var latest = Path.Combine(services.Work, "CIOdm", "Latest.zip");
            // Overwriting Latest.zip changes its checksum, so only that file should come back,
            // matching the served bytes.
            File.WriteAllText(latest, "abîmé");

            var result = new ExecutionHelper("UpdaterDistrib").RunExecution();

            Assert.Equal(new[] { latest }, Assert.Single(result).Files);
            Assert.Equal(File.ReadAllBytes(Path.Combine(services.Data, "products", "CIOdm", "Latest.zip")), File.ReadAllBytes(latest));
        }

        [Fact]
        public void AWrongPasswordSendsTheAuthenticationMailAndDownloadsNothing()
        {
            services.Configure("faux");
            var mails = services.Mails();

            // A rejected password gives no product, no product folder and exactly one new mail.
            Assert.Empty(new ExecutionHelper("UpdaterDistrib").RunExecution());

            Assert.False(Directory.Exists(Path.Combine(services.Work, "CIOdm")));
            Assert.Equal(mails + 1, services.Mails());
            // The mail folder also holds mails from earlier tests, so the last one containing
            // "Erreur" is checked.
            var mail = Directory.GetFiles(services.MailDir).Select(File.ReadAllText).Last(m => m.Contains("Erreur"));
            Assert.Contains("Subject: Elvivio / TelCIO / Erreur", mail);
        }

        [Theory]
        [InlineData("", "25")]
        [InlineData("client@example.com", "port")]
        public void SendMailSendsNothingOnAnIncompleteMailConfiguration(string to, string port)
        {
            // An empty recipient or a port that is not a number must make SendMail return false.
            var mail = new MailConfiguration { To = to, ServerName = "127.0.0.1", Port = port, Email = "telcio@example.com" };

            Assert.False(new MailHelper(mail, new ProductsConfiguration()).SendMail("objet", "corps"));
        }

        [Fact]
        public void SendMailCopiesEveryAddressOfACopyListWithDoubleOrTrailingSpaces()
        {
            // The copy list has a double space between addresses and a trailing space, yet both
            // addresses must appear in the single mail sent.
            var mail = new MailConfiguration { To = "client@example.com", Copy = "copie1@example.com  copie2@example.com ", ServerName = "127.0.0.1", Port = services.SmtpPort.ToString(), Email = "telcio@example.com" };
            var mails = services.Mails();

            Assert.True(new MailHelper(mail, new ProductsConfiguration()).SendMail("copies", "corps"));

            Assert.Equal(mails + 1, services.Mails());
            Assert.Contains(Directory.GetFiles(services.MailDir).Select(File.ReadAllText), m => m.Contains("Subject: copies") && m.Contains("copie1@example.com") && m.Contains("copie2@example.com"));
        }

        [Fact]
        public void GetSubscriberInfoTellsCIOspApartFromCIOdc()
        {
            var subscriber = new DistributionHelper(services.Configure(), "UpdaterDistrib").GetSubscriberInfo();

            Assert.True(subscriber.IsCiodm);
            Assert.True(subscriber.IsCioDc);
            Assert.False(subscriber.IsCiosp);
        }

        [Fact]
        public void GetDateLocalVersionReadsDistribDateAndCIOdmVersionName()
        {
            var folder = Path.Combine(services.Work, "distrib");
            Directory.CreateDirectory(folder);
            // One pipe-separated line, with a yyyyMMddHHmmss date and the version name as its last
            // field.
            File.WriteAllText(Path.Combine(folder, "DISTRIB.txt"), "CIOdm|TelCIO|demo|complet|1|20261201083000|CIOdm_000002\n");

            var ciodm = LowLevel.GetDateLocalVersion("CIOdm", folder);
            // The date is read for any product, but the version name only for CIOdm; CIOdc gets an
            // empty string.
            var other = LowLevel.GetDateLocalVersion("CIOdc", folder);

            Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), ciodm.Item1);
            Assert.Equal("CIOdm_000002", ciodm.Item2);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), other.Item1);
            Assert.Equal(string.Empty, other.Item2);
        }
    }
}
