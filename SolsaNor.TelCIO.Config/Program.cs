namespace SolsaNor.TelCIO.Config
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application : l'icône de la zone de notification et ses fenêtres.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This form is the main form. Its closing is always cancelled, so the loop ends only
            // through Environment.Exit.
            Application.Run(new ExecutionForm());
        }
    }
}
