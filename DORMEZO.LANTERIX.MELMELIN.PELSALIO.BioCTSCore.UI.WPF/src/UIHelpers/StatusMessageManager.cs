using System.Windows.Controls;
using System.Windows.Media;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers
{
    /// <summary>
    /// Writes the viewer's status line: one label whose text and colour show what the viewer is doing.
    /// </summary>
    public class StatusMessageManager
    {
        private readonly Label _label;

        public StatusMessageManager(Label label)
        {
            _label = label;
        }

        public string CurrentMessage { get; private set; } = string.Empty;

        public void Reset() => Show(string.Empty, Brushes.Black);

        public void SetError(string message) => Show(message, Brushes.Red);

        public void SetFileSaved() => Show("File saved.", Brushes.Green);

        public void SetFinishedTesting() => Show("Finished testing.", Brushes.Green);

        public void SetMessage(string message) => Show(message, Brushes.Black);

        public void SetReadyToTest() => Show("Ready to test.", Brushes.Black);

        public void SetStatus(string message) => Show(message, Brushes.Black);

        public void SetSuccess(string message) => Show(message, Brushes.Green);

        public void SetTesting() => Show("Testing...", Brushes.Blue);

        public void SetWarning(string message) => Show(message, Brushes.DarkOrange);

        private void Show(string message, Brush brush)
        {
            CurrentMessage = message;
            if (_label == null)
            {
                return;
            }

            // The label belongs to the UI thread; calls from a worker are marshalled there.
            if (!_label.Dispatcher.CheckAccess())
            {
                _label.Dispatcher.Invoke(() => Show(message, brush));
                return;
            }

            _label.Content = message;
            _label.Foreground = brush;
        }
    }
}
