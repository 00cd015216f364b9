using System.Windows;

namespace AN2K11GUI
{
    public partial class App : Application
    {
    }
}
