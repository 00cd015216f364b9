using System.Windows;

namespace BioCTS_ISO_IEC
{
    public partial class App : Application
    {
    }
}
