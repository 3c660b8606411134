/*
 * Drives the configuration and execution windows end to end against the stub servers of the
 * Services fixture. Every window is created and used on one dedicated STA thread that reads
 * actions from a queue, and OnUiThread blocks until the queued action ends and rethrows any
 * failure. Private controls and handlers are reached by reflection through Field and Call, so
 * renaming a control breaks these tests. Each test first calls services.Configure to start from a
 * fresh configuration with the demo access.
 */
namespace SolsaNor.TelCIO.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using SolsaNor.TelCIO.Config;
    using SolsaNor.TelCIO.Library;
    using Xunit;

    [Collection("TestRoot")]
    public class ConfigFormsTests
    {
        /// <summary>
        /// The shared fixture of the "TestRoot" collection. xUnit gives the same instance to every
        /// class in that collection and does not run that collection's tests in parallel.
        /// </summary>
        private readonly Services services;

        public ConfigFormsTests(Services services)
        {
            this.services = services;
        }

        /// <summary>
        /// Reads a private instance field by its exact name. A wrong name makes GetField return
        /// null, and the call then throws a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Invokes a private handler with the (object, EventArgs) signature, passing a null sender
        /// and EventArgs.Empty.
        /// </summary>
        private static void Call(object form, string name) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(form, new object[] { null, EventArgs.Empty });

        // les fenêtres vivent sur un seul thread STA, comme dans le programme
        private static readonly BlockingCollection<Action> uiQueue = StartUiThread();

        /// <summary>
        /// Runs once, when the static field is initialised. The thread is a background thread so it
        /// does not keep the process alive. It installs a WinForms synchronization context so that
        /// code posting back to the UI targets this thread.
        /// </summary>
        private static BlockingCollection<Action> StartUiThread()
        {
            var queue = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Queued actions run one at a time, in the order they were added.
                foreach (var action in queue.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            // The apartment state must be set before Start, because WinForms windows and dialogs
            // need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        private static void OnUiThread(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                // The catch stops a failing test from ending the shared thread, which would leave
                // later tests waiting forever. The finally block signals even on failure, so the
                // Wait below returns.
                uiQueue.Add(() => { try { action(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
                done.Wait();
            }
            // Rethrown on the test thread, with the original exception as InnerException so xUnit
            // reports its cause.
            if (error != null) throw new Exception("UI", error);
        }

        [Fact]
        public void SaveGlobalSavesTheFieldsAndAProductTabForEachSubscribedProduct()
        {
            // Configure saves the demo access and the CIOdm product. The subscription also lists
            // CIOdc, so the last two tabs are CIOdm, which is configured, then CIOdc, which is
            // added from the subscription.
            services.Configure();
            OnUiThread(() =>
            {
                using (var form = new ConfigurationForm())
                {
                    Assert.True(form.IsAccessOk);
                    var tabs = Field<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(t => t.Text).ToList();
                    Assert.Equal(new[] { "CIOdm", "CIOdc" }, tabs.Skip(tabs.Count - 2));
                    Field<TextBox>(form, "txtMailTo").Text = "autre@example.com";
                    // Together with day 7 below, this should be saved as "37".
                    Field<CheckBox>(form, "chkDay3").Checked = true;
                    Field<CheckBox>(form, "chkDay7").Checked = true;
                    // Today at 5:45, which should be saved as "05:45".
                    Field<DateTimePicker>(form, "dtpPlanTime").Value = DateTime.Today.AddHours(5).AddMinutes(45);
                    // The last tab is CIOdc, added without settings. Its folder is set through
                    // that tab's private text box.
                    var ciodc = Field<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Last().Controls.OfType<AbonnementTabContent>().Single();
                    Field<TextBox>(ciodc, "txtFolder").Text = "/tmp/CIOdc";

                    form.SaveGlobal();
                }
            });

            // Read back from disk after the form is disposed, on the test thread.
            var saved = new ConfigurationLoader("").GetFullConfiguration();
            Assert.Equal("autre@example.com", saved.Mail.To);
            Assert.Equal("37", saved.Plan.Days);
            Assert.Equal("05:45", saved.Plan.Time);
            // The password box was never edited, so the loaded "demo" must survive the round trip
            // through the control.
            Assert.Equal("demo", saved.Access.Password);
            Assert.Equal("/tmp/CIOdc", saved.Products.Products["CIOdc"].Folder);
            // CIOdm's settings from Configure must come back through its tab unchanged.
            Assert.True(saved.Products.Products["CIOdm"].DownloadEnabled);
        }

        // ferme la fenêtre comme l'utilisateur : FormClosing montre Quit, on y clique le bouton, puis on la rouvre
        private static void CloseAndAnswer(ConfigurationForm form, string button)
        {
            // A WinForms timer ticks on this thread's message loop, which keeps running inside the
            // modal ShowDialog. Each tick clicks the button once a form named "Quit" is open, and
            // Close returns when the dialog ends.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { if (Application.OpenForms["Quit"] is Quit quit) Field<Button>(quit, button).PerformClick(); };
                timer.Start();
                form.Close();
            }
            // Whichever button was clicked, the window must end hidden and must be enabled again
            // when shown.
            Assert.False(form.Visible);
            form.Show();
            Assert.True(form.Enabled);
        }

        [Fact]
        public void QuitYesSavesTheConfigurationAndNoDoesNot()
        {
            services.Configure();
            OnUiThread(() =>
            {
                using (var form = new ConfigurationForm())
                {
                    form.Show();
                    // Editing a field sets the lock through Field_Changed, as checked next.
                    Field<TextBox>(form, "txtProcessus2").Text = "/bin/true non";
                    Assert.True(GlobalLock.GetLock());
                    CloseAndAnswer(form, "quit_btn_no");
                    // Answering no leaves the file as Configure saved it, where Processus2 is
                    // empty.
                    Assert.Equal("", new ConfigurationLoader("").GetProcessusConfiguration().Processus2);

                    Field<TextBox>(form, "txtProcessus2").Text = "/bin/true oui";
                    CloseAndAnswer(form, "quit_btn_yes");
                    // Answering yes saves the configuration, which clears the lock and writes the
                    // new value.
                    Assert.False(GlobalLock.GetLock());
                    Assert.Equal("/bin/true oui", new ConfigurationLoader("").GetProcessusConfiguration().Processus2);
                }
            });
        }

        [Fact]
        public void AnUpdateFromTheExecutionFormFillsTheGridAndTheText()
        {
            services.Configure();
            OnUiThread(() =>
            {
                using (var form = new ExecutionForm())
                {
                    // Starts an update as the menu would. The loop below waits up to 300 × 100 ms,
                    // or 30 s, pumping messages so updates posted to the text box can run.
                    Call(form, "menuUpdate_Click");
                    var text = Field<RichTextBox>(form, "richTextBoxExecutionForm");
                    for (var i = 0; i < 300 && !text.Text.Contains("Traitement terminé !"); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    // sous Mono, une icône de notification encore visible bloque le déchargement des tests
                    Field<NotifyIcon>(form, "notifyIcon1").Visible = false;

                    Assert.Contains("Référentiel CIOdm : mise à jour terminée", text.Text);
                    Assert.Contains("Traitement terminé !", text.Text);
                    var grid = (List<ExecutionResult>)Field<DataGridView>(form, "gridResult").DataSource;
                    // The files the stub data serves for CIOdm, in the order the grid must list
                    // them.
                    Assert.Equal(new[] { "Latest.zip", "CIOdm_000001.zip", "CIOdm_000002.zip" }, grid.Select(r => r.Fichier));
                }
            });
        }
    }
}
