/*
 * Watches one file through a FileSystemWatcher on its directory and raises FileChanged on the UI
 * dispatcher when the file's size or last-write time changes. StartMonitoring replaces any earlier
 * watch, and StopMonitoring and Dispose tear it down. OnFileChanged runs on a watcher thread,
 * drops events that arrive within 500 ms of the last accepted one, and posts the notification to
 * the dispatcher.
 */
using System;
using System.IO;
using System.Windows.Threading;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations
{
    public class FileChangeMonitor : IDisposable
    {
        private readonly Dispatcher _dispatcher;
        private readonly TimeSpan _debounceInterval = TimeSpan.FromMilliseconds(500);
        /// <summary>
        /// Starts at DateTime's default value, so the first change after construction always passes
        /// the debounce check.
        /// </summary>
        private DateTime _lastChangeTime;
        private string? _monitoredFilePath;
        private FileSystemWatcher? _watcher;

        public event EventHandler<FileChangedEventArgs> FileChanged;

        public FileChangeMonitor(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher ?? throw new ArgumentNullException(nameof(dispatcher));
        }

        public void Dispose()
        {
            StopMonitoring();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Starts monitoring a file for changes
        /// </summary>
        /// <param name="filePath">Path to the file to monitor</param>
        public void StartMonitoring(string filePath)
        {
            // An empty or nonexistent path returns before StopMonitoring, so any file already
            // being watched stays watched.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return;

            StopMonitoring();

            _monitoredFilePath = filePath;
            var directory = Path.GetDirectoryName(filePath);
            var fileName = Path.GetFileName(filePath);

            // A bare file name such as "data.bin" gives an empty directory, so the current working
            // directory is watched instead.
            if (string.IsNullOrEmpty(directory))
            {
                directory = Directory.GetCurrentDirectory();
            }

            _watcher = new FileSystemWatcher(directory)
            {
                Filter = fileName,
                NotifyFilter = NotifyFilters.Size | NotifyFilters.LastWrite,
                EnableRaisingEvents = true
            };

            _watcher.Changed += OnFileChanged;
        }

        /// <summary>
        /// Stops monitoring the currently watched file
        /// </summary>
        public void StopMonitoring()
        {
            if (_watcher != null)
            {
                _watcher.Changed -= OnFileChanged;
                _watcher.Dispose();
                _watcher = null;
            }

            _monitoredFilePath = null;
        }

        /// <summary>
        /// Handles file change events with debouncing to prevent rapid fire reloads
        /// </summary>
        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            var now = DateTime.Now;
            // Only accepted events update _lastChangeTime, so writes every 200 ms starting at 0 ms
            // notify at 0, 600 and 1200 ms.
            if (now - _lastChangeTime < _debounceInterval)
                return; // Debounce rapid changes

            _lastChangeTime = now;

            // Notify subscribers that the file has changed
            if (_monitoredFilePath != null)
            {
                // InvokeAsync queues the event onto the dispatcher's thread without blocking the
                // watcher thread, so subscribers can update UI objects directly.
                _dispatcher.InvokeAsync(() =>
                {
                    FileChanged?.Invoke(this, new FileChangedEventArgs(_monitoredFilePath));
                });
            }
        }
    }
}
