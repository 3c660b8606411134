/*
 * Shared base for the configuration and update classes. Its constructor configures log4net,
 * settles the folder that holds the configuration files and reads the web service address from
 * Common.config. GetWebRequest builds authenticated requests from the fileConfig and QueryMode
 * fields, so a derived class must set both before calling it. GetProxy picks the proxy from that
 * same configuration, and DirectoryCopy is a standalone recursive copy.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.IO;
using SolsaNor.TelCIO.Library.Model;
using log4net.Config;
using log4net;

namespace SolsaNor.TelCIO.Library
{
    public class BaseClass
    {
        protected readonly ILog log = LogManager.GetLogger("TelCIO");
        public string QueryMode;
        public FullConfiguration fileConfig;
        public ConfigurationLoader configLoader;
        public string serviceUrl = string.Empty;
        public string commonPath = string.Empty;

        /// <summary>
        /// With no path, the folder is Common beside the base directory: a base directory of
        /// C:\App\Bin\ gives C:\App\Bin\../Common, which resolves to C:\App\Common. If the
        /// WebServiceUrl key is absent, the indexer returns null and reading its Value throws.
        /// </summary>
        public BaseClass(string path = null)
        {
            XmlConfigurator.Configure();
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            if (!string.IsNullOrEmpty(path)) commonPath = path;
            else
                commonPath = Path.GetFullPath(Path.Combine(baseDir, "../Common"));

            var fileMap = ConfigurationUtility.GetCommonFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            serviceUrl = config.AppSettings.Settings["WebServiceUrl"].Value;
        }

        /// <summary>
        /// Files are copied with overwrite on, so files of the same name in the destination are
        /// replaced. Subfolders are copied only when copySubDirs is true, recursing with the same
        /// flag.
        /// </summary>
        public void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            var dir = new DirectoryInfo(sourceDirName);
            var dirs = dir.GetDirectories();

            if (!dir.Exists) throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);

            if (!Directory.Exists(destDirName)) Directory.CreateDirectory(destDirName);

            var files = dir.GetFiles();
            foreach (var file in files)
            {
                var temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, true);
            }

            if (copySubDirs)
            {
                foreach (var subdir in dirs)
                {
                    var temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        public WebRequest GetWebRequest(string url)
        {
            var request = WebRequest.Create(url);

            // The timeout is in milliseconds, so 100 seconds.
            request.Timeout = 100000;
            request.Headers.Add("TelCIOKey", fileConfig.TelCIOPassport.TelCIOKey);
            request.Headers.Add("TelCIOVersion", fileConfig.TelCIOPassport.TelCIOVersion);
            request.Headers.Add("QueryMode", QueryMode);
            // Basic authentication joins Id and Password with a colon, encodes them as UTF-8, then
            // as Base64: Id u and Password p give the header value Basic dTpw.
            var plainTextBytes = Encoding.UTF8.GetBytes($"{fileConfig.Access.Id}:{fileConfig.Access.Password}".ToCharArray());
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(plainTextBytes));

            var proxy = GetProxy();

            if (proxy != null) request.Proxy = proxy;

            return request;
        }

        /// <summary>
        /// A null result leaves the request's default proxy in place. Type No proxy and an empty Ip
        /// both give null, and IEDefault uses the system proxy. Otherwise Ip is used, with Port
        /// when it parses as an integer: Port 8080 gives WebProxy(Ip, 8080), and a non-numeric Port
        /// gives WebProxy(Ip).
        /// </summary>
        private IWebProxy GetProxy()
        {
            if (fileConfig.Proxy.Type == "No proxy") return null;
            if (fileConfig.Proxy.Type == "IEDefault") return WebRequest.GetSystemWebProxy();
            if (string.IsNullOrEmpty(fileConfig.Proxy.Ip)) return null;

            var port = 0;
            
            var proxy = int.TryParse(fileConfig.Proxy.Port, out port) ? new WebProxy(fileConfig.Proxy.Ip, port) : new WebProxy(fileConfig.Proxy.Ip);

            if (!string.IsNullOrEmpty(fileConfig.Proxy.UserName) && !string.IsNullOrEmpty(fileConfig.Proxy.Password))
                proxy.Credentials = new NetworkCredential(fileConfig.Proxy.UserName, fileConfig.Proxy.Password);

            return proxy;
        }
    }
}
