namespace SolsaNor.TelCIO.Tests
{
    using System.IO;
    using Ionic.Zip;
    using SolsaNor.TelCIO.Library;
    using Xunit;

    [Collection("TestRoot")]
    public class UpdaterTelCIOTests
    {
        private readonly Services services;

        public UpdaterTelCIOTests(Services services)
        {
            this.services = services;
        }

        [Fact]
        public void CheckLatestAppReplacesConfigAndUpdaterDistribOnlyWhenANewerVersionIsServed()
        {
            var config = services.Configure();
            var temp = Path.Combine(TestRoot.Root, "_temp");
            if (Directory.Exists(temp)) Directory.Delete(temp, true);
            foreach (var part in new[] { "Config", "UpdaterTelCIO", "UpdaterDistrib", "WindowsService" })
            {
                Directory.CreateDirectory(Path.Combine(TestRoot.Root, part));
                File.WriteAllText(Path.Combine(TestRoot.Root, part, "version.txt"), "3.0.0");
            }

            new ApplicationUpdater(config, "UpdaterTelCIO").CheckLatestApp();
            Assert.False(Directory.Exists(temp));

            using (var zip = new ZipFile())
            {
                zip.AddEntry("Config/version.txt", "3.1.0");
                zip.AddEntry("UpdaterDistrib/version.txt", "3.1.0");
                zip.Save(Path.Combine(services.Data, "app", "TelCIO_3.1.0.zip"));
            }
            try
            {
                new ApplicationUpdater(config, "UpdaterTelCIO").CheckLatestApp();
            }
            finally
            {
                File.Delete(Path.Combine(services.Data, "app", "TelCIO_3.1.0.zip"));
            }

            Assert.Equal("3.1.0", File.ReadAllText(Path.Combine(TestRoot.Root, "Config", "version.txt")));
            Assert.Equal("3.1.0", File.ReadAllText(Path.Combine(TestRoot.Root, "UpdaterDistrib", "version.txt")));
            Assert.Equal("3.0.0", File.ReadAllText(Path.Combine(TestRoot.Root, "UpdaterTelCIO", "version.txt")));
            var backup = Assert.Single(Directory.GetDirectories(temp, "20*"));
            foreach (var part in new[] { "Common", "Config", "UpdaterTelCIO", "UpdaterDistrib", "WindowsService" })
                Assert.True(Directory.Exists(Path.Combine(backup, part)), part);
            Assert.Equal("3.0.0", File.ReadAllText(Path.Combine(backup, "Config", "version.txt")));
        }

        [Fact]
        public void GetTelCIOInfReturnsTheServedVersionId()
        {
            var config = services.Configure();

            Assert.Equal("3.0.0", new ApplicationUpdater(config, "WinForms").GetTelCIOInf().VersionId);
        }
    }
}
