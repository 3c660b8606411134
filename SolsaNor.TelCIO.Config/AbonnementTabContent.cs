/*
 * Edits one subscription's settings in a tab. The constructor copies an AbonnementConfiguration
 * into checkboxes and text boxes and shows the locally stored version; GetConfiguration copies the
 * controls back into that same object. Checkbox handlers keep dependent controls enabled only
 * while their parent options are checked, and the edit handlers set the shared GlobalLock flag to
 * true. The designer wires these handlers before the constructor assigns values, so loading a
 * configuration runs the same enable logic and can raise the flag too.
 */
namespace SolsaNor.TelCIO.Config
{
    using log4net;
    using SolsaNor.TelCIO.Library;
    using SolsaNor.TelCIO.Library.Model;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public partial class AbonnementTabContent : UserControl
    {

        //************************************************************************************
        //                                Public logger 
        //————————————————————————————————————————————————————————————————————————————————————
        protected static readonly ILog log = LogManager.GetLogger("TelCIO");

        /// <summary>
        /// This is the caller's instance: GetConfiguration writes into it and returns it, so the
        /// caller's object is changed in place.
        /// </summary>
        private AbonnementConfiguration abonnementConfig;

        /// <summary>
        ///  Initializes a new instance of the <see cref="AbonnementTabContent"/> class.
        /// </summary>
        public AbonnementTabContent(AbonnementConfiguration config)
        {
            this.InitializeComponent();

            this.abonnementConfig = config;

            // Order matters here. Setting this first lets its handler enable the dependent
            // controls and force chkExtract on; the next lines then overwrite chkExtract and the
            // mail boxes with stored values, and their handlers see the download box already set.
            // A false value matches the default, so no handler runs.
            this.chkDownloadEnabled.Checked = config.DownloadEnabled;
            this.txtFolder.Text = config.Folder;
            this.chkExtract.Checked = config.Extract;
            this.chkSuccessDownload.Checked = config.MailOnSuccess;
            this.txtSuccessObject.Text = config.MailObjectOnSuccess;
            this.txtSuccessBody.Text = config.MailBodyOnSuccess;
            this.chkErrorDownload.Checked = config.MailOnError;
            this.txtErrorBody.Text = config.MailBodyOnError;
            this.txtErrorObject.Text = config.MailObjectOnError;
            // The local version is looked up only when a folder is configured; otherwise it shows
            // Inconnue.
            if (!String.IsNullOrEmpty(this.txtFolder.Text))
            {
                // Item1 is a DateTime where MinValue means no local version was found, Item2 is a
                // version label and Item3 is shown as the download moment. For example, Item2 "12"
                // gives "N° 12 du <Item1> téléchargée le <Item3>". An empty Item2 leaves the text
                // starting with " du". The text is computed only here.
                var resultLocale = LowLevel.GetDateLocalVersion(config.ProductName, this.txtFolder.Text);
                if (resultLocale.Item1 != DateTime.MinValue)
                {
                    if (resultLocale.Item2 != null && !string.IsNullOrEmpty(resultLocale.Item2))
                    {
                        this.tbVersionLocale.Text = "N° " + resultLocale.Item2;
                    }
                    if (resultLocale.Item1 != DateTime.MinValue)
                    {
                        this.tbVersionLocale.Text += " du " + resultLocale.Item1.ToString() + " téléchargée le " + resultLocale.Item3.ToString();
                    }
                }
                else
                {
                    this.tbVersionLocale.Text = "Inconnue";
                }
            }
            else
            {
                this.tbVersionLocale.Text = "Inconnue";
            }
        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {

        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtFolder.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnFolder_TextChanged(object sender, EventArgs e)
        {
            GlobalLock.SetLock(true);
        }

        /// <summary>
        /// Gets the configuration from form
        /// </summary>
        /// <returns></returns>
        public AbonnementConfiguration GetConfiguration()
        {
            // Every editable control is copied back, including disabled ones, so options greyed
            // out by unchecking download keep their values. The version text is not stored.
            abonnementConfig.DownloadEnabled = chkDownloadEnabled.Checked;
            abonnementConfig.Folder = txtFolder.Text;
            abonnementConfig.Extract = chkExtract.Checked;
            abonnementConfig.MailOnSuccess = chkSuccessDownload.Checked;
            abonnementConfig.MailObjectOnSuccess = txtSuccessObject.Text;
            abonnementConfig.MailBodyOnSuccess = txtSuccessBody.Text;
            abonnementConfig.MailOnError = chkErrorDownload.Checked;
            abonnementConfig.MailObjectOnError = txtErrorObject.Text;
            abonnementConfig.MailBodyOnError = txtErrorBody.Text;

            return abonnementConfig;
        }

        private void chkDownloadEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Checking download always turns extraction back on. Unchecking only disables the
            // controls and keeps their values.
            if (this.chkDownloadEnabled.Checked == true)
            {
                this.btnFolder.Enabled               = true;
                this.txtFolder.Enabled               = true;
                this.chkExtract.Enabled              = true;
                this.chkExtract.Checked              = true;
                this.chkSuccessDownload.Enabled      = true;
                this.chkErrorDownload.Enabled        = true;
            }
            else
            {
                this.btnFolder.Enabled               = false;
                this.txtFolder.Enabled               = false;
                this.chkExtract.Enabled              = false;
                this.chkSuccessDownload.Enabled      = false;
                this.chkErrorDownload.Enabled        = false;
            }
            // The mail text boxes depend on both this box and their own checkbox, so their state
            // is recomputed after the parent changes.
            this.chkSuccessDownload_CheckedChanged();
            this.chkErrorDownload_CheckedChanged();
            GlobalLock.SetLock(true);
        }

        /// <summary>
        /// This parameterless form lets the download handler reuse it. Subject and body are
        /// editable only when both boxes are checked.
        /// </summary>
        private void chkSuccessDownload_CheckedChanged()
        {
            if (this.chkDownloadEnabled.Checked == true & this.chkSuccessDownload.Checked == true)
            {
                this.txtSuccessObject.Enabled = true;
                this.txtSuccessBody.Enabled   = true;
            }
            else
            {
                this.txtSuccessObject.Enabled = false;
                this.txtSuccessBody.Enabled   = false;
            }
            GlobalLock.SetLock(true);
        }
        private void chkSuccessDownload_CheckedChanged(object sender, EventArgs e)
        {
            this.chkSuccessDownload_CheckedChanged();
        }

        /// <summary>
        /// Same rule as the success pair: the error subject and body are editable only while
        /// download and error mails are both enabled.
        /// </summary>
        private void chkErrorDownload_CheckedChanged()
        {
            if (this.chkDownloadEnabled.Checked == true & this.chkErrorDownload.Checked == true)
            {
                this.txtErrorObject.Enabled = true;
                this.txtErrorBody.Enabled   = true;
            }
            else
            {
                this.txtErrorObject.Enabled = false;
                this.txtErrorBody.Enabled   = false;
            }
            GlobalLock.SetLock(true);
        }
        private void chkErrorDownload_CheckedChanged(object sender, EventArgs e)
        {
            this.chkErrorDownload_CheckedChanged();
        }

        private void txtSuccessObject_TextChanged(object sender, EventArgs e)
        {
            GlobalLock.SetLock(true);
        }

        private void txtSuccessBody_TextChanged(object sender, EventArgs e)
        {
            GlobalLock.SetLock(true);
        }

        private void txtErrorBody_TextChanged(object sender, EventArgs e)
        {
            GlobalLock.SetLock(true);
        }

        private void txtErrorObject_TextChanged(object sender, EventArgs e)
        {
            GlobalLock.SetLock(true);
        }
    }
}
