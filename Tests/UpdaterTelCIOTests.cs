/*
 * Checks the application self-update. When the served version equals the local one, nothing
 * happens. A newer archive replaces only the folders it contains, after a dated backup of every
 * part. A damaged archive throws without touching the installed files.
 */
namespace SolsaNor.TelCIO.Tests
{
    using System;
    using System.IO;
    using System.Text;
    using Ionic.Zip;
    using Ionic.Zlib;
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
            // The temp folder is removed first, so its absence after the first check shows that no
            // update started.
            if (Directory.Exists(temp)) Directory.Delete(temp, true);
            foreach (var part in new[] { "Config", "UpdaterTelCIO", "UpdaterDistrib", "WindowsService" })
            {
                Directory.CreateDirectory(Path.Combine(TestRoot.Root, part));
                // Each part is set to 3.0.0, the version the service reports, so the first check
                // has nothing to do.
                File.WriteAllText(Path.Combine(TestRoot.Root, part, "version.txt"), "3.0.0");
            }

            new ApplicationUpdater(config, "UpdaterTelCIO").CheckLatestApp();
            Assert.False(Directory.Exists(temp));

            var served = Path.Combine(services.Data, "app", "TelCIO_3.1.0.zip");
            // No compression keeps the entry text as plain bytes in the archive.
            using (var zip = new ZipFile { CompressionLevel = CompressionLevel.None })
            {
                zip.AddEntry("Config/version.txt", "3.1.0");
                zip.AddEntry("UpdaterDistrib/version.txt", "3.1.0");
                zip.Save(served);
            }
            try
            {
                // une archive abîmée : l'extraction échoue au second fichier, rien n'est remplacé
                var good = File.ReadAllBytes(served);
                var bad = (byte[])good.Clone();
                // The last "3.1.0" in the raw bytes is the UpdaterDistrib entry's data; changing
                // one byte there breaks only that entry.
                bad[Encoding.ASCII.GetString(bad).LastIndexOf("3.1.0")] = (byte)'X';
                File.WriteAllBytes(served, bad);
                Assert.ThrowsAny<Exception>(() => new ApplicationUpdater(config, "UpdaterTelCIO").CheckLatestApp());
                Assert.Equal("3.0.0", File.ReadAllText(Path.Combine(TestRoot.Root, "Config", "version.txt")));

                File.WriteAllBytes(served, good);
                new ApplicationUpdater(config, "UpdaterTelCIO").CheckLatestApp();
            }
            finally
            {
                // The served archive is deleted in finally, so later tests see 3.0.0 as the served
                // version again.
                File.Delete(served);
            }

            Assert.Equal("3.1.0", File.ReadAllText(Path.Combine(TestRoot.Root, "Config", "version.txt")));
            Assert.Equal("3.1.0", File.ReadAllText(Path.Combine(TestRoot.Root, "UpdaterDistrib", "version.txt")));
            // UpdaterTelCIO is not in the archive and keeps its version.
            Assert.Equal("3.0.0", File.ReadAllText(Path.Combine(TestRoot.Root, "UpdaterTelCIO", "version.txt")));
            // Exactly one backup folder whose name starts with "20" holds all five parts as they
            // were before the update.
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
