using System.Reflection;
using System.Windows;

namespace AN2K11GUI
{
    public partial class About
    {
        public About()
        {
            InitializeComponent();
            LblVersion.Content += Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
