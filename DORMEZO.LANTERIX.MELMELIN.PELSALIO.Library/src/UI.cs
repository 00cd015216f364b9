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

        public static void EnableElement(System.Windows.UIElement element)
        {
            element.IsEnabled = true;
        }

        public static void DisableElement(System.Windows.UIElement element)
        {
            element.IsEnabled = false;
        }

        public static void MakeVisible(System.Windows.UIElement element)
        {
            element.Visibility = System.Windows.Visibility.Visible;
        }

        public static void MakeInvisible(System.Windows.UIElement element)
        {
            element.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Called from an element's IsEnabledChanged handler: a disabled element is shown dimmed.
        /// </summary>
        public static void DimElement(System.Windows.UIElement element)
        {
            element.Opacity = element.IsEnabled ? 1.0 : 0.5;
        }

        /// <summary>
        /// Asks the user a yes/no question. Without an interactive Windows desktop the question goes to
        /// standard error and the answer is No, so nothing is done without consent.
        /// </summary>
        public static System.Windows.MessageBoxResult QueryUser(string title, string message)
        {
            if (!Interactive())
            {
                Console.Error.WriteLine("{0}: {1}", title, message);
                return System.Windows.MessageBoxResult.No;
            }

            return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                ? System.Windows.MessageBoxResult.Yes
                : System.Windows.MessageBoxResult.No;
        }

        /// <summary>
        /// Tells the user a job is done and offers to open its output folder.
        /// </summary>
        public static void AlertUserPromptOpenFolder(System.Windows.Window owner, string message, string folder, string title)
        {
            if (QueryUser(title, message + Environment.NewLine + Environment.NewLine + "Open the output folder?") == System.Windows.MessageBoxResult.Yes)
            {
                FileIO.OpenOutputFolderIfPossible(folder, false);
            }
        }

        private static bool Interactive()
        {
            return SystemInfo.OsIsWindows() && Environment.UserInteractive && !ConsoleAttached();
        }

        private static void Notify(string title, string message, MessageBoxIcon icon)
        {
            if (Interactive())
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
