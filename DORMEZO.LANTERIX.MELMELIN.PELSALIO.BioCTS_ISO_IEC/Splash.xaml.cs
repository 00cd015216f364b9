using System.ComponentModel;
using System.Reflection;
using System.Windows;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.UI;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    /// <summary>
    /// Start window: loads the modules through the Controller on a worker thread, shows its progress, then
    /// opens the main window.
    /// </summary>
    public partial class Splash : Window
    {
        private readonly BackgroundWorker _bWorker = new BackgroundWorker { WorkerReportsProgress = true };

        public Splash()
        {
            InitializeComponent();
            Lbl_Splash_Version.Content = "Version: " + Assembly.GetExecutingAssembly().GetName().Version;

            Controller.Controller_ProgressChanged += OnControllerProgressChanged;
            _bWorker.DoWork += (s, e) => Controller.Controller_GetInstance();
            _bWorker.ProgressChanged += (s, e) =>
            {
                Prog_Splash_Load.Value = e.ProgressPercentage;
                Lbl_Splash_Status.Content = e.UserState;
            };
            _bWorker.RunWorkerCompleted += OnWorkerCompleted;
            _bWorker.RunWorkerAsync();
        }

        private void OnControllerProgressChanged(object sender, ProgressEventArgs e)
        {
            _bWorker.ReportProgress(e.Percentage, e.Status);
        }

        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Controller.Controller_ProgressChanged -= OnControllerProgressChanged;
            var main = new MainWindow();
            main.Show();
            Close();
        }
    }
}
