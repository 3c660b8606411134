/*
 * Entry point of the console run: it configures log4net from the application config, takes a query
 * mode from a "-queryMode:" argument or the LowLevel default, and passes it to ExecutionHelper,
 * logging the start and end and setting a failure exit code if the run throws.
 */
using System;
using SolsaNor.TelCIO.Library;

namespace SolsaNor.TelCIO.Console.Executor
{
    public class Program
    {
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger("TelCIO");

        public static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            string queryMode = LowLevel.ConsoleExecutorMode;

            if (args.Length > 0)
            {
                // Each matching argument overwrites the mode, so the last "-queryMode:" given
                // wins.
                foreach (string argument in args)
                {
                    if (argument.StartsWith(
                            "-queryMode:"))
                    {
                        // Splitting on every colon keeps only the text between the first and
                        // second colons: "-queryMode:batch" yields "batch", while "-queryMode:a:b"
                        // yields "a".
                        string[] split = argument.Split(new Char[] {':'});
                        if (split[1] != null)
                            queryMode = split[1];
                    }
                }
            }
            else
            {
                queryMode = LowLevel.ConsoleExecutorMode;
            }

            try
            {
                log.Info("Démarrage du traitement.");
                var eh = new ExecutionHelper(queryMode);
                    
                eh.RunExecution(); 
            }
            catch (Exception e)
            {
                log.Error("Error on Console Execution ", e);
                // A non-zero exit code tells the calling process that the run failed; the finally
                // block still logs the end.
                Environment.ExitCode = -1;
            }
            finally
            {
                log.Info("Fin du traitement.");
            }
        }
    }
}
