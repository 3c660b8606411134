/*
 * Asks the web service for the latest published version information and hands update work to
 * DistributionHelper. The base constructor runs first and reads the service URL. This constructor
 * then stores the configuration and query mode, which GetWebRequest puts into each request's
 * headers and credentials.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using SolsaNor.TelCIO.Library.Model;
using SolsaNor.TelCIO.Model;

namespace SolsaNor.TelCIO.Library
{
    public class ApplicationUpdater : BaseClass
    {
        public ApplicationUpdater(FullConfiguration config, string queryMode)
        {
            fileConfig = config;
            QueryMode = queryMode;
        }

        public TelCIOClientInformationSystem GetTelCIOInf()
        {
            var telCIOClientInformationSystem = new TelCIOClientInformationSystem();
            try
            {
                // Sets the protocol for the whole process, not just this request, before any
                // connection is opened.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var request = GetWebRequest(serviceUrl + "/api/SoftwareUpdate/GetLastVersionIdTelCIO");

                try
                {
                    // The added callback accepts a server certificate only when the platform
                    // reports no policy errors, and it is in place before GetResponse opens the
                    // connection.
                    ServicePointManager.ServerCertificateValidationCallback +=
                        (send, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                    string stringResponse;
                    using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
                    {
                        stringResponse = reader.ReadToEnd();
                    }

                    telCIOClientInformationSystem =
                        JsonConvert.DeserializeObject<TelCIOClientInformationSystem>(stringResponse);
                }
                catch (Exception ex)
                {
                    // A failure here is logged, rethrown with only its message, caught again by
                    // the outer handler and logged a second time there.
                    log.Error("GetTelCIOInf > GetResponse" + ex.Message);
                    throw new Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                log.Error("GetTelCIOInf > GetWebRequest" + ex.Message);
                throw new Exception(ex.Message);
            }

            return telCIOClientInformationSystem;
        }

        public void CheckLatestApp()
        {
            var helper = new DistributionHelper(fileConfig, QueryMode);
            helper.UpdateApp();
        }
    }
}
