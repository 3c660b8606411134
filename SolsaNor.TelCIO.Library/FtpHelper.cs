/*
 * Uploads a local file to an FTP server described by an FtpConfiguration, and IsActive exposes
 * that configuration's on/off flag for callers to check. UploadFileToFTP builds the request from
 * the stored settings, sends the whole file in one write, and returns success or failure as a bool
 * instead of throwing.
 */
namespace SolsaNor.TelCIO.Library
{
    using System.IO;
    using System.Net;
    using SolsaNor.TelCIO.Library.Model;

    public class FtpHelper : BaseClass
    {
        private FtpConfiguration configuration;

        public FtpHelper(FtpConfiguration config)
        {
            configuration = config;
        }

        public bool IsActive()
        {
            return configuration.IsActive;
        }

        public bool UploadFileToFTP(string source, string destinationName)
        {

            try
            {
                var destinationFileName = Path.GetFileName(source);

                // An empty Port adds no colon suffix, so the scheme's default port applies. The
                // remote name is always the local file's name, taken from the source path.
                var port = string.IsNullOrEmpty(configuration.Port) ? string.Empty : ":" + configuration.Port;
                var url = "ftp://"+configuration.Ip + port + "/" + destinationFileName;
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
                request.Credentials = new NetworkCredential(configuration.Id, configuration.Password);
                // Both flags compare exact, case-sensitive strings: any other Mode gives active
                // mode, and any other Type gives an ASCII transfer.
                request.UsePassive = configuration.Mode == "PASSIF";
                request.KeepAlive = false;
                request.UseBinary = configuration.Type == "Binary";
                request.Method = WebRequestMethods.Ftp.UploadFile;

                // Copy the contents of the file to the request stream.
                FileStream fs = File.OpenRead(source);

                byte[] buffer = new byte[fs.Length];

                fs.Read(buffer, 0, buffer.Length);
                fs.Close();
                Stream requestStream = request.GetRequestStream();

                requestStream.Write(buffer, 0, buffer.Length);
                requestStream.Close();
                // Getting the response waits for the server to finish the transfer, so an FTP
                // error surfaces here as an exception and becomes a false return.
                request.GetResponse().Close();
                return true;

            }
            catch (System.Exception ex)
            {
                log.Error("Error on sending file over ftp", ex);

                return false;
            }


        }
    }
}
