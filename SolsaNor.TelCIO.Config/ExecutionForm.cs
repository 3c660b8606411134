/*
 * Runs a subscription update in the background from a tray icon and reports the outcome for each
 * product. The Update menu calls Action, which reloads the configuration, shows a busy image and
 * starts the BackgroundWorker. DoWork runs ExecutionHelper off the UI thread and passes the result
 * list through ReportProgress. ExecutionWorker_ProgressChanged then writes colored messages and
 * fills the file grid on the UI thread. RunWorkerCompleted handles only an exception from DoWork,
 * and closing the window just hides it.
 */
namespace SolsaNor.TelCIO.Config
{
    using log4net;
    using SolsaNor.TelCIO.Library;
    using SolsaNor.TelCIO.Library.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// One grid row: the product name and the bare file name of a downloaded file. The grid's
    /// columns come from these property names.
    /// </summary>
    public class ExecutionResult
    {
        public string Abonnement { get; set; }
        public string Fichier { get; set; }

        public ExecutionResult()
        {
        }
    }

    public partial class ExecutionForm : Form
    {
        /// <summary>
        /// This window is kept for the form's lifetime. OnShown and menuUpdate_Click check its
        /// IsAccessOk before an update may run.
        /// </summary>
        private ConfigurationForm configForm = new ConfigurationForm();
        private ConfigurationLoader configLoader;
        private BackgroundWorker executionWorker = new BackgroundWorker();
        /// <summary>
        /// Loaded here for OnShown and reloaded by Action before each run, so the progress handler
        /// compares results with the settings current at launch.
        /// </summary>
        private FullConfiguration _fileConfig;

        public ExecutionForm()
        {
            InitializeComponent();
            configLoader = new ConfigurationLoader("");
            _fileConfig = configLoader.GetFullConfiguration();

            executionWorker.WorkerReportsProgress = true;
            executionWorker.DoWork += ExecutionWorker_DoWork;
            executionWorker.ProgressChanged += ExecutionWorker_ProgressChanged;
            executionWorker.RunWorkerCompleted += ExecutionWorker_RunWorkerCompleted;
        }

        protected override void OnShown(EventArgs e)
        {
            // Without access, the configuration window is shown instead, this form is hidden and
            // base.OnShown is skipped, so Shown subscribers do not run.
            if(!this.configForm.IsAccessOk)
            {
                this.configForm.Show();
                Hide();
                return;
            }
            else
            {
                // With access, the window stays visible at start only if the plan asks for it.
                if (!_fileConfig.Plan.ShowUpdateFormAtStart)
                {
                    // cacher la form
                    Hide();
                }
            }
            base.OnShown(e);
        }

        /// <summary>
        /// Fire executionWorker
        /// </summary>
        private void Action()
        {
            // A request while a run is in progress is ignored rather than queued.
            if (!executionWorker.IsBusy)
            {
                _fileConfig = configLoader.GetFullConfiguration();

                richTextBoxExecutionForm.Clear();
                richTextBoxExecutionForm.SelectionColor = Color.Info;
                richTextBoxExecutionForm.SelectedText = "Mise à jour en cours...";

                pictureBox.Image = Resource.AnimatedArrow;

                executionWorker.RunWorkerAsync();
            }
        }

        private void ExecutionWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState carries the list from DoWork; the percentage is not read. Each returned
            // product gets one message: a warning if it has no local entry or download is
            // disabled, an error if it failed, and otherwise a completion line with one grid row
            // per file, or a no-file line.
            List<ExecuteProductFilesResultType> returnValue = (List<ExecuteProductFilesResultType>)e.UserState;
            List<ExecutionResult> records = new List<ExecutionResult>();

