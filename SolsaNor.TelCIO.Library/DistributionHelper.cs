/*
 * Talks to a remote distribution service over HTTP to fetch subscriber details, push the local
 * configuration, download product files and install application updates. UpdateProduct first saves
 * the product's Update.xml manifest and reads each file's folder, name and hash from it. It then
 * handles every file that is absent or whose MD5 differs, re-checks all files, and runs the
 * download pass once more before failing. Downloaded archives are written as zips and, when the
 * product's Extract flag is set, unpacked into the product folder. UpdateApp downloads an
 * application package into a "_temp" folder beside the install, backs up several install folders,
 * stops two named processes and copies the new Config and UpdaterDistrib folders over the
 * installed ones.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using SolsaNor.TelCIO.Library.Model;
using SolsaNor.TelCIO.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

namespace SolsaNor.TelCIO.Library
{
    /// <summary>
    /// Every request is built through GetWebRequest on serviceUrl. Product folders and flags are
    /// looked up by product name in fileConfig.Products.Products; ExecutionHelper calls
    /// UpdateProduct only for names it has already found there.
    /// </summary>
    public class DistributionHelper : BaseClass
    {
        /// <summary>
        /// The configuration and query mode are only stored here; nothing is fetched until a public
        /// method runs.
        /// </summary>
        public DistributionHelper(FullConfiguration config, string queryMode) : base() {
            this.fileConfig = config;
            this.QueryMode = queryMode;
        }

        #region public functions

        /// <summary>
        /// Sauvegarde de la configuration sur le nuage
        /// </summary>
        /// <param name="configuration"></param>
        public void SendConfiguration(string configuration)
        {
            WebRequest webRequest = GetWebRequest(serviceUrl + "/api/user/SendConfiguration");
            webRequest.Method = "POST";
            // ContentLength is set from the UTF-8 byte count rather than the string length, so
            // multibyte characters are counted correctly.
            byte[] byteArray = Encoding.UTF8.GetBytes(configuration);
            webRequest.ContentType = "application/xml";
            webRequest.ContentLength = byteArray.Length;
            Stream dataStream = webRequest.GetRequestStream();
            dataStream.Write(byteArray, 0, byteArray.Length);
            dataStream.Close();
            // Only the response is awaited inside the try, so an error status is logged and not
            // passed on. Errors while opening or writing the request stream above are not caught
            // here and reach the caller.
            try
            {
                WebResponse response = webRequest.GetResponse();
                response.Close();
            }
            catch (Exception ex)
            {
                log.Error("Error on sending configuration", ex);
            }
        }

        /// <summary>
        /// Récupération informations sur utilisateur sur le nuage
        /// </summary>
        /// <returns>userSubscriber</returns>
        public UserSubscriber GetSubscriberInfo()
        {
            UserSubscriber userSubscriber = null;
            try
            {
                // Sets TLS 1.2 on the process-wide ServicePointManager before the request, which
                // also applies to every later request made by this process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                WebRequest webRequest = GetWebRequest(serviceUrl + "/api/user/GetUserInfo");

                try
                {
                    WebResponse response = webRequest.GetResponse();
                    string jsonData;
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        jsonData = reader.ReadToEnd();
                    }
                    // The JSON body is mapped to UserSubscriber, whose ProductsList
                    // ExecutionHelper uses to decide which products to update.
                    userSubscriber = JsonConvert.DeserializeObject<UserSubscriber>(jsonData);
                }
                catch(Exception ex1)
                {
                    log.Error("GetSubscriberInfo > GetResponse" + ex1.Message);
                    throw new Exception(ex1.Message);                    
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Service {0} non accessible : {1}", serviceUrl,ex.Message);
                // Every failure is rethrown as a plain Exception whose message names serviceUrl,
                // so the method either returns the deserialized object or throws. The original
                // exception type and stack are not carried along.
                throw new Exception(string.Format("Service {0} non accessible : {1}", serviceUrl, ex.Message)); 
            }
            return userSubscriber;
        }

        /// <summary>
        /// Mise à jour du produit sélectionné
        /// </summary>
        /// <param name="productName"></param>
        public ExecuteProductFilesResultType UpdateProduct(string productName)
        {
            ExecuteProductFilesResultType resultType = new ExecuteProductFilesResultType();
            resultType.ProductName = productName;
            try
            {
                // Update.xml must be written first, because the reader created next takes every
                // file's folder, name and expected hash from it.
                GetProductUpdateFile(productName);
                string cioPath = fileConfig.Products.Products[productName].Folder + Path.DirectorySeparatorChar;

                UpdateFileReader fileReader = new UpdateFileReader(cioPath + "Update.xml");
                List<FileUpdateInfo> infos = fileReader.GetFileUpdateInfos();
                log.DebugFormat("Téléchargement des fichiers dans {0}", cioPath);

                // Files holds the paths judged changed during a pass. After a retry it is replaced
                // by the retry's list, so it reports only what the second pass fetched.
                resultType.Files = ProcessProductFiles(cioPath, infos, productName);
                // The verification re-hashes every manifest file. GetZipFile logs and swallows
                // download errors, so a failed download only shows up here as a missing or
                // mismatched file. A second failed check throws.
                if (!CheckCIOFiles(cioPath, infos))
                {
                    log.DebugFormat("2ème tentative de téléchargement des fichiers dans {0}", cioPath);
                    resultType.Files = ProcessProductFiles(cioPath, infos, productName);
                    if (!CheckCIOFiles(cioPath, infos))
                    {
                        throw new Exception("Deuxième tentative en erreur."); 
                    }                    
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error on updating {0}",productName), ex);
                // Rethrown with the message only, so RunExecution's per-product handler logs it
                // and sends that product's error mail.
                throw new Exception(ex.Message);
            }
            return resultType;

        }

        /// <summary>
        /// Fetches every manifest entry whose local copy is absent or differs in hash and returns
        /// the full paths of those entries.
        /// </summary>
        private List<string> ProcessProductFiles(string productPath, List<FileUpdateInfo> infos, string productName)
        {
            bool extract = fileConfig.Products.Products[productName].Extract;

            List<string> lstFiles = new List<string>();
            string latestCIOdmDelta = string.Empty;
            int latestDeltaVersion = 0;
            // Picks the highest-numbered delta. For entries in folder "Delta", the six characters
            // starting at index 6 of the name are parsed as an integer; for example, a name whose
            // characters 6–11 are "000042" gives 42. Names shorter than 12 characters, or with
            // non-digits there, make Substring or Int32.Parse throw, which aborts the update. Only
            // a strictly greater version replaces the pick, so on a tie the first entry wins.
            foreach (var info in infos)
            {
                if (!string.IsNullOrEmpty(info.Folder) && 
                        info.Folder == "Delta" && 
                        Int32.Parse(info.Name.Substring(6, 6)) > latestDeltaVersion)  {
                    latestDeltaVersion = Int32.Parse(info.Name.Substring(6, 6));
                    latestCIOdmDelta = info.Name;
                }
            }

            foreach (var info in infos)
            {
                bool isModif = false;
                // When Folder is empty, Path.Combine yields the product folder itself.
                string pFolder = Path.Combine(productPath, info.Folder);
                if (!Directory.Exists(pFolder))
                {
                    Directory.CreateDirectory(pFolder);
                }
                string pPath = Path.Combine(productPath, info.Folder, info.Name);

                // The comparison with HashCode is case-sensitive and GetCheckSum produces
                // uppercase hex, so manifest hashes must be uppercase to match.
                if (!File.Exists(pPath))
                {
                    isModif = true;
                }
                else if (GetCheckSum(pPath) != info.HashCode)
                {
                    isModif = true;
                    log.WarnFormat("Problème de checksum ou hashcode sur le fichier {0}, nécessité de le retélécharger", pPath);
                }
                else
                {
                    log.DebugFormat("Le fichier {0} existe déjà !", pPath);
                }
                if (isModif)
                {
                    // An entry with no folder is the whole product archive. It is fetched from
                    // GetLatestProduct and, when extraction is on, unpacked into the product
                    // folder root, overwriting existing files.
                    if (string.IsNullOrEmpty(info.Folder))
                    {
                        GetZipFile(pPath, serviceUrl + "/api/distribution/GetLatestProduct?productName=" + productName + "&returnZip=false");

                        if (extract)
                        {
                            try
                            {
                                using (ZipFile zip = ZipFile.Read(pPath))
                                {
                                    zip.ExtractAll(productPath, ExtractExistingFileAction.OverwriteSilently);
                                    log.DebugFormat("Extraction réussie de {0}", pPath);
                                }
                            }
                            catch (Exception ex)
                            {
                                log.Error("Error on extracting product " + productName + " zip file", ex);
                                // After an extraction failure, ClearTmpFiles cleans the product
                                // folder and the exception is not rethrown, so the loop moves on
                                // to the next entry.
                                ClearTmpFiles(productPath);
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(info.Folder) && productName == "CIOdm")
                    {
                        GetZipFile(pPath, serviceUrl + "/api/distribution/GetCIOdmDelta?deltaName=" + info.Name);
                        if (extract)
                        {
                            try
                            {
                                // Every changed delta is downloaded, but only the one chosen above
                                // as latest is unpacked, into its own subfolder.
                                if (info.Name == latestCIOdmDelta)
                                {
                                    using (ZipFile zip = ZipFile.Read(pPath))
                                    {
                                        zip.ExtractAll(Path.Combine(productPath, info.Folder), ExtractExistingFileAction.OverwriteSilently);
                                        log.DebugFormat("Extraction réussie de {0}", pPath);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                log.Error("Error on extracting product " + productName + " zip file", ex);
                                ClearTmpFiles(productPath);
                            }
                        }
                    }
                    // The path is recorded for each entry judged changed, whichever branch ran and
                    // whether or not its download succeeded.
                    lstFiles.Add(pPath);
                }
            }
            return lstFiles;
        }

        /// <summary>
        /// Returns the file's MD5 as uppercase hexadecimal via ToHex, the form compared with
        /// manifest HashCode values.
        /// </summary>
        private string GetCheckSum(string configPath)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                using (var stream = File.OpenRead(configPath))
                {
                    return this.ToHex(md5.ComputeHash(stream), true);
                }
            }
        }

        /// <summary>
        /// A download error is only logged. The install steps then run on whatever zip is found in
        /// _temp, if any.
        /// </summary>
        public void UpdateApp()
        {
            // cioPath is the parent of the folder holding the executing assembly. For example, an
            // assembly at root\UpdaterDistrib\app.dll gives root.
            string cioPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            string tmpPath = Path.Combine(cioPath, "_temp");
            try
            {
                GetAppUpdate(tmpPath);
            }
            catch(Exception ex)
            {
                log.Error(string.Format("Error on getting application {0}",ex));
            }
            if (Directory.Exists(tmpPath))
            {
                // Only the first .zip in _temp is used. Extraction overwrites files already in
                // _temp, and an extraction error is rethrown out of UpdateApp.
                string zip = Directory.GetFiles(tmpPath, "*.zip").FirstOrDefault();
                if (!string.IsNullOrEmpty(zip))
                {
                    using (ZipFile zipFile = ZipFile.Read(zip))
                    {
                        try
                        {
                            zipFile.ExtractAll(tmpPath, ExtractExistingFileAction.OverwriteSilently);

                        }
                        catch(Exception ex)
                        {
                            log.Error(string.Format("Error on extracting application zip file {0} - {1} ", zip, ex));
                            throw;
                        }
                    }
                    try
                    {
                        // A failed delete of the archive is only logged and the update continues.
                        File.Delete(zip);
                    }
                    catch(Exception ex)
                    {
                        log.Error(string.Format("Error on deleting {0} - {1}",zip,ex));
                    }

                    // Backups go into a subfolder of _temp named
                    // year-month-day-hour_minute_second, so two runs in the same second share one
                    // folder. GetAppUpdate empties _temp, subfolders included, on its next
                    // successful download, so a backup lasts only until then.
                    var DateSave = Path.Combine(tmpPath, DateTime.Now.ToString("yyyy-MM-dd-HH_mm_ss"));
                    try
                    {
                        // The first failing copy skips the remaining backups, but it is only
                        // logged and the update continues.
                        Directory.CreateDirectory(DateSave);

                        DirectoryCopy(Path.Combine(cioPath, "Common"), Path.Combine(DateSave, "Common"), true);
                        DirectoryCopy(Path.Combine(cioPath, "Config"), Path.Combine(DateSave, "Config"), true);
                        DirectoryCopy(Path.Combine(cioPath, "UpdaterTelCIO"), Path.Combine(DateSave, "UpdaterTelCIO"), true);
                        DirectoryCopy(Path.Combine(cioPath, "UpdaterDistrib"), Path.Combine(DateSave, "UpdaterDistrib"), true);
                        DirectoryCopy(Path.Combine(cioPath, "WindowsService"), Path.Combine(DateSave, "WindowsService"), true);
                    }
                    catch(Exception ex)
                    {
                        log.Error(string.Format("Error on coping files from {0} to {1} - {2}",tmpPath,DateSave,ex.Message));
                    }
                    string processName = string.Empty;
                    try
                    {
                        // Running instances of the two processes named in LowLevel are stopped
                        // before files are overwritten below. processName holds the last process
                        // being killed, so a failure log names it.
                        foreach (var process in Process.GetProcessesByName(LowLevel.ProcessAppConsoleExecutorName))
                        {
                            if (!process.HasExited)
                            {
                                processName = process.ProcessName;
                                process.Kill();
                            }
                        }

                        foreach (var process in Process.GetProcessesByName(LowLevel.ConfigProcessName))
                        {
                            if (!process.HasExited)
                            {
                                processName = process.ProcessName;
                                process.Kill();
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        log.Error(string.Format("Error on killing application {0} > {1}",processName,ex));
                    }

                    
                    string source = string.Empty;
                    string target = string.Empty;
                    // Only Config and UpdaterDistrib are replaced from the package. source and
                    // target are set before each copy, so the log reports the pair that failed.
                    try
                    {
                        source = Path.Combine(tmpPath, "Config");
                        target = Path.Combine(cioPath, "Config");
                        DirectoryCopy(source, target, true);

                        source = Path.Combine(tmpPath, "UpdaterDistrib");
                        target = Path.Combine(cioPath, "UpdaterDistrib");
                        DirectoryCopy(source, target, true);
                    }
                    catch(Exception ex)
                    {
                        log.Error(string.Format("Error on moving files from {0} to {1} - {2}",source,target,ex.Message));
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Starts the named Windows service and waits up to timeoutMilliseconds for Running.
        /// WaitForStatus throws System.ServiceProcess.TimeoutException if that state is not
        /// reached, and the controller is closed in every case.
        /// </summary>
        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            finally
            {
                service.Close();
            }
        }
        #region private functions

        /// <summary>
        /// Returns false at the first entry that is missing or whose MD5 differs, and true when all
        /// match. An empty manifest passes.
        /// </summary>
        private bool CheckCIOFiles(string cioPath, List<FileUpdateInfo> infos)
        {
            foreach (var info in infos)
            {
                string filePath = Path.Combine(cioPath, info.Folder, info.Name);
                if (!File.Exists(filePath))
                {
                    log.WarnFormat("Absence du fichier {0} !", filePath);
                    return false;
                }
                if (GetCheckSum(filePath)!=info.HashCode)
                {
                    log.WarnFormat("Problème de checksum ou hashcode sur le fichier {0} !", filePath);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes Latest.zip and every *.txt and *.txt.tmp file directly in the given folder;
        /// subfolders are not touched.
        /// </summary>
        private void ClearTmpFiles(string directory)
        {
            string fileZip = Path.Combine(directory, "Latest.zip");
            if (File.Exists(fileZip))
            {
                File.Delete(fileZip);
            }
            DirectoryInfo info = new DirectoryInfo(directory);
            foreach(var file in info.GetFiles("*.txt"))
            {
                File.Delete(file.FullName);
            }
            foreach (var file in info.GetFiles("*.txt.tmp"))
            {
                File.Delete(file.FullName);
            }
        }

        /// <summary>
        /// Each byte becomes two hex digits. For example, {0x0A, 0xFF} gives "0AFF" with upperCase
        /// set and "0aff" otherwise. The builder is sized to exactly twice the byte count.
        /// </summary>
        public string ToHex(byte[] bytes, bool upperCase)
        {
            StringBuilder result = new StringBuilder(bytes.Length * 2);

            for (int i = 0; i < bytes.Length; i++)
                result.Append(bytes[i].ToString(upperCase ? "X2" : "x2"));

            return result.ToString();
        }

        public static Object DeserializeFromStream(Stream stream)
        {
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            stream.Seek(0, SeekOrigin.Begin);
            object o = formatter.Deserialize(stream);
            return o;
        }

        /// <summary>
        /// NoContent and Unauthorized return without writing anything or clearing the folder; any
        /// other non-OK status throws.
        /// </summary>
        private void GetAppUpdate(string targetFolderPath)
        {           
            var url = serviceUrl + "/api/SoftwareUpdate/GetLastVersionTelCIO";
            log.Debug(string.Format("GetAppUpdate : {0}",url));
            var webRequest = GetWebRequest(url);
            using WebResponse response = webRequest.GetResponse();
            HttpWebResponse httpWebResponse = (HttpWebResponse)response;
            if (httpWebResponse.StatusCode != HttpStatusCode.OK)            
            {
                if(httpWebResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    log.DebugFormat("StatusCode {0} ",httpWebResponse.StatusCode.ToString());
                    return;
                }
                else if (httpWebResponse.StatusCode == HttpStatusCode.Unauthorized)
                {
                    log.DebugFormat("StatusCode {0} > {1}", httpWebResponse.StatusCode.ToString(), "Problème lors de la récupération de la mise à jour.");
                    return;
                }
                else
                {
                    throw new Exception(httpWebResponse.StatusCode.ToString());
                }
            }

            // On OK, the folder is created if needed and emptied of files and subfolders before
            // saving, so the only zip left in it is the new package.
            if (!System.IO.Directory.Exists(targetFolderPath))
            {
                System.IO.Directory.CreateDirectory(targetFolderPath);
            }

            foreach (var file in System.IO.Directory.GetFiles(targetFolderPath))
            {
                System.IO.File.Delete(file);
            }
            foreach (var dir in System.IO.Directory.GetDirectories(targetFolderPath))
            {
                System.IO.Directory.Delete(dir, true);
            }
            // The file name is taken from Content-Disposition by removing the "attachment;
            // filename=" prefix and the quotes; for example, attachment; filename="pkg.zip" gives
            // pkg.zip.
            string fileName = response
                .Headers["Content-Disposition"]
                .Replace("attachment; filename=", string.Empty)
                .Replace("\"", string.Empty);

            string filePath = System.IO.Path.Combine(targetFolderPath, fileName);

            // The body is buffered in memory and rewound to position 0 so ZipFile.Read parses it
            // from the start. Saving through ZipFile means a body that is not a valid zip throws
            // instead of being written.
            using (MemoryStream responseStream = new MemoryStream())
            {
                using (Stream objStream = response.GetResponseStream())
                {
                    int count;
                    byte[] buf = new byte[1024];
                    while ((count = objStream.Read(buf, 0, buf.Length)) > 0)
                    {
                        responseStream.Write(buf, 0, count);
                    }
                }
                responseStream.Position = 0;
                using (ZipFile zip = ZipFile.Read(responseStream))
                {
                    zip.Save(filePath);
                }
            }
            log.DebugFormat("Fichier {0} récupéré", filePath);
        }

        private void GetProductUpdateFile(string product)
        {
            // The leading separator is needed because GetFile joins folder and file name by plain
            // concatenation.
            GetFile(fileConfig.Products.Products[product].Folder, Path.DirectorySeparatorChar + "Update.xml", serviceUrl + "/api/distribution/GetProductUpdateFile?productName=" + product);
        }

        private void GetFile(string folder, string fileName, string url)
        {
            var webRequest = GetWebRequest(url);            
            WebResponse response = webRequest.GetResponse();            
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }
            // File.Create creates or truncates the file, and the whole response text is then
            // appended, so the result replaces any earlier content.
            using (File.Create(folder + fileName)) 
            {}
            using (var sr = new StreamReader(response.GetResponseStream()))
            {
                File.AppendAllText(folder + fileName, sr.ReadToEnd());
            }
            log.DebugFormat(string.Format("Fichier {0} récupéré dans {1}", fileName, folder));
        }

        /// <summary>
        /// Errors from the request itself propagate to the caller. Once a response arrives,
        /// NoContent writes nothing, and any later error, including another non-OK status, is
        /// logged and not rethrown. The response is closed in every case.
        /// </summary>
        private void GetZipFile(string fileName, string url)
        {            
            string directory = Path.GetDirectoryName(fileName);
            if (!System.IO.Directory.Exists(directory))
            {
                System.IO.Directory.CreateDirectory(directory);
            }

            var webRequest = GetWebRequest(url);
            WebResponse response = webRequest.GetResponse();
            HttpWebResponse httpWebResponse = (HttpWebResponse)response;              
            try
            {
                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    using (MemoryStream responseStream = new MemoryStream())
                    {
                        using (Stream objStream = response.GetResponseStream())
                        {
                            int count;
                            byte[] buf = new byte[1024];
                            while ((count = objStream.Read(buf, 0, buf.Length)) > 0)
                            {
                                responseStream.Write(buf, 0, count);
                            }
                        }
                        responseStream.Position = 0;
                        using (ZipFile zip = ZipFile.Read(responseStream))
                        {
                            zip.Save(fileName);
                        }
                    }
                    log.DebugFormat("Fichier {0} récupéré", fileName);
                }
                else if (httpWebResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    log.DebugFormat("Aucune réponse pour le fichier {0} ", fileName);
                }
                else
                {
                    throw new Exception(httpWebResponse.StatusCode.ToString());
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error on extracting zip file {0} - {1}", fileName, ex));
            }
            finally
            {
                response.Close();
            }
        }
        #endregion        
    }
}
