/*
 * Reads the two configuration files into the model objects. The passport key and version come from
 * Common.config, and every other section comes from Planification.config, with each getter opening
 * its own fresh Configuration over the mapped file. GetFullConfiguration calls all nine getters in
 * turn and returns a new FullConfiguration; it does not fill the inherited fileConfig field. The
 * four passwords are stored encrypted and pass through EncryptionHelper.DecryptString.
 * GetPlanConfiguration also writes to Planification.config, so loading changes the file on disk.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using SolsaNor.TelCIO.Library.Model;

namespace SolsaNor.TelCIO.Library
{
    public class ConfigurationLoader : BaseClass
    {
        /// <summary>
        /// A null commonPath makes the base constructor use the default Common folder.
        /// </summary>
        public ConfigurationLoader(string commonPath = null)
            : base(commonPath)
        {
        }

        /// <summary>
        /// The getters run in this order, so GetPlanConfiguration rewrites Planification.config
        /// before the Ftp, Mail, Processus, Proxy, Products and Miscellany getters each reopen that
        /// file.
        /// </summary>
        public FullConfiguration GetFullConfiguration()
        {
            var fileConfig = new FullConfiguration();
            fileConfig.Access = GetAccessConfiguration();
            fileConfig.Plan = GetPlanConfiguration();
            fileConfig.Ftp = GetFtpConfiguration();
            fileConfig.Mail = GetMailConfiguration();
            fileConfig.Processus = GetProcessusConfiguration();
            fileConfig.Proxy = GetProxyConfiguration();
            fileConfig.TelCIOPassport = GetTelCIOPassportConfiguration();
            fileConfig.Products = GetProductsConfiguration();
            fileConfig.Miscellany = GetMiscellanyConfiguration();
            return fileConfig;
        }

        /// <summary>
        /// Returns the XML of Planification.config as it is on disk, with the FTP and mail address,
        /// login and password entries taken out. Each node is found anywhere under an appSettings
        /// element but is removed from the root element's first child, so appSettings has to be
        /// that child for the removal to succeed.
        /// </summary>
        public string GetConfigXml()
        {
            var listNode = new List<string>();
            listNode.Add("FtpIp");
            listNode.Add("FtpId");
            listNode.Add("FtpPassword");
            listNode.Add("MailTo");
            listNode.Add("MailCc");
            listNode.Add("MailServer");
            listNode.Add("MailPassword");
            listNode.Add("MailUser");

            var configurationDocument = new XmlDocument();
            configurationDocument.Load(ConfigurationUtility.GetConfigFullPathName(commonPath));
            foreach (var Key in listNode)
            {
                var removeThis = configurationDocument.SelectSingleNode("//appSettings/add[@key='" + Key + "']");
                configurationDocument.DocumentElement.FirstChild.RemoveChild(removeThis);
            }
            return configurationDocument.InnerXml;
        }

        /// <summary>
        /// Reads from Common.config rather than Planification.config.
        /// </summary>
        public TelCIOPassport GetTelCIOPassportConfiguration()
        {
            var fileMap = ConfigurationUtility.GetCommonFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            return new TelCIOPassport
            {
                TelCIOKey = config.AppSettings.Settings["TelCIOKey"].Value,
                TelCIOVersion = config.AppSettings.Settings["TelCIOVersion"].Value
            };
        }

        /// <summary>
        /// Builds one entry per product from keys of the form Name_Suffix. The suffix chooses the
        /// field, and the text left after removing the suffix is the name, so Invoices_Extract with
        /// the value True sets Extract on product Invoices. An entry is created the first time any
        /// of its keys is seen, so a product with only some keys keeps default values for the rest.
        /// Keys that match no suffix are ignored.
        /// </summary>
        public ProductsConfiguration GetProductsConfiguration()
        {
            var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            var produit = new ProductsConfiguration();
            produit.Products = new Dictionary<string, AbonnementConfiguration>();

            // No longer suffix, such as AlertSuccessBody, ends with a shorter one such as
            // AlertSuccess, so the order of the branches does not change which one matches.
            foreach (var Key in config.AppSettings.Settings.AllKeys)
            {
                if (Key.EndsWith("DownloadEnabled"))
                {
                    // Replace removes every occurrence of the suffix, not only the trailing one,
                    // and Trim strips underscores from both ends: Invoices_DownloadEnabled gives
                    // Invoices_ and then Invoices.
                    var productName = Key.Replace("DownloadEnabled", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    // Any value other than true or false, in any casing, reads as false through
                    // ToBool.
                    produit.Products[productName].DownloadEnabled = ToBool(config.AppSettings.Settings[Key].Value);
                }
                else if (Key.EndsWith("Extract"))
                {
                    var productName = Key.Replace("Extract", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    produit.Products[productName].Extract = ToBool(config.AppSettings.Settings[Key].Value);
                }
                else if (Key.EndsWith("AlertSuccess"))
                {
                    var productName = Key.Replace("AlertSuccess", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    produit.Products[productName].MailOnSuccess = ToBool(config.AppSettings.Settings[Key].Value);
                }
                else if (Key.EndsWith("AlertSuccessBody"))
                {
                    var productName = Key.Replace("AlertSuccessBody", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    produit.Products[productName].MailBodyOnSuccess = config.AppSettings.Settings[Key].Value;
                }
                else if (Key.EndsWith("AlertSuccessObject"))
                {
                    var productName = Key.Replace("AlertSuccessObject", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    produit.Products[productName].MailObjectOnSuccess = config.AppSettings.Settings[Key].Value;
                }
                else if (Key.EndsWith("AlertError"))
                {
                    var productName = Key.Replace("AlertError", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    produit.Products[productName].MailOnError = ToBool(config.AppSettings.Settings[Key].Value);
                }
                else if (Key.EndsWith("AlertErrorBody"))
                {
                    var productName = Key.Replace("AlertErrorBody", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    produit.Products[productName].MailBodyOnError = config.AppSettings.Settings[Key].Value;
                }
                else if (Key.EndsWith("AlertErrorObject"))
                {
                    var productName = Key.Replace("AlertErrorObject", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    produit.Products[productName].MailObjectOnError = config.AppSettings.Settings[Key].Value;
                }
                else if (Key.EndsWith("ProductFolder"))
                {
                    var productName = Key.Replace("ProductFolder", "").Trim(new char[] { '_' });
                    if (!produit.Products.ContainsKey(productName))
                        produit.Products.Add(productName, new AbonnementConfiguration { ProductName = productName });
                    produit.Products[productName].Folder = config.AppSettings.Settings[Key].Value;
                }
            }

            return produit;
        }

        /// <summary>
        /// The settings indexer returns null for an absent key rather than throwing, and this check
        /// relies on that.
        /// </summary>
        bool ConfigHasKey(Configuration config, string keyName)
        {
            var hasKey = false;
            if (config.AppSettings.Settings[keyName] != null) hasKey = true;
            return hasKey;
        }

        /// <summary>
        /// Reads the execution time and days, then normalises the file: ShowUpdateFormAtStart is
        /// added as false when it is absent, three other keys are dropped when present, and the
        /// whole file is written back.
        /// </summary>
        public PlanConfiguration GetPlanConfiguration()
        {
            var planConfiguration = new PlanConfiguration();
            try
            {
                var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath); //planification
                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                log.Debug(config.FilePath);
                // Time and Days are kept as the raw strings from the file; no format is checked
                // here.
                planConfiguration.Time = config.AppSettings.Settings["PlanExecutionTime"].Value;
                planConfiguration.Days = config.AppSettings.Settings["PlanExecutionDays"].Value;

                // The key is added and saved before the read below, so that read always finds it.
                if (!ConfigHasKey(config, "ShowUpdateFormAtStart"))
                {
                    config.AppSettings.Settings.Add("ShowUpdateFormAtStart", "false");
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }
                planConfiguration.ShowUpdateFormAtStart = ToBool(config.AppSettings.Settings["ShowUpdateFormAtStart"].Value);

                if (ConfigHasKey(config, "PlanUpdateAfterReboot")) config.AppSettings.Settings.Remove("PlanUpdateAfterReboot");
                if (ConfigHasKey(config, "PlanNoStartAfterReboot")) config.AppSettings.Settings.Remove("PlanNoStartAfterReboot");
                if (ConfigHasKey(config, "UpdateAfterRestart")) config.AppSettings.Settings.Remove("UpdateAfterRestart");

                // Full mode writes every setting, not only the changed ones, and this save runs on
                // each call even when nothing was removed.
                config.Save(ConfigurationSaveMode.Full);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (System.Exception ex)
            {
                // Unlike the other wrapped getters, this one puts the whole inner exception,
                // including its stack trace, into the new message.
                throw new System.Exception($"Error on GetPlanConfiguration > {ex}");
            }
            return planConfiguration;
        }

        public AccessConfiguration GetAccessConfiguration()
        {
            var accessConfiguration = new AccessConfiguration();
            try
            {
                var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

                accessConfiguration.Id = config.AppSettings.Settings["AccessId"].Value;
                // ConfigurationSaver.SaveFull writes this value through
                // EncryptionHelper.EncryptString.
                accessConfiguration.Password = EncryptionHelper.DecryptString(config.AppSettings.Settings["AccessPassword"].Value);
            }
            catch (System.Exception ex)
            {
                // Only the inner message is carried over; the inner exception is not attached to
                // the new one.
                throw new System.Exception("Error on GetAccessConfiguration " + ex.Message);
            }

            return accessConfiguration;
        }

        public MiscellanyConfiguration GetMiscellanyConfiguration()
        {
            var miscellanyConfiguration = new MiscellanyConfiguration();
            try
            {
                var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

                // A value that is not a boolean gives false, but a missing key throws before
                // ToBool is reached.
                miscellanyConfiguration.SendConfiguration = ToBool(config.AppSettings.Settings["SendConfiguration"].Value);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error on GetMiscellanyConfiguration " + ex.Message);
            }

            return miscellanyConfiguration;
        }

        /// <summary>
        /// Nothing here is wrapped in a try block, so a missing key surfaces as a raw
        /// NullReferenceException. The same holds for the Ftp, Processus and Mail getters.
        /// </summary>
        public ProxyConfiguration GetProxyConfiguration()
        {
            var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            return new ProxyConfiguration()
            {
                Type = config.AppSettings.Settings["ProxyType"].Value,
                Ip = config.AppSettings.Settings["ProxyIp"].Value,
                Port = config.AppSettings.Settings["ProxyPort"].Value,
                UserName = config.AppSettings.Settings["ProxyUser"].Value,
                Password = EncryptionHelper.DecryptString(config.AppSettings.Settings["ProxyPassword"].Value),
                Domaine = config.AppSettings.Settings["ProxyDomaine"].Value,
            };
        }

        /// <summary>
        /// FtpIsActive goes through ToBool; the port and the other fields stay strings for callers
        /// to parse.
        /// </summary>
        public FtpConfiguration GetFtpConfiguration()
        {
            var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            return new FtpConfiguration()
            {
                IsActive = ToBool(config.AppSettings.Settings["FtpIsActive"].Value),
                Ip = config.AppSettings.Settings["FtpIp"].Value,
                Port = config.AppSettings.Settings["FtpPort"].Value,
                Id = config.AppSettings.Settings["FtpId"].Value,
                Password = EncryptionHelper.DecryptString(config.AppSettings.Settings["FtpPassword"].Value),
                Type = config.AppSettings.Settings["FtpType"].Value,
                Mode = config.AppSettings.Settings["FtpMode"].Value,
            };
        }

        public ProcessusConfiguration GetProcessusConfiguration()
        {
            var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            return new ProcessusConfiguration()
            {
                Processus1 = config.AppSettings.Settings["Processus1"].Value,
                Processus2 = config.AppSettings.Settings["Processus2"].Value,
                Processus3 = config.AppSettings.Settings["Processus3"].Value
            };
        }

        /// <summary>
        /// MailCc fills Copy and MailServer fills ServerName, and the password is decrypted like
        /// the others.
        /// </summary>
        public MailConfiguration GetMailConfiguration()
        {
            var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            return new MailConfiguration
            {
                To = config.AppSettings.Settings["MailTo"].Value,
                Copy = config.AppSettings.Settings["MailCc"].Value,
                ServerName = config.AppSettings.Settings["MailServer"].Value,
                Port = config.AppSettings.Settings["MailPort"].Value,
                UserName = config.AppSettings.Settings["MailUser"].Value,
                Password = EncryptionHelper.DecryptString(config.AppSettings.Settings["MailPassword"].Value),
                Email = config.AppSettings.Settings["MailEmail"].Value
            };
        }

        /// <summary>
        /// bool.TryParse accepts true and false in any casing, so True parses as true, while yes, 1
        /// or null all give false.
        /// </summary>
        private bool ToBool(string value)
        {
            bool res;
            var isBool = bool.TryParse(value, out res);
            return (isBool) ? res : false;
        }
    }
}
