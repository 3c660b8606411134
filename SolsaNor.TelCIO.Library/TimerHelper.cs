/*
 * Schedules a daily run at the time read from the plan configuration. GetTimer must be called to
 * create the timer. On a matching weekday, each tick runs the updater executable and then the
 * distribution executor, each to completion, then reloads the plan and moves the timer if the
 * configured time changed. Errors inside a tick are logged rather than thrown, so the timer keeps
 * firing.
 */
namespace SolsaNor.TelCIO.Library
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using SolsaNor.TelCIO.Library.Model;

    public class TimerHelper : BaseClass
    {
        private PlanConfiguration planConfig;
        private string currentTime;
        /// <summary>
        /// Created by GetTimer and later moved by TimerElapsed through Change, so GetTimer has to
        /// run before the first tick.
        /// </summary>
        private Timer timer;

       
        public TimerHelper() : base()
        {
            LoadConfiguration();

            // The time text is kept so that each tick can tell whether the reloaded plan has
            // changed it.
            currentTime = planConfig.Time;

            
        }

        private void LoadConfiguration()
        {
            log.Debug(commonPath);
            configLoader = new ConfigurationLoader("");

            planConfig = configLoader.GetPlanConfiguration();
        }

        public Timer GetTimer()
        {

            try
            {
                // A time-only text such as "02:30" converts to that time today; if it has already
                // passed, the first run moves to tomorrow. Example: 02:30 configured at 10:00
                // gives a first run about 16.5 hours later, then one every 24 hours.
                var time = Convert.ToDateTime(currentTime);

                var execTime = (DateTime.Now <= time) ? time : time.AddDays(1);

                timer = new Timer(TimerElapsed, null, execTime - DateTime.Now, TimeSpan.FromHours(24));

                log.Debug(string.Format("Next Exec {0}", execTime.ToString("dd/MM/yyyy HH:mm")));
            }
            catch (Exception ex)
            {

                // Only the inner message is kept; the original exception and its stack trace are
                // not passed on.
                throw new Exception(string.Format("Error on GetTimer > {0}", ex.Message));
            }

            return timer;
        }


        private void TimerElapsed(object state)
        {

            try
            {
                int dow = (int)DateTime.Today.DayOfWeek;

                // DayOfWeek puts Sunday at 0, so mapping it to 7 gives Monday 1 through Sunday 7,
                // the numbering matched against planConfig.Days.
                dow = (dow == 0) ? 7 : dow;



                log.Debug(string.Format("Day {0}", dow.ToString()));


                if (planConfig.Days.Contains(dow.ToString()))
                {
                    var arguments = " -queryMode:" + LowLevel.WinServiceMode;
                    // Two directory levels up from the assembly file: the parent of the folder
                    // holding this library, under which the UpdaterTelCIO and UpdaterDistrib
                    // folders are looked up.
                    var currentPath = Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                    var fileName = Path.Combine(currentPath, "UpdaterTelCIO", LowLevel.ProcessAppConsoleUpdaterExeName);

                    try
                    {
                        log.Debug(string.Format("StartProcess {0} with the following arguments {1}", fileName, arguments));

                        // StartProcess waits here, so the updater ends before the executor starts.
                        // A failure of the first is logged and the second still runs.
                        using (var process = ProcessLauncher.StartProcess(fileName, arguments))
                        {
                            log.Debug(string.Format("Done with the following ExitCode : {0}", process.ExitCode));
                        }

                    }
                    catch (Exception ex)
                    {
                        log.Error(string.Format("Error on starting {0} - {1}", fileName, ex));
                    }



                    fileName = Path.Combine(currentPath, "UpdaterDistrib", LowLevel.ProcessAppConsoleExecutorExeName);

                    try
                    {
                        log.Debug(string.Format("StartProcess {0} with the following arguments {1}", fileName, arguments));
                        using (var process = ProcessLauncher.StartProcess(fileName, arguments))
                        {
                            log.Debug(string.Format("Done with the following ExitCode : {0}", process.ExitCode));
                        }

                    }
                    catch (Exception ex)
                    {
                        log.Error(string.Format("Error on starting {0} - {1}", LowLevel.ProcessAppConsoleExecutorExeName, ex));

                    }
                    
                }

                // The plan is reloaded on every tick, even on a skipped day. Only a non-empty time
                // that differs from the current one reschedules, using the same move-to-tomorrow
                // rule as GetTimer.
                LoadConfiguration();
                if (!string.IsNullOrEmpty(planConfig.Time) && (planConfig.Time != currentTime))
                {

                    currentTime = planConfig.Time;

                    var time = Convert.ToDateTime(currentTime);

                    var execTime = (DateTime.Now <= time) ? time : time.AddDays(1);

                    timer.Change(execTime - DateTime.Now, TimeSpan.FromHours(24));
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error on TimerElapsed > {0}", ex.Message));
            }
        }

    }
}
