namespace SolsaNor.TelCIO.WindowsService
{
    using System.ServiceProcess;
    using System.Threading;
    using SolsaNor.TelCIO.Library;

    /// <summary>
    /// Service TelCIOv3 : lance UpdaterTelCIO puis UpdaterDistrib aux heures et jours planifiés
    /// </summary>
    public class TelCIOService : ServiceBase
    {
        /// <summary>
        /// Holding the Timer in a field keeps it from being garbage-collected, which would stop the
        /// daily runs.
        /// </summary>
        private Timer timer;

        public TelCIOService()
        {
            ServiceName = LowLevel.ServiceName;
        }

        protected override void OnStart(string[] args)
        {
            // An exception from GetTimer, such as an unreadable planned time, makes the service
            // fail to start.
            timer = new TimerHelper().GetTimer();
        }

        protected override void OnStop()
        {
            // The field is null if OnStart threw.
            timer?.Dispose();
        }
    }
}
