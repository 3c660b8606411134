/*
 * A form whose constructor loads log4net settings from the application configuration file, for
 * logging through the TelCIO logger.
 */
namespace SolsaNor.TelCIO.Config
{
    using log4net;

    public class LogForm : System.Windows.Forms.Form
    {
        //************************************************************************************
        //                                Public logger 
        //————————————————————————————————————————————————————————————————————————————————————
        protected readonly ILog log = LogManager.GetLogger("TelCIO");

        public LogForm()
        {
            log4net.Config.XmlConfigurator.Configure();
        }
    }
}