            richTextBoxExecutionForm.Clear();
            richTextBoxExecutionForm.Refresh();
            if (returnValue.Count == 0)
            {
                // A newline is added before each message only when the box already holds text, so
                // the first line has none.
                if (!string.IsNullOrEmpty(richTextBoxExecutionForm.Text))
                {
                    richTextBoxExecutionForm.SelectedText += Environment.NewLine;
                }
                richTextBoxExecutionForm.SelectionColor = Color.Info;
                richTextBoxExecutionForm.SelectedText += "Aucun abonnement actif pour votre compte";
            }
            else
            {
                foreach (ExecuteProductFilesResultType abonnement in returnValue)
                {
                    AbonnementConfiguration abonnementConfiguration;
                    // TryGetValue leaves abonnementConfiguration null for a product with no local
                    // entry, which sends it to the warning branch.
                    _fileConfig.Products.Products.TryGetValue(abonnement.ProductName, out abonnementConfiguration);
                    if (abonnementConfiguration != null && abonnementConfiguration.DownloadEnabled)
                    {
                        if (abonnement.IsOk)
                        {
                            if (abonnement.Files.Count > 0)
                            {
                                foreach (string file in abonnement.Files)
                                {
                                    records.Add(new ExecutionResult
                                    {
                                        Abonnement = abonnement.ProductName,
                                        Fichier = Path.GetFileName(file)
                                    });
                                }
                                if (!string.IsNullOrEmpty(richTextBoxExecutionForm.Text))
                                {
                                    richTextBoxExecutionForm.SelectedText += Environment.NewLine;
                                }
                                richTextBoxExecutionForm.SelectionColor = Color.Info;
                                richTextBoxExecutionForm.SelectedText += string.Format("Référentiel {0} : mise à jour terminée", abonnement.ProductName);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(richTextBoxExecutionForm.Text))
                                {
                                    richTextBoxExecutionForm.SelectedText += Environment.NewLine;
                                }
                                richTextBoxExecutionForm.SelectionColor = Color.Info;
                                richTextBoxExecutionForm.SelectedText += string.Format("Référentiel {0} : aucun fichier à télécharger", abonnement.ProductName);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(richTextBoxExecutionForm.Text))
                            {
                                richTextBoxExecutionForm.SelectedText += Environment.NewLine;
                            }
                            richTextBoxExecutionForm.SelectionColor = Color.Error;
                            richTextBoxExecutionForm.SelectedText += string.Format("Référentiel {0} : erreur lors du téléchargement", abonnement.ProductName);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(richTextBoxExecutionForm.Text))
                        {
                            richTextBoxExecutionForm.SelectedText += Environment.NewLine;
                        }
                        richTextBoxExecutionForm.SelectionColor = Color.Warning;
                        richTextBoxExecutionForm.SelectedText += string.Format("Référentiel {0} : droit actif mais téléchargement désactivé", abonnement.ProductName);
                    }
                }
            }

            // This pass works the other way: a locally configured product missing from the results
            // gets a warning. With A and C configured and only A returned, C is reported.
            foreach (var item in _fileConfig.Products.Products)
            {
                if (!returnValue.Exists(w => w.ProductName == item.Key))
                {
                    if (!string.IsNullOrEmpty(richTextBoxExecutionForm.Text))
                    {
                        richTextBoxExecutionForm.SelectedText += Environment.NewLine;
                    }
                    richTextBoxExecutionForm.SelectionColor = Color.Warning;
                    richTextBoxExecutionForm.SelectedText += string.Format("Référentiel {0} : paramétré localement mais téléchargement non actif", item.Key);
                }
            }


            // Each report replaces the grid source with a new list. Clearing the image ends the
            // busy indicator started in Action.
            gridResult.DataSource = records;
            pictureBox.Image = null;
            if (!string.IsNullOrEmpty(richTextBoxExecutionForm.Text))
            {
                richTextBoxExecutionForm.SelectedText += Environment.NewLine;
            }
            richTextBoxExecutionForm.SelectionColor = Color.Info;
            richTextBoxExecutionForm.SelectedText += "Traitement terminé !";
            
        }

        private void ExecutionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. The list goes through ReportProgress rather than e.Result,
            // so the UI updates happen in the progress handler.
            List<ExecuteProductFilesResultType> returnValue = new ExecutionHelper(LowLevel.WinForms).RunExecution();
            executionWorker.ReportProgress(100, returnValue);
        }

        private void ExecutionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If DoWork threw, ReportProgress was never reached, so the busy image from Action is
            // still shown. It is cleared here before the error is appended.
            if (e.Error != null)
            {
                pictureBox.Image = null;
                richTextBoxExecutionForm.SelectedText += Environment.NewLine;
                richTextBoxExecutionForm.SelectionColor = Color.Error;
                richTextBoxExecutionForm.SelectedText += string.Format("Erreur lors de la mise à jour : {0}", e.Error.Message);
            }
        }

        private void ExecutionForm_Resize(object sender, EventArgs e)
        {
            this.notifyIcon1.BalloonTipTitle = "Minimize to Tray App";
            this.notifyIcon1.BalloonTipText = "You have successfully minimized your form.";
            // Minimizing hides the window behind the tray icon with a balloon; a double-click on
            // the icon restores it.
            if (System.Windows.Forms.FormWindowState.Minimized == this.WindowState)
            {
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(500);
                this.Hide();
            }

        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            Show();
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        private void menuQuit_Click(object sender, EventArgs e)
        {
            // The icon is hidden first so it leaves the tray before Environment.Exit ends the
            // process.
            notifyIcon1.Visible = false;
            Environment.Exit(0);
        }

        private void menuConfig_Click(object sender, EventArgs e)
        {
            Hide();
            configForm.Init(0);
            configForm.Show();

            // Cleared after Init and Show, so any handler that set the flag while the window was
            // being prepared leaves it false.
            GlobalLock.SetLock(false);
        }

        private void menuUpdate_Click(object sender, EventArgs e)
        {
            this.configForm.Hide();
            this.Show();
            // The grid is emptied first, so no earlier rows remain during a new run or when access
            // is denied and nothing runs.
            gridResult.DataSource = new List<ExecutionResult>();
            if(this.configForm.IsAccessOk)
            {
                this.Action();
            }
        }

        private void ExecutionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form and its worker alive so the tray can show it again;
            // menuQuit_Click exits instead.
            e.Cancel = true;
            Hide();
        }
    }
}
