/*
 * Shows the version while module loading runs on a background worker, then opens the main window
 * and closes itself.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI
{
    public partial class Splash : Window
    {
        private readonly BackgroundWorker _bWorker = new BackgroundWorker();

        public Splash()
        {
            InitializeComponent();
            
            var pelsalioVer = Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Content = "Beta Version: " + pelsalioVer;

            _bWorker.DoWork += BWorker_DoWork;
            _bWorker.RunWorkerCompleted += BWorker_RunWorkerCompleted;
            // DoWork runs on a thread-pool thread. The worker is started from the UI thread, so
            // RunWorkerCompleted is raised back on it, which lets the completion handler create
            // and show a window.
            _bWorker.RunWorkerAsync();
        }

        private static void BWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            InitializeMyComponents();
        }

        private void BWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Now Continue the loading the rest of application.
            var main = new MainWindow();
            main.Show();
            // The main window is shown before the splash closes. Under WPF's default shutdown
            // mode, closing the only open window would end the application.
            Close();
        }

        private static void InitializeMyComponents()
        {
            // Do your heavy stuff which will take time to execute
            Controller.Instance();
            // Adds two seconds after loading finishes, before the completion handler runs.
            System.Threading.Thread.Sleep(2000);
        }
    }
}
