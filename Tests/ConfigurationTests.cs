/*
 * Checks how ConfigurationLoader and ConfigurationSaver work on the planification file of the test
 * Common folder. A full save must reload as an identical object without any password in clear on
 * disk. Loading twice must leave the file's keys unchanged, and each partial save must change only
 * its own values. Every test first resets Common through TestRoot.ResetCommon.
 */
namespace SolsaNor.TelCIO.Tests
{
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Newtonsoft.Json;
    using SolsaNor.TelCIO.Library;
    using SolsaNor.TelCIO.Library.Model;
    using Xunit;

    /// <summary>
    /// In the same collection as the UI tests, so they never run in parallel on the shared Common
    /// files.
    /// </summary>
    [Collection("TestRoot")]
    public class ConfigurationTests
    {
        /// <summary>
        /// The key of every "add" element in document order, duplicates included, so the comparison
        /// also catches reordering or repeated keys.
        /// </summary>
        private static string[] Keys() =>
            XDocument.Load(TestRoot.Planification).Descendants("add").Select(a => (string)a.Attribute("key")).ToArray();

        [Fact]
        public void SaveFullComesBackFromGetFullConfigurationWithPasswordsEncryptedOnDisk()
        {
            TestRoot.ResetCommon();
            var config = new ConfigurationLoader("").GetFullConfiguration();
            config.Access = new AccessConfiguration { Id = "client1", Password = "motdepasse-acces" };
            config.Miscellany.SendConfiguration = true;
            config.Proxy = new ProxyConfiguration { Type = "Manuel", Ip = "proxy.local", Port = "3128", UserName = "puser", Password = "motdepasse-proxy", Domaine = "DOM" };
            config.Plan = new PlanConfiguration { Time = "04:30", Days = "135", ShowUpdateFormAtStart = true };
            config.Ftp = new FtpConfiguration { IsActive = true, Ip = "127.0.0.1", Port = "2121", Id = "fuser", Password = "motdepasse-ftp", Type = "Binary", Mode = "PASSIF" };
            config.Processus = new ProcessusConfiguration { Processus1 = "/bin/true", Processus2 = "", Processus3 = "" };
            config.Mail = new MailConfiguration { To = "a@b.fr", Copy = "c@b.fr", ServerName = "localhost", Port = "2525", UserName = "muser", Password = "motdepasse-mail", Email = "telcio@b.fr" };
            config.Products.Products["CIOdm"] = new AbonnementConfiguration
            {
                ProductName = "CIOdm", Folder = "/tmp/CIOdm", DownloadEnabled = true, Extract = true,
                MailOnSuccess = true, MailObjectOnSuccess = "ok", MailBodyOnSuccess = "corps ok",
                MailOnError = true, MailObjectOnError = "ko", MailBodyOnError = "corps ko"
            };

            new ConfigurationSaver("").SaveFull(config);

            var onDisk = File.ReadAllText(TestRoot.Planification);
            // Every password here contains "motdepasse", so its absence from the raw file shows
            // that none was written in clear, while the product folder is.
            Assert.DoesNotContain("motdepasse", onDisk);
            Assert.Contains("key=\"CIOdm_ProductFolder\" value=\"/tmp/CIOdm\"", onDisk);
            var loaded = new ConfigurationLoader("").GetFullConfiguration();
            // Comparing the JSON forms checks every public property of all nested objects at once,
            // including the CIOdm product.
            Assert.Equal(JsonConvert.SerializeObject(config), JsonConvert.SerializeObject(loaded));
        }

        [Fact]
        public void LoadingKeepsEveryKeyOfPlanification()
        {
            TestRoot.ResetCommon();
            var keys = Keys();

            // Two loads in a row must leave exactly the same keys, in the same order, as the reset
            // file.
            new ConfigurationLoader("").GetFullConfiguration();
            new ConfigurationLoader("").GetFullConfiguration();

            Assert.Equal(keys, Keys());
        }
    
        [Fact]
        public void PassportVersionAndPlanTimeAreSavedAlone()
        {
            TestRoot.ResetCommon();
            var saver = new ConfigurationSaver("");

            saver.SavePassportConfiguration(new TelCIOPassport { TelCIOKey = "cle", TelCIOVersion = "3.1.0" });
            // Only the version changes, so the key "cle" from the previous save must remain.
            saver.SaveTelCIOVersionConfiguration(new TelCIOPassport { TelCIOVersion = "3.2.0" });
            // Only Time is set here, and the test checks that it is saved.
            saver.SavePlanTimeConfiguration(new PlanConfiguration { Time = "03:15" });

            var loaded = new ConfigurationLoader("").GetFullConfiguration();
            Assert.Equal("cle", loaded.TelCIOPassport.TelCIOKey);
            Assert.Equal("3.2.0", loaded.TelCIOPassport.TelCIOVersion);
            Assert.Equal("03:15", loaded.Plan.Time);
            // None of these saves touches serviceUrl, so it keeps the value left by ResetCommon
            // called without an argument.
            Assert.Equal("http://localhost:9", new ConfigurationLoader("").serviceUrl);
        }
    }
}
