using System.Reflection;
using System.Windows;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
            Lbl_About_Version.Content = "Version: " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
