using System.Windows;

namespace AN_Extractor
{
    public partial class App : Application
    {
    }
}
