/*
 * Sends notification mails over SMTP using a MailConfiguration, with per-product subjects and
 * bodies looked up in a ProductsConfiguration. Every public send path ends in SendMail, which
 * first calls IsCompleteConfig; that check also sets the smtpPort field, so it must run before any
 * SmtpClient is built. A server name containing the Office 365 host gets a TLS 1.2, SSL and
 * explicit-credential client, and any other server gets a plain client with optional credentials.
 * SendMail returns false only for an incomplete configuration; SMTP errors are not caught and
 * reach the caller.
 */
namespace SolsaNor.TelCIO.Library
{
    using System;
    using System.Net;
    using System.Net.Mail;
    using System.Reflection;
    using SolsaNor.TelCIO.Library.Model;

    public class MailHelper : BaseClass
    {
        private MailConfiguration mailConfig;
        private ProductsConfiguration productsConfig;

        /// <summary>
        /// Set only by IsCompleteConfig, and zero until that check has run.
        /// </summary>
        private int smtpPort;

        public MailHelper(MailConfiguration mail, ProductsConfiguration products)
        {
            mailConfig = mail;
            productsConfig = products;
        }


        /// <summary>
        /// Mails only when the product key exists, its entry is non-null, its success flag is set
        /// and its subject is non-empty; an empty body is still sent.
        /// </summary>
        public void SendProductSuccess(string name)
        {
            if (productsConfig.Products.ContainsKey(name))
            {
                var pConf = productsConfig.Products[name];

                if (pConf != null && pConf.MailOnSuccess && !string.IsNullOrEmpty(pConf.MailObjectOnSuccess))
                {
                    SendMail(pConf.MailObjectOnSuccess, pConf.MailBodyOnSuccess);
                }
            }
        }

        /// <summary>
        /// Same gate as SendProductSuccess, but using the error flag, subject and body.
        /// </summary>
        public void SendProductError(string name)
        {
            if (productsConfig.Products.ContainsKey(name))
            {
                var pConf = productsConfig.Products[name];

                if (pConf != null && pConf.MailOnError && !string.IsNullOrEmpty(pConf.MailObjectOnError))
                {
                    SendMail(pConf.MailObjectOnError, pConf.MailBodyOnError);
                }
            }

        }


        /// <summary>
        /// Send mail when authentication failed
        /// </summary>
        public void SendAuthError()
        {

            var subject = @"Elvivio / TelCIO / Erreur";
            var body = "L'application TelCIO est en échec d'authentification.";

            SendMail(subject, body);


            

        }

        public bool SendMail(string subject, string body)
        {
            var sent = false;
            if (IsCompleteConfig() )
            {
                var message = new MailMessage(mailConfig.Email, mailConfig.To, subject, body);

                // Adds the copy addresses before sending; a malformed address throws here, and
                // nothing is sent.
                GetCC(message.CC);
                if (mailConfig.ServerName.Contains("outlook.office365.com"))
                {
                    // ServicePointManager sets this protocol for the whole process, not just for
                    // this client.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;


                    
                    SmtpClient smtpClient = new SmtpClient(mailConfig.ServerName, smtpPort)
                    {
                        UseDefaultCredentials = false,
                        Credentials = new NetworkCredential(mailConfig.UserName, mailConfig.Password),
                        DeliveryMethod = SmtpDeliveryMethod.Network,
                        EnableSsl = true,
                        TargetName = "STARTTLS/smtp-mail.outlook.com"
                    };
                    using (smtpClient)
                    {
                        smtpClient.Send(message);
                    }

                    sent = true;

                }
                else
                {
                    SmtpClient smtpClient = new SmtpClient(mailConfig.ServerName, smtpPort);
                    // Type.GetType("Mono.Runtime") is null except on Mono, so default Windows
                    // credentials are on under .NET and off under Mono. The explicit credentials
                    // below replace them when both a user name and a password are set.
                    smtpClient.UseDefaultCredentials = Type.GetType("Mono.Runtime") == null;
                    if (!string.IsNullOrEmpty(mailConfig.UserName) && !string.IsNullOrEmpty(mailConfig.Password))
                    {
                        smtpClient.Credentials = new NetworkCredential(mailConfig.UserName, mailConfig.Password);
                    }
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                    try
                    {

                        // Writes a fixed domain string into SmtpClient's private clientDomain
                        // field when the running framework has that field. Any reflection failure
                        // is swallowed, so the mail is still sent.
                        Type t = typeof(SmtpClient);
                        FieldInfo fieldInfo = t.GetField("clientDomain", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (fieldInfo != null)
                        {
                            fieldInfo.SetValue(smtpClient, "your-valid-domain.com");
                        }

                    }
                    catch
                    {
                    }

                    // Send message.
                    using (smtpClient)
                    {
                        smtpClient.Send(message);
                    }
                    sent = true;
                }
            }
          
            return sent;

        }
     

        private bool IsCompleteConfig()
        {

            if(string.IsNullOrEmpty(mailConfig.Email) ||
                string.IsNullOrEmpty(mailConfig.ServerName) ||
                string.IsNullOrEmpty(mailConfig.To)
                )
            {
                return false;
            }

            // A missing port falls back to 25. Port text that is not an integer, such as "abc",
            // makes the whole configuration incomplete, so nothing is sent.
            if(string.IsNullOrEmpty(mailConfig.Port))
            {
                smtpPort = 25;
            }
            else
            {
                if (int.TryParse(mailConfig.Port, out int port))
                {
                    smtpPort = port;
                }

                else
                {
                    return false;
                }
            }

         
            return true;
        }

       

        /// <summary>
        /// Fills the given collection in place. Copy holds addresses separated by spaces, and
        /// RemoveEmptyEntries skips runs of spaces, so two addresses with several spaces between
        /// them still give two entries.
        /// </summary>
        private void GetCC(MailAddressCollection cc)
        {
            if(!string.IsNullOrEmpty(mailConfig.Copy))
            {

                var listmail = mailConfig.Copy.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var item in listmail)
                {
                    cc.Add(new MailAddress(item));
                    
                }
            
            }
        }


    }
}
