/*
 * Holds shared names for the service, the helper executables and the run modes, plus
 * GetDateLocalVersion, which reports what version is installed in a folder. That method splits the
 * first line of DISTRIB.txt on '|', reads the write time of Latest.zip, and returns both in a
 * tuple. Any failure is only logged at debug level and yields the default tuple.
 */
namespace SolsaNor.TelCIO.Library
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Text.RegularExpressions;

    public static class LowLevel 
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("TelCIO");


        public const string ServiceName = "TelCIOv3";
        public const string ConfigProcessName = "Elvivio.TelCIO.Config";
        public const string ProcessAppConsoleExecutorName = "Elvivio.TelCIO.Console.UpdaterDistrib";
        public const string ProcessAppConsoleUpdaterExeName = @"Elvivio.TelCIO.Console.UpdaterTelCIO.exe";
        public const string ProcessAppConsoleExecutorExeName = @"Elvivio.TelCIO.Console.UpdaterDistrib.exe";

        public const string AppId = "AppTelCIO";
        public const string WinForms = "WinForms";
        public const string WinServiceMode = "WinService";
        public const string ConsoleExecutorMode = "UpdaterDistrib";
        public const string ConsoleUpdaterMode = "UpdaterTelCIO";

      

        /// <summary>
        /// Fourteen digits: four for the year, then two each for month, day, hour, minute and
        /// second.
        /// </summary>
        const string formatDT14 = "yyyyMMddHHmmss";

        /// <summary>
        /// Returns (version date, version name, last update time). A missing file or field leaves
        /// DateTime.MinValue or an empty string in its slot, since new DateTime() equals
        /// DateTime.MinValue.
        /// </summary>
        public static Tuple<DateTime, string, DateTime> GetDateLocalVersion(string productName, string path)
        {
            var result = new Tuple<DateTime,string,DateTime>(DateTime.MinValue, string.Empty, DateTime.MinValue);

            try
            {
                var localVersionDate = new DateTime();
                var localVersionName = string.Empty;
                var lastupdateDate = new DateTime();

                var distribFile = Path.Combine(path, "DISTRIB.txt");

                if (File.Exists(distribFile))
                {
                    using (StreamReader sr = new StreamReader(distribFile))
                    {
                        // An empty file gives a null line, so Split throws and the default tuple
                        // is returned.
                        var line = sr.ReadLine();

                        var aLine = line.Split('|');

                        // Only this product reads a version name from field 6. If its line has
                        // fewer than seven fields, that index throws and the whole result falls
                        // back to defaults, even a date already parsed; for other products fewer
                        // than six fields does the same.
                        if (productName == "CIOdm")
                        {
                            // The regex lets only exactly 14 digits, after trimming, reach
                            // ParseExact. Digits that form no valid date, such as month 13, still
                            // make ParseExact throw, which lands in the catch.
                            if (aLine[5] != null && Regex.IsMatch(aLine[5].Trim(), "^[0-9]{14}$"))
                            {
                                localVersionDate = DateTime.ParseExact(aLine[5].Trim(), formatDT14, CultureInfo.CurrentCulture);
                            }

                            if (aLine[6] != null)
                            {
                                localVersionName = aLine[6];
                            }
                           
                        }
                        else
                        {
                            if (aLine[5] != null && Regex.IsMatch(aLine[5].Trim(), "^[0-9]{14}$"))
                            {
                                localVersionDate = DateTime.ParseExact(aLine[5].Trim(), formatDT14, CultureInfo.CurrentCulture);
                            }
                        }
                        


                        sr.Close();
                    }
                }


                var latestFile = Path.Combine(path, "Latest.zip");


                if (File.Exists(latestFile))
                {

                    // The archive's last write time stands for the last update date; without the
                    // file it stays MinValue.
                    lastupdateDate = File.GetLastWriteTime(latestFile);


                }

                result = new Tuple<DateTime, string, DateTime>(localVersionDate, localVersionName, lastupdateDate);

            }
            catch(Exception ex)
            {
                log.Debug(string.Format("Error on GetDateLocalVersion > {0}", ex.Message));
            }

            return result;



        }

    }
}
