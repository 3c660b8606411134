namespace SolsaNor.TelCIO.Config
{
    partial class AbonnementTabContent
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.CheckBox chkSuccessDownload;
        private System.Windows.Forms.CheckBox chkErrorDownload;
        private System.Windows.Forms.TextBox txtErrorBody;
        private System.Windows.Forms.TextBox txtErrorObject;
        private System.Windows.Forms.TextBox txtSuccessObject;
        private System.Windows.Forms.TextBox txtSuccessBody;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkDownloadEnabled;
        private System.Windows.Forms.TextBox tbVersionLocale;
        private System.Windows.Forms.Label labelVersionLocale;
        private System.Windows.Forms.CheckBox chkExtract;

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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.labelFolder = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnFolder = new System.Windows.Forms.Button();
            this.chkSuccessDownload = new System.Windows.Forms.CheckBox();
            this.chkErrorDownload = new System.Windows.Forms.CheckBox();
            this.txtErrorBody = new System.Windows.Forms.TextBox();
            this.txtErrorObject = new System.Windows.Forms.TextBox();
            this.txtSuccessObject = new System.Windows.Forms.TextBox();
            this.txtSuccessBody = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkDownloadEnabled = new System.Windows.Forms.CheckBox();
            this.tbVersionLocale = new System.Windows.Forms.TextBox();
            this.labelVersionLocale = new System.Windows.Forms.Label();
            this.chkExtract = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtFolder
            // 
            this.txtFolder.Enabled = false;
            this.txtFolder.Location = new System.Drawing.Point(90, 70);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(270, 20);
            this.txtFolder.TabIndex = 0;
            this.txtFolder.TextChanged += new System.EventHandler(this.btnFolder_TextChanged);
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(28, 73);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(56, 13);
            this.labelFolder.TabIndex = 1;
            this.labelFolder.Text = "Répertoire";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            // 
            // btnFolder
            // 
            this.btnFolder.Enabled = false;
            this.btnFolder.Location = new System.Drawing.Point(398, 70);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(75, 23);
            this.btnFolder.TabIndex = 2;
            this.btnFolder.Text = "Parcourir";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.TextChanged += new System.EventHandler(this.btnFolder_TextChanged);
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // chkSuccessDownload
            // 
            this.chkSuccessDownload.AutoSize = true;
            this.chkSuccessDownload.Enabled = false;
            this.chkSuccessDownload.Location = new System.Drawing.Point(31, 146);
            this.chkSuccessDownload.Name = "chkSuccessDownload";
            this.chkSuccessDownload.Size = new System.Drawing.Size(133, 17);
            this.chkSuccessDownload.TabIndex = 3;
            this.chkSuccessDownload.Text = "Téléchargement réussi";
            this.chkSuccessDownload.UseVisualStyleBackColor = true;
            this.chkSuccessDownload.CheckedChanged += new System.EventHandler(this.chkSuccessDownload_CheckedChanged);
            // 
            // chkErrorDownload
            // 
            this.chkErrorDownload.AutoSize = true;
            this.chkErrorDownload.Enabled = false;
            this.chkErrorDownload.Location = new System.Drawing.Point(373, 146);
            this.chkErrorDownload.Name = "chkErrorDownload";
            this.chkErrorDownload.Size = new System.Drawing.Size(186, 17);
            this.chkErrorDownload.TabIndex = 4;
            this.chkErrorDownload.Text = "Problème dans le téléchargement ";
            this.chkErrorDownload.UseVisualStyleBackColor = true;
            this.chkErrorDownload.CheckedChanged += new System.EventHandler(this.chkErrorDownload_CheckedChanged);
            // 
            // txtErrorBody
            // 
            this.txtErrorBody.Enabled = false;
            this.txtErrorBody.Location = new System.Drawing.Point(414, 209);
            this.txtErrorBody.Multiline = true;
            this.txtErrorBody.Name = "txtErrorBody";
            this.txtErrorBody.Size = new System.Drawing.Size(280, 94);
            this.txtErrorBody.TabIndex = 5;
            this.txtErrorBody.TextChanged += new System.EventHandler(this.txtErrorObject_TextChanged);
            // 
            // txtErrorObject
            // 
            this.txtErrorObject.Enabled = false;
            this.txtErrorObject.Location = new System.Drawing.Point(414, 177);
            this.txtErrorObject.Name = "txtErrorObject";
            this.txtErrorObject.Size = new System.Drawing.Size(280, 20);
            this.txtErrorObject.TabIndex = 6;
            this.txtErrorObject.TextChanged += new System.EventHandler(this.txtErrorBody_TextChanged);
            // 
            // txtSuccessObject
            // 
            this.txtSuccessObject.Enabled = false;
            this.txtSuccessObject.Location = new System.Drawing.Point(72, 177);
            this.txtSuccessObject.Name = "txtSuccessObject";
            this.txtSuccessObject.Size = new System.Drawing.Size(280, 20);
            this.txtSuccessObject.TabIndex = 7;
            this.txtSuccessObject.TextChanged += new System.EventHandler(this.txtSuccessObject_TextChanged);
            // 
            // txtSuccessBody
            // 
            this.txtSuccessBody.Enabled = false;
            this.txtSuccessBody.Location = new System.Drawing.Point(72, 209);
            this.txtSuccessBody.Multiline = true;
            this.txtSuccessBody.Name = "txtSuccessBody";
            this.txtSuccessBody.Size = new System.Drawing.Size(280, 94);
            this.txtSuccessBody.TabIndex = 8;
            this.txtSuccessBody.TextChanged += new System.EventHandler(this.txtSuccessBody_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(370, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Objet :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(370, 213);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Corps :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Objet :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 213);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Corps :";
            // 
            // chkDownloadEnabled
            // 
            this.chkDownloadEnabled.AutoSize = true;
            this.chkDownloadEnabled.Location = new System.Drawing.Point(31, 33);
            this.chkDownloadEnabled.Name = "chkDownloadEnabled";
            this.chkDownloadEnabled.Size = new System.Drawing.Size(146, 17);
            this.chkDownloadEnabled.TabIndex = 13;
            this.chkDownloadEnabled.Text = "Activer le téléchargement";
            this.chkDownloadEnabled.UseVisualStyleBackColor = true;
            this.chkDownloadEnabled.CheckedChanged += new System.EventHandler(this.chkDownloadEnabled_CheckedChanged);
            // 
            // tbVersionLocale
            // 
            this.tbVersionLocale.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbVersionLocale.Location = new System.Drawing.Point(119, 13);
            this.tbVersionLocale.Name = "tbVersionLocale";
            this.tbVersionLocale.ReadOnly = true;
            this.tbVersionLocale.Size = new System.Drawing.Size(354, 13);
            this.tbVersionLocale.TabIndex = 14;
            // 
            // labelVersionLocale
            // 
            this.labelVersionLocale.AutoSize = true;
            this.labelVersionLocale.Location = new System.Drawing.Point(28, 13);
            this.labelVersionLocale.Name = "labelVersionLocale";
            this.labelVersionLocale.Size = new System.Drawing.Size(73, 13);
            this.labelVersionLocale.TabIndex = 15;
            this.labelVersionLocale.Text = "Version locale";
            // 
            // chkExtract
            // 
            this.chkExtract.AutoSize = true;
            this.chkExtract.Checked = true;
            this.chkExtract.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtract.Enabled = false;
            this.chkExtract.Location = new System.Drawing.Point(31, 105);
            this.chkExtract.Name = "chkExtract";
            this.chkExtract.Size = new System.Drawing.Size(103, 17);
            this.chkExtract.TabIndex = 16;
            this.chkExtract.Text = "Extraire l\'archive";
            this.chkExtract.UseVisualStyleBackColor = true;
            // 
            // AbonnementTabContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkExtract);
            this.Controls.Add(this.labelVersionLocale);
            this.Controls.Add(this.tbVersionLocale);
            this.Controls.Add(this.chkDownloadEnabled);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSuccessBody);
            this.Controls.Add(this.txtSuccessObject);
            this.Controls.Add(this.txtErrorObject);
            this.Controls.Add(this.txtErrorBody);
            this.Controls.Add(this.chkErrorDownload);
            this.Controls.Add(this.chkSuccessDownload);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.labelFolder);
            this.Controls.Add(this.txtFolder);
            this.Name = "AbonnementTabContent";
            this.Size = new System.Drawing.Size(994, 394);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
