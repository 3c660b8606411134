namespace SolsaNor.TelCIO.Config
{
    partial class ConfigurationForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabAccess = new System.Windows.Forms.TabPage();
            this.labelAccessId = new System.Windows.Forms.Label();
            this.txtAccessId = new System.Windows.Forms.TextBox();
            this.labelAccessPassword = new System.Windows.Forms.Label();
            this.txtAccessPassword = new System.Windows.Forms.TextBox();
            this.chkSendConfiguration = new System.Windows.Forms.CheckBox();
            this.lblAccessState = new System.Windows.Forms.Label();
            this.tabProxy = new System.Windows.Forms.TabPage();
            this.labelProxyType = new System.Windows.Forms.Label();
            this.cbProxyType = new System.Windows.Forms.ComboBox();
            this.labelProxyIp = new System.Windows.Forms.Label();
            this.txtProxyIp = new System.Windows.Forms.TextBox();
            this.labelProxyPort = new System.Windows.Forms.Label();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.labelProxyUser = new System.Windows.Forms.Label();
            this.txtProxyUser = new System.Windows.Forms.TextBox();
            this.labelProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.labelProxyDomaine = new System.Windows.Forms.Label();
            this.txtProxyDomaine = new System.Windows.Forms.TextBox();
            this.tabPlan = new System.Windows.Forms.TabPage();
            this.labelPlanTime = new System.Windows.Forms.Label();
            this.dtpPlanTime = new System.Windows.Forms.DateTimePicker();
            this.labelPlanDays = new System.Windows.Forms.Label();
            this.chkDay1 = new System.Windows.Forms.CheckBox();
            this.chkDay2 = new System.Windows.Forms.CheckBox();
            this.chkDay3 = new System.Windows.Forms.CheckBox();
            this.chkDay4 = new System.Windows.Forms.CheckBox();
            this.chkDay5 = new System.Windows.Forms.CheckBox();
            this.chkDay6 = new System.Windows.Forms.CheckBox();
            this.chkDay7 = new System.Windows.Forms.CheckBox();
            this.chkShowUpdateFormAtStart = new System.Windows.Forms.CheckBox();
            this.tabFtp = new System.Windows.Forms.TabPage();
            this.chkFtpIsActive = new System.Windows.Forms.CheckBox();
            this.labelFtpIp = new System.Windows.Forms.Label();
            this.txtFtpIp = new System.Windows.Forms.TextBox();
            this.labelFtpPort = new System.Windows.Forms.Label();
            this.txtFtpPort = new System.Windows.Forms.TextBox();
            this.labelFtpId = new System.Windows.Forms.Label();
            this.txtFtpId = new System.Windows.Forms.TextBox();
            this.labelFtpPassword = new System.Windows.Forms.Label();
            this.txtFtpPassword = new System.Windows.Forms.TextBox();
            this.labelFtpType = new System.Windows.Forms.Label();
            this.cbFtpType = new System.Windows.Forms.ComboBox();
            this.labelFtpMode = new System.Windows.Forms.Label();
            this.cbFtpMode = new System.Windows.Forms.ComboBox();
            this.tabProcessus = new System.Windows.Forms.TabPage();
            this.labelProcessus1 = new System.Windows.Forms.Label();
            this.txtProcessus1 = new System.Windows.Forms.TextBox();
            this.labelProcessus2 = new System.Windows.Forms.Label();
            this.txtProcessus2 = new System.Windows.Forms.TextBox();
            this.labelProcessus3 = new System.Windows.Forms.Label();
            this.txtProcessus3 = new System.Windows.Forms.TextBox();
            this.tabMail = new System.Windows.Forms.TabPage();
            this.labelMailTo = new System.Windows.Forms.Label();
            this.txtMailTo = new System.Windows.Forms.TextBox();
            this.labelMailCc = new System.Windows.Forms.Label();
            this.txtMailCc = new System.Windows.Forms.TextBox();
            this.labelMailServer = new System.Windows.Forms.Label();
            this.txtMailServer = new System.Windows.Forms.TextBox();
            this.labelMailPort = new System.Windows.Forms.Label();
            this.txtMailPort = new System.Windows.Forms.TextBox();
            this.labelMailUser = new System.Windows.Forms.Label();
            this.txtMailUser = new System.Windows.Forms.TextBox();
            this.labelMailPassword = new System.Windows.Forms.Label();
            this.txtMailPassword = new System.Windows.Forms.TextBox();
            this.labelMailEmail = new System.Windows.Forms.Label();
            this.txtMailEmail = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabAccess.SuspendLayout();
            this.tabProxy.SuspendLayout();
            this.tabPlan.SuspendLayout();
            this.tabFtp.SuspendLayout();
            this.tabProcessus.SuspendLayout();
            this.tabMail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabAccess);
            this.tabControl.Controls.Add(this.tabProxy);
            this.tabControl.Controls.Add(this.tabPlan);
            this.tabControl.Controls.Add(this.tabFtp);
            this.tabControl.Controls.Add(this.tabProcessus);
            this.tabControl.Controls.Add(this.tabMail);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1010, 430);
            this.tabControl.TabIndex = 0;
            // 
            // labelAccessId
            // 
            this.labelAccessId.AutoSize = true;
            this.labelAccessId.Location = new System.Drawing.Point(15, 18);
            this.labelAccessId.Name = "labelAccessId";
            this.labelAccessId.TabIndex = 0;
            this.labelAccessId.Text = "Identifiant";
            // 
            // txtAccessId
            // 
            this.txtAccessId.Location = new System.Drawing.Point(150, 15);
            this.txtAccessId.Name = "txtAccessId";
            this.txtAccessId.Size = new System.Drawing.Size(280, 20);
            this.txtAccessId.TabIndex = 1;
            this.txtAccessId.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelAccessPassword
            // 
            this.labelAccessPassword.AutoSize = true;
            this.labelAccessPassword.Location = new System.Drawing.Point(15, 48);
            this.labelAccessPassword.Name = "labelAccessPassword";
            this.labelAccessPassword.TabIndex = 2;
            this.labelAccessPassword.Text = "Mot de passe";
            // 
            // txtAccessPassword
            // 
            this.txtAccessPassword.Location = new System.Drawing.Point(150, 45);
            this.txtAccessPassword.Name = "txtAccessPassword";
            this.txtAccessPassword.PasswordChar = '*';
            this.txtAccessPassword.Size = new System.Drawing.Size(280, 20);
            this.txtAccessPassword.TabIndex = 3;
            this.txtAccessPassword.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // chkSendConfiguration
            // 
            this.chkSendConfiguration.AutoSize = true;
            this.chkSendConfiguration.Location = new System.Drawing.Point(15, 75);
            this.chkSendConfiguration.Name = "chkSendConfiguration";
            this.chkSendConfiguration.TabIndex = 4;
            this.chkSendConfiguration.Text = "Envoyer la configuration au service";
            this.chkSendConfiguration.UseVisualStyleBackColor = true;
            this.chkSendConfiguration.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // lblAccessState
            // 
            this.lblAccessState.Location = new System.Drawing.Point(15, 105);
            this.lblAccessState.Name = "lblAccessState";
            this.lblAccessState.Size = new System.Drawing.Size(430, 40);
            this.lblAccessState.TabIndex = 5;
            // 
            // tabAccess
            // 
            this.tabAccess.Controls.Add(this.lblAccessState);
            this.tabAccess.Controls.Add(this.chkSendConfiguration);
            this.tabAccess.Controls.Add(this.txtAccessPassword);
            this.tabAccess.Controls.Add(this.labelAccessPassword);
            this.tabAccess.Controls.Add(this.txtAccessId);
            this.tabAccess.Controls.Add(this.labelAccessId);
            this.tabAccess.Location = new System.Drawing.Point(4, 22);
            this.tabAccess.Name = "tabAccess";
            this.tabAccess.Padding = new System.Windows.Forms.Padding(3);
            this.tabAccess.Size = new System.Drawing.Size(1002, 404);
            this.tabAccess.TabIndex = 0;
            this.tabAccess.Text = "Accès";
            this.tabAccess.UseVisualStyleBackColor = true;
            // 
            // labelProxyType
            // 
            this.labelProxyType.AutoSize = true;
            this.labelProxyType.Location = new System.Drawing.Point(15, 18);
            this.labelProxyType.Name = "labelProxyType";
            this.labelProxyType.TabIndex = 0;
            this.labelProxyType.Text = "Type";
            // 
            // cbProxyType
            // 
            this.cbProxyType.Location = new System.Drawing.Point(150, 15);
            this.cbProxyType.Name = "cbProxyType";
            this.cbProxyType.Items.AddRange(new object[] {
            "No proxy",
            "IEDefault",
            "Manuel"});
            this.cbProxyType.Size = new System.Drawing.Size(280, 20);
            this.cbProxyType.TabIndex = 1;
            this.cbProxyType.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelProxyIp
            // 
            this.labelProxyIp.AutoSize = true;
            this.labelProxyIp.Location = new System.Drawing.Point(15, 48);
            this.labelProxyIp.Name = "labelProxyIp";
            this.labelProxyIp.TabIndex = 2;
            this.labelProxyIp.Text = "Adresse";
            // 
            // txtProxyIp
            // 
            this.txtProxyIp.Location = new System.Drawing.Point(150, 45);
            this.txtProxyIp.Name = "txtProxyIp";
            this.txtProxyIp.Size = new System.Drawing.Size(280, 20);
            this.txtProxyIp.TabIndex = 3;
            this.txtProxyIp.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelProxyPort
            // 
            this.labelProxyPort.AutoSize = true;
            this.labelProxyPort.Location = new System.Drawing.Point(15, 78);
            this.labelProxyPort.Name = "labelProxyPort";
            this.labelProxyPort.TabIndex = 4;
            this.labelProxyPort.Text = "Port";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(150, 75);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(280, 20);
            this.txtProxyPort.TabIndex = 5;
            this.txtProxyPort.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelProxyUser
            // 
            this.labelProxyUser.AutoSize = true;
            this.labelProxyUser.Location = new System.Drawing.Point(15, 108);
            this.labelProxyUser.Name = "labelProxyUser";
            this.labelProxyUser.TabIndex = 6;
            this.labelProxyUser.Text = "Utilisateur";
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Location = new System.Drawing.Point(150, 105);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new System.Drawing.Size(280, 20);
            this.txtProxyUser.TabIndex = 7;
            this.txtProxyUser.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelProxyPassword
            // 
            this.labelProxyPassword.AutoSize = true;
            this.labelProxyPassword.Location = new System.Drawing.Point(15, 138);
            this.labelProxyPassword.Name = "labelProxyPassword";
            this.labelProxyPassword.TabIndex = 8;
            this.labelProxyPassword.Text = "Mot de passe";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(150, 135);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(280, 20);
            this.txtProxyPassword.TabIndex = 9;
            this.txtProxyPassword.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelProxyDomaine
            // 
            this.labelProxyDomaine.AutoSize = true;
            this.labelProxyDomaine.Location = new System.Drawing.Point(15, 168);
            this.labelProxyDomaine.Name = "labelProxyDomaine";
            this.labelProxyDomaine.TabIndex = 10;
            this.labelProxyDomaine.Text = "Domaine";
            // 
            // txtProxyDomaine
            // 
            this.txtProxyDomaine.Location = new System.Drawing.Point(150, 165);
            this.txtProxyDomaine.Name = "txtProxyDomaine";
            this.txtProxyDomaine.Size = new System.Drawing.Size(280, 20);
            this.txtProxyDomaine.TabIndex = 11;
            this.txtProxyDomaine.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // tabProxy
            // 
            this.tabProxy.Controls.Add(this.txtProxyDomaine);
            this.tabProxy.Controls.Add(this.labelProxyDomaine);
            this.tabProxy.Controls.Add(this.txtProxyPassword);
            this.tabProxy.Controls.Add(this.labelProxyPassword);
            this.tabProxy.Controls.Add(this.txtProxyUser);
            this.tabProxy.Controls.Add(this.labelProxyUser);
            this.tabProxy.Controls.Add(this.txtProxyPort);
            this.tabProxy.Controls.Add(this.labelProxyPort);
            this.tabProxy.Controls.Add(this.txtProxyIp);
            this.tabProxy.Controls.Add(this.labelProxyIp);
            this.tabProxy.Controls.Add(this.cbProxyType);
            this.tabProxy.Controls.Add(this.labelProxyType);
            this.tabProxy.Location = new System.Drawing.Point(4, 22);
            this.tabProxy.Name = "tabProxy";
            this.tabProxy.Padding = new System.Windows.Forms.Padding(3);
            this.tabProxy.Size = new System.Drawing.Size(1002, 404);
            this.tabProxy.TabIndex = 1;
            this.tabProxy.Text = "Proxy";
            this.tabProxy.UseVisualStyleBackColor = true;
            // 
            // labelPlanTime
            // 
            this.labelPlanTime.AutoSize = true;
            this.labelPlanTime.Location = new System.Drawing.Point(15, 18);
            this.labelPlanTime.Name = "labelPlanTime";
            this.labelPlanTime.TabIndex = 0;
            this.labelPlanTime.Text = "Heure d\'exécution";
            // 
            // dtpPlanTime
            // 
            this.dtpPlanTime.Location = new System.Drawing.Point(150, 15);
            this.dtpPlanTime.Name = "dtpPlanTime";
            this.dtpPlanTime.CustomFormat = "HH:mm";
            this.dtpPlanTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPlanTime.ShowUpDown = true;
            this.dtpPlanTime.Size = new System.Drawing.Size(80, 20);
            this.dtpPlanTime.TabIndex = 1;
            this.dtpPlanTime.ValueChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelPlanDays
            // 
            this.labelPlanDays.AutoSize = true;
            this.labelPlanDays.Location = new System.Drawing.Point(15, 48);
            this.labelPlanDays.Name = "labelPlanDays";
            this.labelPlanDays.TabIndex = 2;
            this.labelPlanDays.Text = "Jours d\'exécution";
            // 
            // chkDay1
            // 
            this.chkDay1.AutoSize = true;
            this.chkDay1.Location = new System.Drawing.Point(150, 45);
            this.chkDay1.Name = "chkDay1";
            this.chkDay1.TabIndex = 3;
            this.chkDay1.Text = "Lundi";
            this.chkDay1.UseVisualStyleBackColor = true;
            this.chkDay1.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // chkDay2
            // 
            this.chkDay2.AutoSize = true;
            this.chkDay2.Location = new System.Drawing.Point(150, 70);
            this.chkDay2.Name = "chkDay2";
            this.chkDay2.TabIndex = 4;
            this.chkDay2.Text = "Mardi";
            this.chkDay2.UseVisualStyleBackColor = true;
            this.chkDay2.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // chkDay3
            // 
            this.chkDay3.AutoSize = true;
            this.chkDay3.Location = new System.Drawing.Point(150, 95);
            this.chkDay3.Name = "chkDay3";
            this.chkDay3.TabIndex = 5;
            this.chkDay3.Text = "Mercredi";
            this.chkDay3.UseVisualStyleBackColor = true;
            this.chkDay3.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // chkDay4
            // 
            this.chkDay4.AutoSize = true;
            this.chkDay4.Location = new System.Drawing.Point(150, 120);
            this.chkDay4.Name = "chkDay4";
            this.chkDay4.TabIndex = 6;
            this.chkDay4.Text = "Jeudi";
            this.chkDay4.UseVisualStyleBackColor = true;
            this.chkDay4.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // chkDay5
            // 
            this.chkDay5.AutoSize = true;
            this.chkDay5.Location = new System.Drawing.Point(150, 145);
            this.chkDay5.Name = "chkDay5";
            this.chkDay5.TabIndex = 7;
            this.chkDay5.Text = "Vendredi";
            this.chkDay5.UseVisualStyleBackColor = true;
            this.chkDay5.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // chkDay6
            // 
            this.chkDay6.AutoSize = true;
            this.chkDay6.Location = new System.Drawing.Point(150, 170);
            this.chkDay6.Name = "chkDay6";
            this.chkDay6.TabIndex = 8;
            this.chkDay6.Text = "Samedi";
            this.chkDay6.UseVisualStyleBackColor = true;
            this.chkDay6.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // chkDay7
            // 
            this.chkDay7.AutoSize = true;
            this.chkDay7.Location = new System.Drawing.Point(150, 195);
            this.chkDay7.Name = "chkDay7";
            this.chkDay7.TabIndex = 9;
            this.chkDay7.Text = "Dimanche";
            this.chkDay7.UseVisualStyleBackColor = true;
            this.chkDay7.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // chkShowUpdateFormAtStart
            // 
            this.chkShowUpdateFormAtStart.AutoSize = true;
            this.chkShowUpdateFormAtStart.Location = new System.Drawing.Point(15, 220);
            this.chkShowUpdateFormAtStart.Name = "chkShowUpdateFormAtStart";
            this.chkShowUpdateFormAtStart.TabIndex = 10;
            this.chkShowUpdateFormAtStart.Text = "Afficher la fenêtre de mise à jour au démarrage";
            this.chkShowUpdateFormAtStart.UseVisualStyleBackColor = true;
            this.chkShowUpdateFormAtStart.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // tabPlan
            // 
            this.tabPlan.Controls.Add(this.chkShowUpdateFormAtStart);
            this.tabPlan.Controls.Add(this.chkDay7);
            this.tabPlan.Controls.Add(this.chkDay6);
            this.tabPlan.Controls.Add(this.chkDay5);
            this.tabPlan.Controls.Add(this.chkDay4);
            this.tabPlan.Controls.Add(this.chkDay3);
            this.tabPlan.Controls.Add(this.chkDay2);
            this.tabPlan.Controls.Add(this.chkDay1);
            this.tabPlan.Controls.Add(this.labelPlanDays);
            this.tabPlan.Controls.Add(this.dtpPlanTime);
            this.tabPlan.Controls.Add(this.labelPlanTime);
            this.tabPlan.Location = new System.Drawing.Point(4, 22);
            this.tabPlan.Name = "tabPlan";
            this.tabPlan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPlan.Size = new System.Drawing.Size(1002, 404);
            this.tabPlan.TabIndex = 2;
            this.tabPlan.Text = "Planification";
            this.tabPlan.UseVisualStyleBackColor = true;
            // 
            // chkFtpIsActive
            // 
            this.chkFtpIsActive.AutoSize = true;
            this.chkFtpIsActive.Location = new System.Drawing.Point(15, 15);
            this.chkFtpIsActive.Name = "chkFtpIsActive";
            this.chkFtpIsActive.TabIndex = 0;
            this.chkFtpIsActive.Text = "Activer le dépôt FTP";
            this.chkFtpIsActive.UseVisualStyleBackColor = true;
            this.chkFtpIsActive.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelFtpIp
            // 
            this.labelFtpIp.AutoSize = true;
            this.labelFtpIp.Location = new System.Drawing.Point(15, 48);
            this.labelFtpIp.Name = "labelFtpIp";
            this.labelFtpIp.TabIndex = 1;
            this.labelFtpIp.Text = "Adresse";
            // 
            // txtFtpIp
            // 
            this.txtFtpIp.Location = new System.Drawing.Point(150, 45);
            this.txtFtpIp.Name = "txtFtpIp";
            this.txtFtpIp.Size = new System.Drawing.Size(280, 20);
            this.txtFtpIp.TabIndex = 2;
            this.txtFtpIp.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelFtpPort
            // 
            this.labelFtpPort.AutoSize = true;
            this.labelFtpPort.Location = new System.Drawing.Point(15, 78);
            this.labelFtpPort.Name = "labelFtpPort";
            this.labelFtpPort.TabIndex = 3;
            this.labelFtpPort.Text = "Port";
            // 
            // txtFtpPort
            // 
            this.txtFtpPort.Location = new System.Drawing.Point(150, 75);
            this.txtFtpPort.Name = "txtFtpPort";
            this.txtFtpPort.Size = new System.Drawing.Size(280, 20);
            this.txtFtpPort.TabIndex = 4;
            this.txtFtpPort.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelFtpId
            // 
            this.labelFtpId.AutoSize = true;
            this.labelFtpId.Location = new System.Drawing.Point(15, 108);
            this.labelFtpId.Name = "labelFtpId";
            this.labelFtpId.TabIndex = 5;
            this.labelFtpId.Text = "Identifiant";
            // 
            // txtFtpId
            // 
            this.txtFtpId.Location = new System.Drawing.Point(150, 105);
            this.txtFtpId.Name = "txtFtpId";
            this.txtFtpId.Size = new System.Drawing.Size(280, 20);
            this.txtFtpId.TabIndex = 6;
            this.txtFtpId.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelFtpPassword
            // 
            this.labelFtpPassword.AutoSize = true;
            this.labelFtpPassword.Location = new System.Drawing.Point(15, 138);
            this.labelFtpPassword.Name = "labelFtpPassword";
            this.labelFtpPassword.TabIndex = 7;
            this.labelFtpPassword.Text = "Mot de passe";
            // 
            // txtFtpPassword
            // 
            this.txtFtpPassword.Location = new System.Drawing.Point(150, 135);
            this.txtFtpPassword.Name = "txtFtpPassword";
            this.txtFtpPassword.PasswordChar = '*';
            this.txtFtpPassword.Size = new System.Drawing.Size(280, 20);
            this.txtFtpPassword.TabIndex = 8;
            this.txtFtpPassword.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelFtpType
            // 
            this.labelFtpType.AutoSize = true;
            this.labelFtpType.Location = new System.Drawing.Point(15, 168);
            this.labelFtpType.Name = "labelFtpType";
            this.labelFtpType.TabIndex = 9;
            this.labelFtpType.Text = "Type de transfert";
            // 
            // cbFtpType
            // 
            this.cbFtpType.Location = new System.Drawing.Point(150, 165);
            this.cbFtpType.Name = "cbFtpType";
            this.cbFtpType.Items.AddRange(new object[] {
            "Binary",
            "ASCII"});
            this.cbFtpType.Size = new System.Drawing.Size(280, 20);
            this.cbFtpType.TabIndex = 10;
            this.cbFtpType.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelFtpMode
            // 
            this.labelFtpMode.AutoSize = true;
            this.labelFtpMode.Location = new System.Drawing.Point(15, 198);
            this.labelFtpMode.Name = "labelFtpMode";
            this.labelFtpMode.TabIndex = 11;
            this.labelFtpMode.Text = "Mode";
            // 
            // cbFtpMode
            // 
            this.cbFtpMode.Location = new System.Drawing.Point(150, 195);
            this.cbFtpMode.Name = "cbFtpMode";
            this.cbFtpMode.Items.AddRange(new object[] {
            "PASSIF",
            "ACTIF"});
            this.cbFtpMode.Size = new System.Drawing.Size(280, 20);
            this.cbFtpMode.TabIndex = 12;
            this.cbFtpMode.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // tabFtp
            // 
            this.tabFtp.Controls.Add(this.cbFtpMode);
            this.tabFtp.Controls.Add(this.labelFtpMode);
            this.tabFtp.Controls.Add(this.cbFtpType);
            this.tabFtp.Controls.Add(this.labelFtpType);
            this.tabFtp.Controls.Add(this.txtFtpPassword);
            this.tabFtp.Controls.Add(this.labelFtpPassword);
            this.tabFtp.Controls.Add(this.txtFtpId);
            this.tabFtp.Controls.Add(this.labelFtpId);
            this.tabFtp.Controls.Add(this.txtFtpPort);
            this.tabFtp.Controls.Add(this.labelFtpPort);
            this.tabFtp.Controls.Add(this.txtFtpIp);
            this.tabFtp.Controls.Add(this.labelFtpIp);
            this.tabFtp.Controls.Add(this.chkFtpIsActive);
            this.tabFtp.Location = new System.Drawing.Point(4, 22);
            this.tabFtp.Name = "tabFtp";
            this.tabFtp.Padding = new System.Windows.Forms.Padding(3);
            this.tabFtp.Size = new System.Drawing.Size(1002, 404);
            this.tabFtp.TabIndex = 3;
            this.tabFtp.Text = "FTP";
            this.tabFtp.UseVisualStyleBackColor = true;
            // 
            // labelProcessus1
            // 
            this.labelProcessus1.AutoSize = true;
            this.labelProcessus1.Location = new System.Drawing.Point(15, 18);
            this.labelProcessus1.Name = "labelProcessus1";
            this.labelProcessus1.TabIndex = 0;
            this.labelProcessus1.Text = "Processus 1";
            // 
            // txtProcessus1
            // 
            this.txtProcessus1.Location = new System.Drawing.Point(150, 15);
            this.txtProcessus1.Name = "txtProcessus1";
            this.txtProcessus1.Size = new System.Drawing.Size(280, 20);
            this.txtProcessus1.TabIndex = 1;
            this.txtProcessus1.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelProcessus2
            // 
            this.labelProcessus2.AutoSize = true;
            this.labelProcessus2.Location = new System.Drawing.Point(15, 48);
            this.labelProcessus2.Name = "labelProcessus2";
            this.labelProcessus2.TabIndex = 2;
            this.labelProcessus2.Text = "Processus 2";
            // 
            // txtProcessus2
            // 
            this.txtProcessus2.Location = new System.Drawing.Point(150, 45);
            this.txtProcessus2.Name = "txtProcessus2";
            this.txtProcessus2.Size = new System.Drawing.Size(280, 20);
            this.txtProcessus2.TabIndex = 3;
            this.txtProcessus2.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelProcessus3
            // 
            this.labelProcessus3.AutoSize = true;
            this.labelProcessus3.Location = new System.Drawing.Point(15, 78);
            this.labelProcessus3.Name = "labelProcessus3";
            this.labelProcessus3.TabIndex = 4;
            this.labelProcessus3.Text = "Processus 3";
            // 
            // txtProcessus3
            // 
            this.txtProcessus3.Location = new System.Drawing.Point(150, 75);
            this.txtProcessus3.Name = "txtProcessus3";
            this.txtProcessus3.Size = new System.Drawing.Size(280, 20);
            this.txtProcessus3.TabIndex = 5;
            this.txtProcessus3.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // tabProcessus
            // 
            this.tabProcessus.Controls.Add(this.txtProcessus3);
            this.tabProcessus.Controls.Add(this.labelProcessus3);
            this.tabProcessus.Controls.Add(this.txtProcessus2);
            this.tabProcessus.Controls.Add(this.labelProcessus2);
            this.tabProcessus.Controls.Add(this.txtProcessus1);
            this.tabProcessus.Controls.Add(this.labelProcessus1);
            this.tabProcessus.Location = new System.Drawing.Point(4, 22);
            this.tabProcessus.Name = "tabProcessus";
            this.tabProcessus.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcessus.Size = new System.Drawing.Size(1002, 404);
            this.tabProcessus.TabIndex = 4;
            this.tabProcessus.Text = "Post-traitements";
            this.tabProcessus.UseVisualStyleBackColor = true;
            // 
            // labelMailTo
            // 
            this.labelMailTo.AutoSize = true;
            this.labelMailTo.Location = new System.Drawing.Point(15, 18);
            this.labelMailTo.Name = "labelMailTo";
            this.labelMailTo.TabIndex = 0;
            this.labelMailTo.Text = "Destinataire";
            // 
            // txtMailTo
            // 
            this.txtMailTo.Location = new System.Drawing.Point(150, 15);
            this.txtMailTo.Name = "txtMailTo";
            this.txtMailTo.Size = new System.Drawing.Size(280, 20);
            this.txtMailTo.TabIndex = 1;
            this.txtMailTo.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelMailCc
            // 
            this.labelMailCc.AutoSize = true;
            this.labelMailCc.Location = new System.Drawing.Point(15, 48);
            this.labelMailCc.Name = "labelMailCc";
            this.labelMailCc.TabIndex = 2;
            this.labelMailCc.Text = "Copie";
            // 
            // txtMailCc
            // 
            this.txtMailCc.Location = new System.Drawing.Point(150, 45);
            this.txtMailCc.Name = "txtMailCc";
            this.txtMailCc.Size = new System.Drawing.Size(280, 20);
            this.txtMailCc.TabIndex = 3;
            this.txtMailCc.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelMailServer
            // 
            this.labelMailServer.AutoSize = true;
            this.labelMailServer.Location = new System.Drawing.Point(15, 78);
            this.labelMailServer.Name = "labelMailServer";
            this.labelMailServer.TabIndex = 4;
            this.labelMailServer.Text = "Serveur SMTP";
            // 
            // txtMailServer
            // 
            this.txtMailServer.Location = new System.Drawing.Point(150, 75);
            this.txtMailServer.Name = "txtMailServer";
            this.txtMailServer.Size = new System.Drawing.Size(280, 20);
            this.txtMailServer.TabIndex = 5;
            this.txtMailServer.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelMailPort
            // 
            this.labelMailPort.AutoSize = true;
            this.labelMailPort.Location = new System.Drawing.Point(15, 108);
            this.labelMailPort.Name = "labelMailPort";
            this.labelMailPort.TabIndex = 6;
            this.labelMailPort.Text = "Port";
            // 
            // txtMailPort
            // 
            this.txtMailPort.Location = new System.Drawing.Point(150, 105);
            this.txtMailPort.Name = "txtMailPort";
            this.txtMailPort.Size = new System.Drawing.Size(280, 20);
            this.txtMailPort.TabIndex = 7;
            this.txtMailPort.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelMailUser
            // 
            this.labelMailUser.AutoSize = true;
            this.labelMailUser.Location = new System.Drawing.Point(15, 138);
            this.labelMailUser.Name = "labelMailUser";
            this.labelMailUser.TabIndex = 8;
            this.labelMailUser.Text = "Utilisateur";
            // 
            // txtMailUser
            // 
            this.txtMailUser.Location = new System.Drawing.Point(150, 135);
            this.txtMailUser.Name = "txtMailUser";
            this.txtMailUser.Size = new System.Drawing.Size(280, 20);
            this.txtMailUser.TabIndex = 9;
            this.txtMailUser.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelMailPassword
            // 
            this.labelMailPassword.AutoSize = true;
            this.labelMailPassword.Location = new System.Drawing.Point(15, 168);
            this.labelMailPassword.Name = "labelMailPassword";
            this.labelMailPassword.TabIndex = 10;
            this.labelMailPassword.Text = "Mot de passe";
            // 
            // txtMailPassword
            // 
            this.txtMailPassword.Location = new System.Drawing.Point(150, 165);
            this.txtMailPassword.Name = "txtMailPassword";
            this.txtMailPassword.PasswordChar = '*';
            this.txtMailPassword.Size = new System.Drawing.Size(280, 20);
            this.txtMailPassword.TabIndex = 11;
            this.txtMailPassword.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelMailEmail
            // 
            this.labelMailEmail.AutoSize = true;
            this.labelMailEmail.Location = new System.Drawing.Point(15, 198);
            this.labelMailEmail.Name = "labelMailEmail";
            this.labelMailEmail.TabIndex = 12;
            this.labelMailEmail.Text = "Expéditeur";
            // 
            // txtMailEmail
            // 
            this.txtMailEmail.Location = new System.Drawing.Point(150, 195);
            this.txtMailEmail.Name = "txtMailEmail";
            this.txtMailEmail.Size = new System.Drawing.Size(280, 20);
            this.txtMailEmail.TabIndex = 13;
            this.txtMailEmail.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // tabMail
            // 
            this.tabMail.Controls.Add(this.txtMailEmail);
            this.tabMail.Controls.Add(this.labelMailEmail);
            this.tabMail.Controls.Add(this.txtMailPassword);
            this.tabMail.Controls.Add(this.labelMailPassword);
            this.tabMail.Controls.Add(this.txtMailUser);
            this.tabMail.Controls.Add(this.labelMailUser);
            this.tabMail.Controls.Add(this.txtMailPort);
            this.tabMail.Controls.Add(this.labelMailPort);
            this.tabMail.Controls.Add(this.txtMailServer);
            this.tabMail.Controls.Add(this.labelMailServer);
            this.tabMail.Controls.Add(this.txtMailCc);
            this.tabMail.Controls.Add(this.labelMailCc);
            this.tabMail.Controls.Add(this.txtMailTo);
            this.tabMail.Controls.Add(this.labelMailTo);
            this.tabMail.Location = new System.Drawing.Point(4, 22);
            this.tabMail.Name = "tabMail";
            this.tabMail.Padding = new System.Windows.Forms.Padding(3);
            this.tabMail.Size = new System.Drawing.Size(1002, 404);
            this.tabMail.TabIndex = 5;
            this.tabMail.Text = "Mail";
            this.tabMail.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(927, 450);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Enregistrer";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 485);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TelCIO - Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurationForm_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabAccess.ResumeLayout(false);
            this.tabAccess.PerformLayout();
            this.tabProxy.ResumeLayout(false);
            this.tabProxy.PerformLayout();
            this.tabPlan.ResumeLayout(false);
            this.tabPlan.PerformLayout();
            this.tabFtp.ResumeLayout(false);
            this.tabFtp.PerformLayout();
            this.tabProcessus.ResumeLayout(false);
            this.tabProcessus.PerformLayout();
            this.tabMail.ResumeLayout(false);
            this.tabMail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabAccess;
        private System.Windows.Forms.Label labelAccessId;
        private System.Windows.Forms.TextBox txtAccessId;
        private System.Windows.Forms.Label labelAccessPassword;
        private System.Windows.Forms.TextBox txtAccessPassword;
        private System.Windows.Forms.CheckBox chkSendConfiguration;
        private System.Windows.Forms.Label lblAccessState;
        private System.Windows.Forms.TabPage tabProxy;
        private System.Windows.Forms.Label labelProxyType;
        private System.Windows.Forms.ComboBox cbProxyType;
        private System.Windows.Forms.Label labelProxyIp;
        private System.Windows.Forms.TextBox txtProxyIp;
        private System.Windows.Forms.Label labelProxyPort;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.Label labelProxyUser;
        private System.Windows.Forms.TextBox txtProxyUser;
        private System.Windows.Forms.Label labelProxyPassword;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.Label labelProxyDomaine;
        private System.Windows.Forms.TextBox txtProxyDomaine;
        private System.Windows.Forms.TabPage tabPlan;
        private System.Windows.Forms.Label labelPlanTime;
        private System.Windows.Forms.DateTimePicker dtpPlanTime;
        private System.Windows.Forms.Label labelPlanDays;
        private System.Windows.Forms.CheckBox chkDay1;
        private System.Windows.Forms.CheckBox chkDay2;
        private System.Windows.Forms.CheckBox chkDay3;
        private System.Windows.Forms.CheckBox chkDay4;
        private System.Windows.Forms.CheckBox chkDay5;
        private System.Windows.Forms.CheckBox chkDay6;
        private System.Windows.Forms.CheckBox chkDay7;
        private System.Windows.Forms.CheckBox chkShowUpdateFormAtStart;
        private System.Windows.Forms.TabPage tabFtp;
        private System.Windows.Forms.CheckBox chkFtpIsActive;
        private System.Windows.Forms.Label labelFtpIp;
        private System.Windows.Forms.TextBox txtFtpIp;
        private System.Windows.Forms.Label labelFtpPort;
        private System.Windows.Forms.TextBox txtFtpPort;
        private System.Windows.Forms.Label labelFtpId;
        private System.Windows.Forms.TextBox txtFtpId;
        private System.Windows.Forms.Label labelFtpPassword;
        private System.Windows.Forms.TextBox txtFtpPassword;
        private System.Windows.Forms.Label labelFtpType;
        private System.Windows.Forms.ComboBox cbFtpType;
        private System.Windows.Forms.Label labelFtpMode;
        private System.Windows.Forms.ComboBox cbFtpMode;
        private System.Windows.Forms.TabPage tabProcessus;
        private System.Windows.Forms.Label labelProcessus1;
        private System.Windows.Forms.TextBox txtProcessus1;
        private System.Windows.Forms.Label labelProcessus2;
        private System.Windows.Forms.TextBox txtProcessus2;
        private System.Windows.Forms.Label labelProcessus3;
        private System.Windows.Forms.TextBox txtProcessus3;
        private System.Windows.Forms.TabPage tabMail;
        private System.Windows.Forms.Label labelMailTo;
        private System.Windows.Forms.TextBox txtMailTo;
        private System.Windows.Forms.Label labelMailCc;
        private System.Windows.Forms.TextBox txtMailCc;
        private System.Windows.Forms.Label labelMailServer;
        private System.Windows.Forms.TextBox txtMailServer;
        private System.Windows.Forms.Label labelMailPort;
        private System.Windows.Forms.TextBox txtMailPort;
        private System.Windows.Forms.Label labelMailUser;
        private System.Windows.Forms.TextBox txtMailUser;
        private System.Windows.Forms.Label labelMailPassword;
        private System.Windows.Forms.TextBox txtMailPassword;
        private System.Windows.Forms.Label labelMailEmail;
        private System.Windows.Forms.TextBox txtMailEmail;
        private System.Windows.Forms.Button btnSave;
    }
}
