namespace SolsaNor.TelCIO.Tests
{
    using System;
    using System.IO;
    using System.Threading;
    using SolsaNor.TelCIO.Library;
    using Xunit;

    [Collection("TestRoot")]
    public class TimerHelperTests
    {
        private readonly Services services;

        public TimerHelperTests(Services services)
        {
            this.services = services;
        }

        private string Product => Path.Combine(services.Work, "CIOdm", "Latest.zip");

        private void Plan(DateTime time, string days)
        {
            var config = services.Configure();
            config.Plan.Time = time.ToString("HH:mm:ss");
            config.Plan.Days = days;
            new ConfigurationSaver("").SaveFull(config);
        }

        [Fact]
        public void TheTimerRunsBothConsolesAtThePlannedTimeOnPlannedDaysOnly()
        {
            // les consoles installées à côté de la bibliothèque, comme dans le dossier installé
            var build = Path.Combine(TestRoot.Root, "..");
            foreach (var console in new[] { "UpdaterTelCIO", "UpdaterDistrib" })
                new BaseClass(TestRoot.Common).DirectoryCopy(Path.Combine(build, console), Path.Combine(TestRoot.Root, console), true);
            var today = (int)DateTime.Today.DayOfWeek;
            var updaterLog = Path.Combine(TestRoot.Root, "Logs", "UpdaterTelCIO.log");
            var distribLog = Path.Combine(TestRoot.Root, "Logs", "UpdaterDistrib.log");
            File.Delete(updaterLog);
            File.Delete(distribLog);

            Plan(DateTime.Now.AddSeconds(2), "1234567".Replace((today == 0 ? 7 : today).ToString(), ""));
            using (new TimerHelper().GetTimer())
            {
                Thread.Sleep(6000);
            }
            Assert.False(File.Exists(Product));
            Assert.False(File.Exists(updaterLog));

            Plan(DateTime.Now.AddSeconds(2), "1234567");
            using (new TimerHelper().GetTimer())
            {
                for (var i = 0; i < 600 && !(File.Exists(distribLog) && File.ReadAllText(distribLog).Contains("Fin du traitement.")); i++) Thread.Sleep(100);
                Thread.Sleep(1000); // la fin du tour : la planification relue
            }
            Assert.True(File.Exists(Product));
            Assert.Contains("Application End", File.ReadAllText(updaterLog));
        }
    }
}
