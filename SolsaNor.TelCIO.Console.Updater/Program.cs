/*
 * Runs one update check from the console: it sets up log4net, takes the query mode from the
 * default or a "-queryMode:" argument, loads the full configuration and passes both to an updater
 * that checks for the latest application. The process exits with 0 on success, or with -1 after
 * the exception is logged.
 */
using System;

namespace SolsaNor.TelCIO.Console.Updater {
    public class Program {
        public static int Main(string[] args) {
            log4net.Config.XmlConfigurator.Configure();
            log.Info("Application Start");

            var queryMode = Library.LowLevel.ConsoleUpdaterMode;
            if (args.Length != 0) {
                foreach (var item in args) {
                    // If several such arguments are given, the last one wins. "-queryMode:a:b"
                    // yields "a", and a bare "-queryMode:" sets an empty mode, because split[1] is
                    // then "" rather than null.
                    if (item.StartsWith("-queryMode:")) {
                        var split = item.Split(':');
                        if (split[1] != null)
                            queryMode = split[1];
                    }
                }
            } else {
                queryMode = Library.LowLevel.ConsoleUpdaterMode;
            }

            // Exceptions from loading configuration or from the update check are caught here and
            // turned into exit code -1.
            try {

                var configLoader = new SolsaNor.TelCIO.Library.ConfigurationLoader();
                Library.ApplicationUpdater updater = new Library.ApplicationUpdater(configLoader.GetFullConfiguration(), queryMode);
                updater.CheckLatestApp();

                log.Info("Application End");
                return 0;
            } catch (Exception ex) {
                log.Error("Error on updating", ex);
                return -1;
            }
        }

        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger("TelCIO");
    }
}
