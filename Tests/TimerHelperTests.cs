/*
 * Runs the update timer and the installed service host end to end in the test folder, and checks
 * that a child process with large output does not hang the launcher. The timer tests write a plan
 * through Plan, start the timer or the service, and then poll log files and the product folder.
 * Whether they pass depends on delays of a few seconds.
 */
namespace SolsaNor.TelCIO.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using SolsaNor.TelCIO.Library;
    using SolsaNor.TelCIO.Library.Model;
    using Xunit;

    [Collection("TestRoot")]
    public class TimerHelperTests
    {
        private readonly Services services;

        public TimerHelperTests(Services services)
        {
            this.services = services;
        }

        /// <summary>
        /// A completed distribution run leaves this archive, so its presence shows that the
        /// consoles ran.
        /// </summary>
        private string Product => Path.Combine(services.Work, "CIOdm", "Latest.zip");

        /// <summary>
        /// Maps today to 1 (Monday) through 7 (Sunday, whose DayOfWeek is 0) and removes that
        /// digit, e.g. on a Wednesday "1234567" gives "124567".
        /// </summary>
        private static string AllDaysButToday => "1234567".Replace(((int)DateTime.Today.DayOfWeek == 0 ? 7 : (int)DateTime.Today.DayOfWeek).ToString(), "");

        private void Plan(DateTime time, string days)
        {
            var config = services.Configure();
            // The time is saved to the second in 24-hour form, because the tests plan only two to
            // four seconds ahead.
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
            var updaterLog = Path.Combine(TestRoot.Root, "Logs", "UpdaterTelCIO.log");
            var distribLog = Path.Combine(TestRoot.Root, "Logs", "UpdaterDistrib.log");
            File.Delete(updaterLog);
            File.Delete(distribLog);

            // The time comes within the six-second wait, but today is not a planned day, so
            // nothing may be downloaded or logged.
            Plan(DateTime.Now.AddSeconds(2), AllDaysButToday);
            using (new TimerHelper().GetTimer())
            {
                Thread.Sleep(6000);
            }
            Assert.False(File.Exists(Product));
            Assert.False(File.Exists(updaterLog));

            Plan(DateTime.Now.AddSeconds(2), "1234567");
            using (new TimerHelper().GetTimer())
            {
                // Polls every 100 ms for at most 600 tries, about 60 s, and stops early once the
                // distrib log reports the end of processing.
                for (var i = 0; i < 600 && !(File.Exists(distribLog) && File.ReadAllText(distribLog).Contains("Fin du traitement.")); i++) Thread.Sleep(100);
                Thread.Sleep(1000); // la fin du tour : la planification relue
            }
            Assert.True(File.Exists(Product));
            Assert.Contains("Application End", File.ReadAllText(updaterLog));
        }

        [Fact]
        public void TheServiceKeepsRunningWhenThePlannedTimeItReadsBackIsUnreadable()
        {
            var service = Path.Combine(TestRoot.Root, "WindowsService");
            new BaseClass(TestRoot.Common).DirectoryCopy(Path.Combine(TestRoot.Root, "..", "WindowsService"), service, true);
            var log = Path.Combine(TestRoot.Root, "Logs", "WindowsService.log");
            File.Delete(log);
            bool Logged(string text) => File.Exists(log) && File.ReadAllText(log).Contains(text);
            Plan(DateTime.Now.AddSeconds(4), AllDaysButToday);

            // Runs the copied service in the foreground, with its lock file in the work folder.
            using (var host = Process.Start(new ProcessStartInfo("mono-service", $"--no-daemon -d:{service} -l:{Path.Combine(services.Work, "service.lock")} Elvivio.TelCIO.WindowsService.exe") { UseShellExecute = false }))
            {
                try
                {
                    // Waits up to about 10 s for the service to log its next run before the plan
                    // is corrupted.
                    for (var i = 0; i < 100 && !Logged("Next Exec"); i++) Thread.Sleep(100);
                    // l'heure relue à la fin du tour est illisible
                    new ConfigurationSaver("").SavePlanTimeConfiguration(new PlanConfiguration { Time = "25:99" });
                    for (var i = 0; i < 100 && !host.HasExited && !Logged("Error on TimerElapsed"); i++) Thread.Sleep(100);
                    // The extra 500 ms leaves time for the process to exit if the error had
                    // brought it down.
                    Thread.Sleep(500);
                    Assert.False(host.HasExited);
                }
                finally
                {
                    // Killing the host in finally keeps a failed assertion from leaving the
                    // service running.
                    if (!host.HasExited) host.Kill();
                }
            }
            Assert.True(Logged("Error on TimerElapsed"));
        }

        [Fact]
        public void StartProcessWaitsForAChildThatWritesMoreThanAPipeHolds()
        {
            // The child writes 300000 bytes to stdout and then 300000 to stderr. Task.Run turns a
            // deadlock into a 30 s timeout instead of a hung test.
            var run = Task.Run(() => ProcessLauncher.StartProcess("/bin/sh", "-c \"head -c 300000 /dev/zero; head -c 300000 /dev/zero >&2\"").ExitCode);

            Assert.True(run.Wait(30000));
            Assert.Equal(0, run.Result);
        }
    }
}
