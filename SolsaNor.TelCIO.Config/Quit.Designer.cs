namespace SolsaNor.TelCIO.Config
{
    partial class Quit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quit));
            this.quit_label = new System.Windows.Forms.Label();
            this.quit_btn_yes = new System.Windows.Forms.Button();
            this.quit_btn_no = new System.Windows.Forms.Button();
            this.quit_btn_discard = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // quit_label
            // 
            this.quit_label.Location = new System.Drawing.Point(41, 9);
            this.quit_label.Name = "quit_label";
            this.quit_label.Size = new System.Drawing.Size(219, 34);
            this.quit_label.TabIndex = 0;
            this.quit_label.Text = "Voulez-vous enregistrer vos modifications  avant de quitter l\'application ?";
            // 
            // quit_btn_yes
            // 
            this.quit_btn_yes.Location = new System.Drawing.Point(28, 63);
            this.quit_btn_yes.Name = "quit_btn_yes";
            this.quit_btn_yes.Size = new System.Drawing.Size(75, 23);
            this.quit_btn_yes.TabIndex = 1;
            this.quit_btn_yes.Text = "Oui";
            this.quit_btn_yes.UseVisualStyleBackColor = true;
            this.quit_btn_yes.Click += new System.EventHandler(this.quit_btn_yes_Click);
            // 
            // quit_btn_no
            // 
            this.quit_btn_no.Location = new System.Drawing.Point(121, 63);
            this.quit_btn_no.Name = "quit_btn_no";
            this.quit_btn_no.Size = new System.Drawing.Size(75, 23);
            this.quit_btn_no.TabIndex = 2;
            this.quit_btn_no.Text = "Non";
            this.quit_btn_no.UseVisualStyleBackColor = true;
            this.quit_btn_no.Click += new System.EventHandler(this.quit_btn_no_Click);
            // 
            // quit_btn_discard
            // 
            this.quit_btn_discard.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.quit_btn_discard.Location = new System.Drawing.Point(214, 63);
            this.quit_btn_discard.Name = "quit_btn_discard";
            this.quit_btn_discard.Size = new System.Drawing.Size(75, 23);
            this.quit_btn_discard.TabIndex = 3;
            this.quit_btn_discard.Text = "Annuler";
            this.quit_btn_discard.UseVisualStyleBackColor = true;
            this.quit_btn_discard.Click += new System.EventHandler(this.quit_btn_discard_Click);
            // 
            // Quit
            // 
            this.AcceptButton = this.quit_btn_yes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.quit_btn_discard;
            this.ClientSize = new System.Drawing.Size(310, 108);
            this.Controls.Add(this.quit_btn_discard);
            this.Controls.Add(this.quit_btn_no);
            this.Controls.Add(this.quit_btn_yes);
            this.Controls.Add(this.quit_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Quit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TelCIO";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label quit_label;
        private System.Windows.Forms.Button quit_btn_yes;
        private System.Windows.Forms.Button quit_btn_no;
        private System.Windows.Forms.Button quit_btn_discard;
    }
}
