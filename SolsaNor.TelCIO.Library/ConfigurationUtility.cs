/*
 * Maps a folder to the two configuration files the library uses, Planification.config and
 * Common.config. Each path is wrapped in an ExeConfigurationFileMap for
 * ConfigurationManager.OpenMappedExeConfiguration.
 */
using System.Configuration;
using System.IO;

namespace SolsaNor.TelCIO.Library
{
    public class ConfigurationUtility
    {
        /// <summary>
        /// Path.Combine only joins the names, so the file need not exist yet: folder C:\App\Common
        /// gives C:\App\Common\Planification.config.
        /// </summary>
        public static string GetConfigFullPathName(string configPath)
        {
            return Path.Combine(configPath, "Planification.config");
        }

        public static string GetCommonFullPathName(string configPath)
        {
            return Path.Combine(configPath, "Common.config");
        }

        internal static ExeConfigurationFileMap GetConfigFileMap(string configPath)
        {
            var fileMap = new ExeConfigurationFileMap
            {
                ExeConfigFilename = GetConfigFullPathName(configPath)
            };
            return fileMap;
        }

        internal static ExeConfigurationFileMap GetCommonFileMap(string configPath)
        {
            var fileMap = new ExeConfigurationFileMap
            {
                ExeConfigFilename = GetCommonFullPathName(configPath)
            };
            return fileMap;
        }
    }
}
