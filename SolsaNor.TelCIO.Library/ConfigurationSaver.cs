/*
 * Writes the model objects back into the two configuration files, reversing what
 * ConfigurationLoader reads. SaveFull rewrites every section of Planification.config in one save.
 * The other three methods each open a file, set one or two keys and save it. Booleans are stored
 * with ToString as True or False, which the loader's bool.TryParse reads back, and passwords go
 * through EncryptionHelper.EncryptString. Fixed keys are assigned through the indexer, so each
 * must already exist in the file; only per-product keys are added when they are missing.
 */
using System;
using System.Configuration;
using SolsaNor.TelCIO.Library.Model;

namespace SolsaNor.TelCIO.Library
{
    public class ConfigurationSaver : BaseClass
    {
        public ConfigurationSaver(string path = null)
            : base(path)
        {
        }

        /// <summary>
        /// If a section in fileConfig is null, such as Proxy or Mail, the method fails when it
        /// reads that section's first field. This happens after earlier keys were set in memory but
        /// before Save, so the file is left unchanged.
        /// </summary>
        public void SaveFull(FullConfiguration fileConfig)
        {
            var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            config.AppSettings.Settings["AccessId"].Value = fileConfig.Access.Id;
            config.AppSettings.Settings["AccessPassword"].Value = EncryptionHelper.EncryptString(fileConfig.Access.Password);

            config.AppSettings.Settings["SendConfiguration"].Value = fileConfig.Miscellany.SendConfiguration.ToString();

            config.AppSettings.Settings["ProxyType"].Value = fileConfig.Proxy.Type;
            config.AppSettings.Settings["ProxyIp"].Value = fileConfig.Proxy.Ip;
            config.AppSettings.Settings["ProxyPort"].Value = fileConfig.Proxy.Port;
            config.AppSettings.Settings["ProxyUser"].Value = fileConfig.Proxy.UserName;
            config.AppSettings.Settings["ProxyPassword"].Value = EncryptionHelper.EncryptString(fileConfig.Proxy.Password);
            config.AppSettings.Settings["ProxyDomaine"].Value = fileConfig.Proxy.Domaine;

            // Each product writes nine keys named from the product key, an underscore and a
            // suffix, the same shapes GetProductsConfiguration parses back. Products missing from
            // the dictionary keep whatever keys the file already has.
            foreach (var product in fileConfig.Products.Products)
            {
                SetSetting(config, product.Key, product.Value.DownloadEnabled.ToString(), "DownloadEnabled");
                SetSetting(config, product.Key, product.Value.Extract.ToString(), "Extract");
                SetSetting(config, product.Key, product.Value.Folder, "ProductFolder");
                SetSetting(config, product.Key, product.Value.MailOnSuccess.ToString(), "AlertSuccess");
                SetSetting(config, product.Key, product.Value.MailObjectOnSuccess, "AlertSuccessObject");
                SetSetting(config, product.Key, product.Value.MailBodyOnSuccess, "AlertSuccessBody");
                SetSetting(config, product.Key, product.Value.MailOnError.ToString(), "AlertError");
                SetSetting(config, product.Key, product.Value.MailObjectOnError, "AlertErrorObject");
                SetSetting(config, product.Key, product.Value.MailBodyOnError, "AlertErrorBody");
            }

            config.AppSettings.Settings["PlanExecutionTime"].Value = fileConfig.Plan.Time;
            config.AppSettings.Settings["PlanExecutionDays"].Value = fileConfig.Plan.Days;
            // This key must already exist. GetPlanConfiguration adds it when it is missing, so
            // loading from the same folder before saving provides it.
            config.AppSettings.Settings["ShowUpdateFormAtStart"].Value = fileConfig.Plan.ShowUpdateFormAtStart.ToString();

            config.AppSettings.Settings["FtpIsActive"].Value = fileConfig.Ftp.IsActive.ToString();
            config.AppSettings.Settings["FtpIp"].Value = fileConfig.Ftp.Ip;
            config.AppSettings.Settings["FtpPort"].Value = fileConfig.Ftp.Port;
            config.AppSettings.Settings["FtpId"].Value = fileConfig.Ftp.Id;
            config.AppSettings.Settings["FtpPassword"].Value = EncryptionHelper.EncryptString(fileConfig.Ftp.Password);
            config.AppSettings.Settings["FtpType"].Value = fileConfig.Ftp.Type;
            config.AppSettings.Settings["FtpMode"].Value = fileConfig.Ftp.Mode;

            config.AppSettings.Settings["Processus1"].Value = fileConfig.Processus.Processus1;
            config.AppSettings.Settings["Processus2"].Value = fileConfig.Processus.Processus2;
            config.AppSettings.Settings["Processus3"].Value = fileConfig.Processus.Processus3;

            config.AppSettings.Settings["MailTo"].Value = fileConfig.Mail.To;
            config.AppSettings.Settings["MailCc"].Value = fileConfig.Mail.Copy;
            config.AppSettings.Settings["MailServer"].Value = fileConfig.Mail.ServerName;
            config.AppSettings.Settings["MailPort"].Value = fileConfig.Mail.Port;
            config.AppSettings.Settings["MailUser"].Value = fileConfig.Mail.UserName;
            config.AppSettings.Settings["MailPassword"].Value = EncryptionHelper.EncryptString(fileConfig.Mail.Password);
            config.AppSettings.Settings["MailEmail"].Value = fileConfig.Mail.Email;

            // Modified mode writes only the changed settings, unlike the Full save in
            // GetPlanConfiguration.
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Targets Common.config, where the base constructor also reads WebServiceUrl.
        /// </summary>
        public void SavePassportConfiguration(TelCIOPassport productConfig)
        {
            var fileMap = ConfigurationUtility.GetCommonFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            config.AppSettings.Settings["TelCIOKey"].Value = productConfig.TelCIOKey;
            config.AppSettings.Settings["TelCIOVersion"].Value = productConfig.TelCIOVersion;
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Updates only the version and leaves the stored key as it is.
        /// </summary>
        public void SaveTelCIOVersionConfiguration(TelCIOPassport productConfig)
        {
            var fileMap = ConfigurationUtility.GetCommonFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            config.AppSettings.Settings["TelCIOVersion"].Value = productConfig.TelCIOVersion;
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Only the time is written; the days and other plan settings are left untouched.
        /// </summary>
        public void SavePlanTimeConfiguration(PlanConfiguration planConfig)
        {
            var fileMap = ConfigurationUtility.GetConfigFileMap(commonPath);
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            config.AppSettings.Settings["PlanExecutionTime"].Value = planConfig.Time;
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Builds the stored key as key_setting, so product Invoices and setting Extract give
        /// Invoices_Extract. The key is added when absent; otherwise its value is overwritten.
        /// </summary>
        private void SetSetting(Configuration config, string key, string value, string setting)
        {
            if (config.AppSettings.Settings[key + "_" + setting] == null)
                config.AppSettings.Settings.Add(key + "_" + setting, value);
            else
                config.AppSettings.Settings[key + "_" + setting].Value = value;
        }
    }
}
