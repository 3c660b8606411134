/*
 * Runs up to three configured commands from a ProcessusConfiguration in order 1, 2, 3, skipping
 * empty ones. Each command goes whole to cmd with /k and is not awaited, so the launches follow
 * one another without waiting. A failure is logged and the next command still runs.
 */
namespace SolsaNor.TelCIO.Library
{
    using System;
    using System.IO;
    using SolsaNor.TelCIO.Library.Model;

    public class ProcessHelper : BaseClass
    {
        private ProcessusConfiguration config;

        public ProcessHelper(ProcessusConfiguration conf)
        {
            config = conf;
        }

        public void LaunchProcessus()
        {

            if (!string.IsNullOrEmpty(config.Processus1))
            {

                Launch(config.Processus1);
            }

            if (!string.IsNullOrEmpty(config.Processus2))
            {
               
                Launch(config.Processus2);
            }

            if (!string.IsNullOrEmpty(config.Processus3))
            {
             
                Launch(config.Processus3);
            }
        }



        private void Launch(string processusName)
        {
            // With no space, the whole text is the file name and the arguments stay empty.
            // Otherwise the file name is found by probing the disk, and the rest, leading space
            // included, is used only for the log line.
            string fileName = processusName;
            string arguments = "";
            if (processusName.Contains(" "))
            {
                fileName = GetProcessName(processusName);

                arguments = processusName.Substring(fileName.Length);
            }


            try
            {


                log.InfoFormat("Running command {0} {1}", fileName, arguments);

                // A bare file name yields an empty directory, which StartProcess ignores, keeping
                // the current working directory.
                var currentPath =  Path.GetDirectoryName(fileName);

                string args = "/k \"" + processusName + "\"";


                using (var process = ProcessLauncher.StartProcess(@"cmd", args, currentPath, false))
                {

                }

            }
            catch(Exception ex)
            {
                log.Error("Error on executing process: " + processusName, ex);
                
            }

        }

        /// <summary>
        /// Grows a prefix word by word until it names an existing file. For "C:\Program
        /// Files\app.exe -x", "C:\Program" is tested first, then "C:\Program Files\app.exe" matches
        /// and is returned. If no tested prefix exists, the whole rejoined command text is returned
        /// without being tested.
        /// </summary>
        private string GetProcessName(string processusName)
        {
            var globalname = "";
            var words = processusName.Split(' ');

           

            globalname = words[0];
            for (int i = 1; i < words.Length; i++)
            {
                if (File.Exists(globalname))
                {
                    return globalname;
                }

                globalname = globalname + " " + words[i];



            }

            return globalname;

        }
    }
}
