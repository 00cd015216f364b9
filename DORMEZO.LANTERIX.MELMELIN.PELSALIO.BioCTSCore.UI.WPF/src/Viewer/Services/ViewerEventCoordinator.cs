using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;
using System.Windows;
using System.Windows.Controls;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services
{
    /// <summary>
    /// Service for coordinating viewer tree navigation and drag/drop events.
    /// Centralizes event handling logic to reduce duplication across viewers.
    /// </summary>
    /// <typeparam name="TViewModel">Type of view model implementing ITreeNode.</typeparam>
    /// <typeparam name="TNode">Type of node (BTreeNode, CbeffFacePhoto, CbeffTreeNodeDataObject, etc.).</typeparam>
    public class ViewerEventCoordinator<TViewModel, TNode> 
        where TViewModel : class, ITreeNode
        where TNode : class
    {
        private readonly TreeView _treeView;
        private readonly ViewerManagers<TViewModel, TNode> _managers;
        private readonly Func<string, bool> _validateFileType;
        private readonly Action<string> _loadFile;
        private readonly Action _showOptionsTab;

        /// <summary>
        /// Initializes a new instance of ViewerEventCoordinator.
        /// </summary>
        /// <param name="treeView">The tree view control.</param>
        /// <param name="managers">The viewer managers.</param>
        /// <param name="validateFileType">Function to validate file type.</param>
        /// <param name="loadFile">Action to load a file.</param>
        /// <param name="showOptionsTab">Action to show the options tab.</param>
        public ViewerEventCoordinator(
            TreeView treeView,
            ViewerManagers<TViewModel, TNode> managers,
            Func<string, bool> validateFileType,
            Action<string> loadFile,
            Action showOptionsTab)
        {
            _treeView = treeView ?? throw new ArgumentNullException(nameof(treeView));
            _managers = managers ?? throw new ArgumentNullException(nameof(managers));
            _validateFileType = validateFileType ?? throw new ArgumentNullException(nameof(validateFileType));
            _loadFile = loadFile ?? throw new ArgumentNullException(nameof(loadFile));
            _showOptionsTab = showOptionsTab ?? throw new ArgumentNullException(nameof(showOptionsTab));
        }

        /// <summary>
        /// Handles the collapse all button click.
        /// </summary>
        public async Task HandleCollapseAllAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // Passing false then false collapses every node, with no filter for issues.
                await TreeViewUtilities.ExpandCollapseTreeAsync<TViewModel>(
                    _treeView,
                    false,
                    false,
                    _managers.ButtonStateCoordinator,
                    _managers.StatusManager,
                    cancellationToken).ConfigureAwait(true);
            }
            catch
            {
                // Ignore errors during collapse all
            }
        }

        /// <summary>
        /// Handles drag enter events for drag-and-drop file loading.
        /// </summary>
        public void HandleDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Copy is offered for any file list; the file type is checked only on drop.
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            // Marking the event handled keeps child controls from replacing the effect chosen
            // here.
            e.Handled = true;
        }

        /// <summary>
        /// Handles drag over events for drag-and-drop file loading.
        /// </summary>
        public void HandleDragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Handles drop events for drag-and-drop file loading.
        /// </summary>
        public void HandleDrop(object sender, DragEventArgs e, string invalidFileMessage)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;

            // Only the first dropped file is used; the rest are ignored.
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null || files.Length == 0)
                return;

            string filePath = files[0];

            // The existence check comes before the type check, so a missing file gets the
            // not-found message instead of the type message.
            if (!System.IO.File.Exists(filePath))
            {
                Library.UI.WarnUser("File Not Found", $"The file could not be found:\n{filePath}");
                return;
            }

            if (!_validateFileType(filePath))
            {
                Library.UI.WarnUser("Invalid File Type", invalidFileMessage);
                // After a type rejection the options tab is shown and the event is left unhandled.
                _showOptionsTab();
                return;
            }

            _loadFile(filePath);
            // Handled is set only after loading, so a load that throws leaves the event unhandled
            // and the exception passes up.
            e.Handled = true;
        }

        /// <summary>
        /// Handles the expand all button click.
        /// </summary>
        public async Task HandleExpandAllAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // Passing true then false expands every node, not only those with issues.
                await TreeViewUtilities.ExpandCollapseTreeAsync<TViewModel>(
                    _treeView,
                    true,
                    false,
                    _managers.ButtonStateCoordinator,
                    _managers.StatusManager,
                    cancellationToken).ConfigureAwait(true);
            }
            catch
            {
                // Ignore errors during expand all
            }
        }

        /// <summary>
        /// Handles the expand issues button click.
        /// </summary>
        public async Task HandleExpandIssuesAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // Passing true then true expands only the paths leading to issue nodes.
                await TreeViewUtilities.ExpandCollapseTreeAsync<TViewModel>(
                    _treeView,
                    true,
                    true,
                    _managers.ButtonStateCoordinator,
                    _managers.StatusManager,
                    cancellationToken).ConfigureAwait(true);
            }
            catch
            {
                // Ignore errors during expand issues
            }
        }

        /// <summary>
        /// Handles file changed events from the file monitor.
        /// </summary>
        public void HandleFileChanged(object sender, FileOperations.FileChangedEventArgs e)
        {
            // This is a modal prompt, so the handler must run on the UI thread.
            var result = Library.UI.QueryUser("File Changed", 
                $"The file '{System.IO.Path.GetFileName(e.FilePath)}' has been modified on disk.\n\nWould you like to reload it?");
            
            if (result == MessageBoxResult.Yes)
            {
                // Reloading goes through the same load action as a drop, with no type check.
                _loadFile(e.FilePath);
            }
            else
            {
                _managers.StatusManager?.SetWarning("File modified on disk - current version may be outdated");
            }
        }

        /// <summary>
        /// Handles the next issue button click.
        /// </summary>
        public async Task HandleNextIssueAsync(Func<IEnumerable<TNode>> getAllNodes, CancellationToken cancellationToken = default)
        {
            try
            {
                // The cache is read when the call starts; if it is unset an empty list is passed,
                // and the navigation utility may refill it through the update action.
                await _managers.NavigationService.NavigateToIssueAsync(
                    true, 
                    _managers.IssueCacheManager.CachedIssues, 
                    getAllNodes, 
                    nodes => _managers.IssueCacheManager.UpdateCache(nodes), 
                    cancellationToken).ConfigureAwait(true);
            }
            catch
            {
                // Ignore errors during navigation
            }
        }

        /// <summary>
        /// Handles the previous issue button click.
        /// </summary>
        public async Task HandlePreviousIssueAsync(Func<IEnumerable<TNode>> getAllNodes, CancellationToken cancellationToken = default)
        {
            try
            {
                await _managers.NavigationService.NavigateToIssueAsync(
                    false, 
                    _managers.IssueCacheManager.CachedIssues, 
                    getAllNodes, 
                    nodes => _managers.IssueCacheManager.UpdateCache(nodes), 
                    cancellationToken).ConfigureAwait(true);
            }
            catch
            {
                // Ignore errors during navigation
            }
        }
    }
}
