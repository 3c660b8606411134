/*
 * Offers a save choice before quitting: Oui saves through the open ConfigurationForm and then
 * hides both windows, Non hides both without saving, and Annuler hides only this dialog.
 */
using SolsaNor.TelCIO.Library;
using System;
using System.Windows.Forms;

namespace SolsaNor.TelCIO.Config
{
    public partial class Quit : Form
    {
        public Quit()
        {
            InitializeComponent();
        }

        private void quit_btn_yes_Click(object sender, EventArgs e)
        {
            // Saving runs only when a form named ConfigurationForm is open.
            if (Application.OpenForms["ConfigurationForm"] != null)
            {
                (Application.OpenForms["ConfigurationForm"] as ConfigurationForm).SaveGlobal();
            }

            this.Hide();
            Application.OpenForms["ConfigurationForm"].Hide();
        }

        private void quit_btn_no_Click(object sender, EventArgs e)
        {
            this.Hide();
            Application.OpenForms["ConfigurationForm"].Hide();
        }

        private void quit_btn_discard_Click(object sender, EventArgs e)
        {
            // Escape also reaches this handler, because this button is the form's CancelButton.
            this.Hide();
        }
        
    }
}
