/*
 * Runs one update cycle. It fetches the subscriber from the distribution service, sends the local
 * configuration, then updates each subscribed product that is enabled locally. When a product has
 * changed files, they are uploaded by FTP if it is active, the configured processes are launched
 * and a success mail is sent. A failure in one product sends that product's error mail and does
 * not stop the others.
 */
using SolsaNor.TelCIO.Library.Model;
using SolsaNor.TelCIO.Model;
using System;
using System.Collections.Generic;

namespace SolsaNor.TelCIO.Library
{
    public class ExecutionHelper : BaseClass
    {
        private UserSubscriber userSubscriber;    
        /// <summary>
        /// The full configuration is loaded once here, so changes made to it afterwards are not
        /// seen by RunExecution.
        /// </summary>
        public ExecutionHelper(string queryMode): base ()
        {
            this.QueryMode = queryMode;
            configLoader = new ConfigurationLoader("");
            fileConfig = configLoader.GetFullConfiguration();
        }

        #region public functions

        public List<ExecuteProductFilesResultType> RunExecution()
        {
            List<ExecuteProductFilesResultType> lstResults = new List<ExecuteProductFilesResultType>();
            MailHelper mailHelper = new MailHelper(fileConfig.Mail, fileConfig.Products);
            FtpHelper ftpHelper = new FtpHelper(fileConfig.Ftp);
            DistributionHelper distHelper = new DistributionHelper(fileConfig,this.QueryMode);
            try
            {                
                userSubscriber = distHelper.GetSubscriberInfo();

                string data = configLoader.GetConfigXml();

                distHelper.SendConfiguration(data);
            }
            catch (Exception ex)
            {
                log.Error("Error on getting subscriber infos", ex);
                userSubscriber = null;
                mailHelper.SendAuthError();               
            }
            if (userSubscriber != null)
            {
                foreach(var product in userSubscriber.ProductsList)
                {
                    try
                    {                        
                        log.InfoFormat("Product {0}", product.Name);
                        AbonnementConfiguration abonnement;
                        fileConfig.Products.Products.TryGetValue(product.Name, out abonnement);
                        // Products listed by the service but absent locally, disabled, or without
                        // a folder are skipped and get no result entry.
                        if (abonnement != null && abonnement.DownloadEnabled && !string.IsNullOrEmpty(abonnement.Folder))
                        {
                            ExecuteProductFilesResultType resultType = distHelper.UpdateProduct(product.Name);

                            // Upload, process launch and success mail happen only when some file
                            // was fetched. A product with no changes still gets a result with an
                            // empty Files list.
                            if (resultType.Files.Count > 0)
                            {
                                if (ftpHelper.IsActive())
                                {
                                    foreach (var file in resultType.Files)
                                    {
                                        // Each file's local path is passed as both arguments. The
                                        // first failed upload throws, which skips the remaining
                                        // uploads, the process launch, the success mail and the
                                        // result entry, and sends the product error mail instead.
                                        if (!ftpHelper.UploadFileToFTP(file, file))
                                        {
                                            throw new Exception(string.Format("Erreur lors du dépôt FTP de {0}", file));
                                        }
                                    }
                                }
                                try
                                {
                                    ProcessHelper processHelper = new ProcessHelper(fileConfig.Processus);
                                    processHelper.LaunchProcessus();
                                }
                                catch(Exception ex)
                                {
                                    // A process launch failure is only logged, and the success
                                    // mail is still sent.
                                    log.Error("Error on executing process", ex);
                                }
                                mailHelper.SendProductSuccess(product.Name);
                            }
                            lstResults.Add(resultType);
                        }
                    }
                    catch(Exception ex)
                    {
                        log.Error(string.Format("Error on RunExecution {0}", ex.Message));
                        mailHelper.SendProductError(product.Name); 
                    }
                }
            }
            return lstResults;
        }

        #endregion
    }
}
