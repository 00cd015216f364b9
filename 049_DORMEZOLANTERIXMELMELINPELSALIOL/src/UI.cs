using System;
using System.Windows.Forms;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Tells the user about a problem. On an interactive Windows desktop a message box is shown;
    /// elsewhere (console programs, Mono, no display) the text goes to standard error, so nothing
    /// waits for a click.
    /// </summary>
    public static class UI
    {
        public static void AlertUser(string title, string message)
        {
            Notify(title, message, MessageBoxIcon.Error);
        }

        public static void WarnUser(string title, string message)
        {
            Notify(title, message, MessageBoxIcon.Warning);
        }

        private static void Notify(string title, string message, MessageBoxIcon icon)
        {
            if (SystemInfo.OsIsWindows() && Environment.UserInteractive && !ConsoleAttached())
            {
                MessageBox.Show(message, title, MessageBoxButtons.OK, icon);
                return;
            }

            Console.Error.WriteLine("{0}: {1}", title, message);
        }

        private static bool ConsoleAttached()
        {
            try
            {
                return Console.WindowHeight > 0;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }
    }
}
