/*
 * Per-product settings: the folder, whether download and extraction are on, and for success and
 * for error each a send flag, a mail subject and a mail body.
 */
namespace SolsaNor.TelCIO.Library.Model
{
    public class AbonnementConfiguration
    {
        public string ProductName { get; set; }

        public string Folder { get; set; }

        public bool DownloadEnabled { get; set; }

        public bool Extract { get; set; }

        public bool MailOnSuccess { get; set; }

        public string MailObjectOnSuccess { get; set; }

        public string MailBodyOnSuccess { get; set; }

        public bool MailOnError { get; set; }

        public string MailObjectOnError { get; set; }

        public string MailBodyOnError { get; set; }




    }
}
