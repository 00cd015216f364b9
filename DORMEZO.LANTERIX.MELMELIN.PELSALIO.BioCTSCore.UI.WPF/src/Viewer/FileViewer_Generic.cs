using System;
using System.Threading;
using System.Threading.Tasks;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer
{
    /// <summary>
    /// Generic implementation of FileViewer that uses function delegates to avoid code duplication.
    /// This class eliminates the need for separate implementations when the only difference
    /// is the underlying parser or validator type.
    /// </summary>
    /// <typeparam name="TData">The type of data being viewed (e.g., Reader, Record, Message).</typeparam>
    public class FileViewer_Generic<TData> : FileViewer where TData : class
    {
        #region Private Fields

        /// <summary>
        /// These delegates stay null until Initialize runs; each template override below throws
        /// InvalidOperationException if it is called before then.
        /// </summary>
        private Func<string>? _getCurrentFilePath;
        private Func<string, Task>? _loadFileAsync;
        private Action<string>? _saveFile;
        private Func<Task>? _testFileAsync;

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes the generic file viewer by configuring delegate functions and UI state management.
        /// This should be called after construction but before plugging in the file viewer.
        /// </summary>
        /// <param name="buttonConfig">Configuration for button state management.</param>
        /// <param name="statusManager">Optional StatusMessageManager for viewer formatted output.</param>
        /// <param name="loadFileAsync">Function to load a file asynchronously.</param>
        /// <param name="testFileAsync">Function to test a file asynchronously.</param>
        /// <param name="saveFile">Function to save a file synchronously.</param>
        /// <param name="getCurrentFilePath">Function to get the current file path.</param>
        /// <exception cref="ArgumentNullException">Thrown when any required parameter is null.</exception>
        public void Initialize(
            FileOperations.FileUtilities.ButtonStateConfig buttonConfig,
            UIHelpers.StatusMessageManager? statusManager,
            Func<string, Task> loadFileAsync,
            Func<Task> testFileAsync,
            Action<string> saveFile,
            Func<string> getCurrentFilePath)
        {
            // Every argument except the status manager is required; a null status manager simply
            // turns off status output, because the base class guards each call with ?..
            ButtonConfig = buttonConfig ?? throw new ArgumentNullException(nameof(buttonConfig));
            StatusManager = statusManager;
            _loadFileAsync = loadFileAsync ?? throw new ArgumentNullException(nameof(loadFileAsync));
            _testFileAsync = testFileAsync ?? throw new ArgumentNullException(nameof(testFileAsync));
            _saveFile = saveFile ?? throw new ArgumentNullException(nameof(saveFile));
            _getCurrentFilePath = getCurrentFilePath ?? throw new ArgumentNullException(nameof(getCurrentFilePath));
        }

        /// <summary>
        /// Generates a report from the provided content.
        /// </summary>
        /// <param name="content">The report content string to save.</param>
        /// <param name="isHtml">Whether the content is HTML format.</param>
        /// <param name="cancellationToken">Token to observe for cancellation.</param>
        /// <returns>True if report generation succeeded, false otherwise.</returns>
        public Task<bool> GenerateTestReportAsync(string content, bool isHtml, CancellationToken cancellationToken = default)
        {
            // The content is already built, so it is wrapped in a lambda that returns it to
            // satisfy the base signature.
            return GenerateReportAsync(() => content, isHtml, defaultName: "Report", cancellationToken: cancellationToken);
        }

        /// <summary>
        /// Loads a file asynchronously using the provided load delegate.
        /// </summary>
        /// <param name="filePath">Path to the file to load.</param>
        /// <param name="cancellationToken">Token to observe for cancellation.</param>
        /// <returns>True if load succeeded, false otherwise.</returns>
        public Task<bool> LoadAsync(string filePath, CancellationToken cancellationToken = default)
        {
            // These public wrappers only expose the protected base operations, so the status,
            // error and button handling in the base class applies to every call.
            return LoadFileAsync(filePath, cancellationToken);
        }

        /// <summary>
        /// Saves the current file using the provided save delegate.
        /// </summary>
        /// <param name="filePath">Path where the file should be saved.</param>
        /// <returns>True if save succeeded, false otherwise.</returns>
        public bool Save(string filePath)
        {
            return SaveFile(filePath);
        }

        /// <summary>
        /// Tests a file asynchronously using the provided test delegate.
        /// </summary>
        /// <param name="cancellationToken">Token to observe for cancellation.</param>
        /// <returns>True if test succeeded, false otherwise.</returns>
        public Task<bool> TestAsync(CancellationToken cancellationToken = default)
        {
            return TestFileAsync(cancellationToken);
        }

        #endregion

        #region Protected Methods (Template Method Pattern)

        /// <summary>
        /// Gets the current file path from the initialized delegate.
        /// </summary>
        /// <returns>The current file path.</returns>
        /// <exception cref="InvalidOperationException">Thrown when viewer hasn't been initialized.</exception>
        protected override string GetCurrentFilePath()
        {
            // If the delegate itself returns null, the same InvalidOperationException is thrown as
            // when it is missing, so "not initialized" can also mean the delegate produced no
            // path.
            var path = _getCurrentFilePath?.Invoke();
            return path ?? throw new InvalidOperationException("FileViewer not initialized. Call Initialize() first.");
        }

        /// <summary>
        /// Loads file using the initialized async delegate.
        /// </summary>
        protected override async Task LoadFileInternalAsync(string filePath, CancellationToken cancellationToken = default)
        {
            if (_loadFileAsync == null)
                throw new InvalidOperationException("FileViewer not initialized. Call Initialize() first.");

            // The cancellation token is not passed on, because the load delegate takes only a
            // path; cancellation has to come from inside the delegate.
            await _loadFileAsync(filePath).ConfigureAwait(true);
        }

        /// <summary>
        /// Saves file using the initialized sync delegate.
        /// </summary>
        protected override void SaveFileInternal(string filePath)
        {
            if (_saveFile == null)
                throw new InvalidOperationException("FileViewer not initialized. Call Initialize() first.");

            _saveFile(filePath);
        }

        /// <summary>
        /// Tests file using the initialized test delegate.
        /// </summary>
        protected override async Task TestFileInternalAsync(CancellationToken cancellationToken = default)
        {
            if (_testFileAsync == null)
                throw new InvalidOperationException("FileViewer not initialized. Call Initialize() first.");

            // The test delegate takes no token, so the token passed to the base method does not
            // reach it.
            await _testFileAsync().ConfigureAwait(true);
        }

        #endregion
    }
}
