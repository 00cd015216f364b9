/*
 * Application class whose empty constructor adds no startup work of its own.
 */
using System.Windows;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI
{
    public partial class App : Application
    {
        public App()
        {
        }
    }
}
