/*
 * Shows the saved configuration in a tabbed settings window and writes it back to disk. Init loads
 * the full configuration, asks the service for subscriber info to set IsAccessOk, fills every
 * control, then rebuilds the product tabs that follow the fixed general tabs. SaveGlobal copies
 * the controls back into the same fileConfig object, gathers each product tab's settings, saves,
 * then calls Init again so the window shows what was stored and the access check runs again.
 * Field_Changed sets the global lock on edits, and the constructor and SaveGlobal clear it. On
 * closing, the window is hidden when unlocked; when locked, the Quit dialog is shown instead.
 */
namespace SolsaNor.TelCIO.Config
{
    using SolsaNor.TelCIO.Library;
    using SolsaNor.TelCIO.Library.Model;
    using SolsaNor.TelCIO.Model;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ConfigurationForm : LogForm
    {
        /// <summary>
        /// Number of fixed tabs before the product tabs. Init removes every page from this index
        /// on, so a general tab added without raising this count would be deleted.
        /// </summary>
        private const int GeneralTabCount = 6;

        /// <summary>
        /// Kept from Init until SaveGlobal, which writes the controls back into this same object,
        /// so values bound to no control keep what was loaded.
        /// </summary>
        private FullConfiguration fileConfig;
        /// <summary>
        /// Result of the last CheckAccess, or null when the check failed. When it is null, no tabs
        /// are added for subscribed products that are not yet configured.
        /// </summary>
        private UserSubscriber userSubscriber;

        /// <summary>
        /// Vrai quand le service répond pour l'accès enregistré
        /// </summary>
        public bool IsAccessOk { get; private set; }

        public ConfigurationForm()
        {
            InitializeComponent();
            // Init leaves the lock as it is, so it is cleared here and a freshly opened window
            // counts as unmodified.
            Init(0);
            GlobalLock.SetLock(false);
        }

        /// <summary>
        /// A new array is built on each access. Index 0 holds day 1, matching the digits 1 to 7
        /// stored in Plan.Days.
        /// </summary>
        private CheckBox[] Days => new[] { chkDay1, chkDay2, chkDay3, chkDay4, chkDay5, chkDay6, chkDay7 };

        /// <summary>
        /// Charge la configuration enregistrée dans les contrôles et sélectionne l'onglet
        /// </summary>
        public void Init(int tabIndex)
        {
            // The configuration is reloaded on every call, so Init also discards any unsaved edits
            // in the controls.
            fileConfig = new ConfigurationLoader("").GetFullConfiguration();
            // Must come after fileConfig is loaded, because the helper is built from it. It sets
            // userSubscriber and IsAccessOk, which are used below.
            CheckAccess();

            txtAccessId.Text = fileConfig.Access.Id;
            txtAccessPassword.Text = fileConfig.Access.Password;
            chkSendConfiguration.Checked = fileConfig.Miscellany.SendConfiguration;
            lblAccessState.Text = IsAccessOk ? "Accès au service TelCIO validé." : "Accès au service TelCIO refusé : vérifiez l'identifiant et le mot de passe.";

            cbProxyType.Text = fileConfig.Proxy.Type;
            txtProxyIp.Text = fileConfig.Proxy.Ip;
            txtProxyPort.Text = fileConfig.Proxy.Port;
            txtProxyUser.Text = fileConfig.Proxy.UserName;
            txtProxyPassword.Text = fileConfig.Proxy.Password;
            txtProxyDomaine.Text = fileConfig.Proxy.Domaine;

            // A missing or unparsable value shows today at 00:00. A stored "04:30" shows today at
            // 4:30.
            dtpPlanTime.Value = DateTime.TryParse(fileConfig.Plan.Time, out var time) ? time : DateTime.Today;
            for (var day = 0; day < Days.Length; day++)
            {
                // Plan.Days is a string of digits, so "135" checks the boxes for days 1, 3 and 5.
                // A null value checks no day.
                Days[day].Checked = (fileConfig.Plan.Days ?? string.Empty).Contains((day + 1).ToString());
            }
            chkShowUpdateFormAtStart.Checked = fileConfig.Plan.ShowUpdateFormAtStart;

            chkFtpIsActive.Checked = fileConfig.Ftp.IsActive;
            txtFtpIp.Text = fileConfig.Ftp.Ip;
            txtFtpPort.Text = fileConfig.Ftp.Port;
            txtFtpId.Text = fileConfig.Ftp.Id;
            txtFtpPassword.Text = fileConfig.Ftp.Password;
            cbFtpType.Text = fileConfig.Ftp.Type;
            cbFtpMode.Text = fileConfig.Ftp.Mode;

            txtProcessus1.Text = fileConfig.Processus.Processus1;
            txtProcessus2.Text = fileConfig.Processus.Processus2;
            txtProcessus3.Text = fileConfig.Processus.Processus3;

            txtMailTo.Text = fileConfig.Mail.To;
            txtMailCc.Text = fileConfig.Mail.Copy;
            txtMailServer.Text = fileConfig.Mail.ServerName;
            txtMailPort.Text = fileConfig.Mail.Port;
            txtMailUser.Text = fileConfig.Mail.UserName;
            txtMailPassword.Text = fileConfig.Mail.Password;
            txtMailEmail.Text = fileConfig.Mail.Email;

            // un onglet par produit : ceux paramétrés ici, puis ceux de l'abonnement pas encore paramétrés
            while (tabControl.TabPages.Count > GeneralTabCount)
            {
                // The page at index GeneralTabCount is always the one removed, so the loop clears
                // every product tab left by an earlier Init. Disposing the page frees the
                // AbonnementTabContent it holds.
                var page = tabControl.TabPages[GeneralTabCount];
                tabControl.TabPages.Remove(page);
                page.Dispose();
            }
            // This is the loaded dictionary itself, so products added below become part of
            // fileConfig and are saved by SaveGlobal even if their tab is never edited.
            var products = fileConfig.Products.Products;
            if (userSubscriber != null)
            {
                // Only products whose name is not yet a key are added, so a configured product
                // keeps its settings. A new one starts with only ProductName set.
                foreach (var product in userSubscriber.ProductsList.Where(p => !products.ContainsKey(p.Name)))
                {
                    products.Add(product.Name, new AbonnementConfiguration { ProductName = product.Name });
                }
            }
            // Each tab is titled with ProductName and holds one AbonnementTabContent. SaveGlobal
            // finds that content by its type.
            foreach (var abonnement in products.Values)
            {
                var page = new TabPage(abonnement.ProductName);
                page.Controls.Add(new AbonnementTabContent(abonnement) { Dock = DockStyle.Fill });
                tabControl.TabPages.Add(page);
            }
            // The index is clamped to the last tab. For example, 8 with only 7 tabs left selects
            // index 6.
            tabControl.SelectedIndex = Math.Min(tabIndex, tabControl.TabCount - 1);
        }

        /// <summary>
        /// Enregistre les réglages et les onglets produits, puis vérifie l'accès de nouveau
        /// </summary>
        public void SaveGlobal()
        {
            fileConfig.Access.Id = txtAccessId.Text;
            fileConfig.Access.Password = txtAccessPassword.Text;
            fileConfig.Miscellany.SendConfiguration = chkSendConfiguration.Checked;

            fileConfig.Proxy.Type = cbProxyType.Text;
            fileConfig.Proxy.Ip = txtProxyIp.Text;
            fileConfig.Proxy.Port = txtProxyPort.Text;
            fileConfig.Proxy.UserName = txtProxyUser.Text;
            fileConfig.Proxy.Password = txtProxyPassword.Text;
            fileConfig.Proxy.Domaine = txtProxyDomaine.Text;

            // Stored in 24-hour form, so 5:45 AM becomes "05:45", which DateTime.TryParse in Init
            // reads back.
            fileConfig.Plan.Time = dtpPlanTime.Value.ToString("HH:mm");
            // The checked day numbers are joined in ascending order, so boxes 3 and 7 give "37".
            // With no box checked the result is an empty string.
            fileConfig.Plan.Days = string.Concat(Enumerable.Range(1, 7).Where(day => Days[day - 1].Checked));
            fileConfig.Plan.ShowUpdateFormAtStart = chkShowUpdateFormAtStart.Checked;

            fileConfig.Ftp.IsActive = chkFtpIsActive.Checked;
            fileConfig.Ftp.Ip = txtFtpIp.Text;
            fileConfig.Ftp.Port = txtFtpPort.Text;
            fileConfig.Ftp.Id = txtFtpId.Text;
            fileConfig.Ftp.Password = txtFtpPassword.Text;
            fileConfig.Ftp.Type = cbFtpType.Text;
            fileConfig.Ftp.Mode = cbFtpMode.Text;

            fileConfig.Processus.Processus1 = txtProcessus1.Text;
            fileConfig.Processus.Processus2 = txtProcessus2.Text;
            fileConfig.Processus.Processus3 = txtProcessus3.Text;

            fileConfig.Mail.To = txtMailTo.Text;
            fileConfig.Mail.Copy = txtMailCc.Text;
            fileConfig.Mail.ServerName = txtMailServer.Text;
            fileConfig.Mail.Port = txtMailPort.Text;
            fileConfig.Mail.UserName = txtMailUser.Text;
            fileConfig.Mail.Password = txtMailPassword.Text;
            fileConfig.Mail.Email = txtMailEmail.Text;

            // Every page is scanned, but only pages holding an AbonnementTabContent contribute.
            // The indexer adds the product under its ProductName or replaces the existing entry.
            foreach (TabPage page in tabControl.TabPages)
            {
                foreach (var content in page.Controls.OfType<AbonnementTabContent>())
                {
                    var abonnement = content.GetConfiguration();
                    fileConfig.Products.Products[abonnement.ProductName] = abonnement;
                }
            }

            // After saving, Init reloads from disk and checks access again with the new
            // credentials, keeping the selected tab.
            new ConfigurationSaver("").SaveFull(fileConfig);
            log.Info("Configuration enregistrée.");
            Init(tabControl.SelectedIndex);
            // The lock is cleared after Init, so the reloaded window counts as unmodified and
            // closing it only hides it.
            GlobalLock.SetLock(false);
        }

        private void CheckAccess()
        {
            try
            {
                // A null result and any exception thrown by the call both count as refused access.
                userSubscriber = new DistributionHelper(fileConfig, LowLevel.WinForms).GetSubscriberInfo();
                IsAccessOk = userSubscriber != null;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, as a warning.
                log.Warn("Accès au service TelCIO refusé : " + ex.Message);
                userSubscriber = null;
                IsAccessOk = false;
            }
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            // Any edit marks the configuration as unsaved. FormClosing reads this lock to decide
            // whether to ask before hiding.
            GlobalLock.SetLock(true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveGlobal();
        }

        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is always cancelled, so the form is never disposed this way and can be shown
            // again. After the modal Quit dialog ends, Enabled is set back to true so the window
            // is usable when it reappears.
            e.Cancel = true;
            if (GlobalLock.GetLock())
            {
                using (var quit = new Quit())
                {
                    quit.ShowDialog(this);
                }
                Enabled = true;
            }
            else
            {
                Hide();
            }
        }
    }
}
