using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services
{
    /// <summary>
    /// Service for managing viewer cleanup operations.
    /// </summary>
    /// <typeparam name="TViewModel">Type of view model implementing ITreeNode.</typeparam>
    /// <typeparam name="TNode">Type of node (BTreeNode, CbeffFacePhoto, CbeffTreeNodeDataObject, etc.).</typeparam>
    public class ViewerClearService<TViewModel, TNode> 
        where TViewModel : class, ITreeNode
        where TNode : class
    {
        private readonly ViewerManagers<TViewModel, TNode> _managers;
        private readonly TreeView _treeView;
        private readonly DataGrid _dataGrid;
        private readonly System.Windows.Controls.Image _previewImage;
        private readonly TextEditor _summaryTextBox;
        private readonly Action? _clearViewerSpecificState;
        private readonly TextBox? _pathTextBox;
        private readonly TextBox? _sizeTextBox;
        private readonly TextBox? _fieldCountTextBox;
        private readonly TextBox? _overallResultTextBox;

        /// <summary>
        /// Initializes a new instance of ViewerClearService.
        /// </summary>
        /// <param name="managers">The viewer managers.</param>
        /// <param name="treeView">The tree view control.</param>
        /// <param name="dataGrid">The data grid control.</param>
        /// <param name="previewImage">The preview image control.</param>
        /// <param name="summaryTextBox">The summary text editor.</param>
        /// <param name="clearViewerSpecificState">Action to clear viewer-specific state.</param>
        /// <param name="pathTextBox">The path text box (optional).</param>
        /// <param name="sizeTextBox">The size text box (optional).</param>
        /// <param name="fieldCountTextBox">The field count text box (optional).</param>
        /// <param name="overallResultTextBox">The overall result text box (optional).</param>
        public ViewerClearService(
            ViewerManagers<TViewModel, TNode> managers,
            TreeView treeView,
            DataGrid dataGrid,
            System.Windows.Controls.Image previewImage,
            TextEditor summaryTextBox,
            Action? clearViewerSpecificState = null,
            TextBox? pathTextBox = null,
            TextBox? sizeTextBox = null,
            TextBox? fieldCountTextBox = null,
            TextBox? overallResultTextBox = null)
        {
            // Only the managers are required; every control may be null, and each clear step
            // checks its own.
            _managers = managers ?? throw new ArgumentNullException(nameof(managers));
            _treeView = treeView;
            _dataGrid = dataGrid;
            _previewImage = previewImage;
            _summaryTextBox = summaryTextBox;
            _clearViewerSpecificState = clearViewerSpecificState;
            _pathTextBox = pathTextBox;
            _sizeTextBox = sizeTextBox;
            _fieldCountTextBox = fieldCountTextBox;
            _overallResultTextBox = overallResultTextBox;
        }

        /// <summary>
        /// Clears the status line, which shows the issue last navigated to.
        /// </summary>
        public void ClearIssueIndicators()
        {
            _managers.StatusManager?.Reset();
        }

        /// <summary>
        /// Clears all viewer state and data.
        /// </summary>
        public void ClearAll()
        {
            // The tree and grid are cleared before the managers, so the controls are empty before
            // cached issues and file watching are dropped; the viewer-specific callback runs last.
            ClearTreeView();
            ClearDataGrid();
            ClearImage();
            ClearSummary();
            ClearMetadata();
            ClearManagers();
            ClearViewerSpecific();
        }

        /// <summary>
        /// Clears the DataGrid display and forces UI update.
        /// </summary>
        public void ClearDataGrid()
        {
            if (_dataGrid != null)
            {
                // ItemsSource is set to null first, because Items.Clear throws while an
                // ItemsSource is bound.
                _dataGrid.ItemsSource = null;
                _dataGrid.Items.Clear();
                // UpdateLayout forces a layout pass at once, so the empty grid is drawn before any
                // following work.
                _dataGrid.UpdateLayout();
            }
        }

        /// <summary>
        /// Clears the image preview.
        /// </summary>
        public void ClearImage()
        {
            if (_previewImage != null)
            {
                _previewImage.Source = null;
            }
        }

        /// <summary>
        /// Clears manager-managed state (issue cache, file monitoring, status).
        /// </summary>
        public void ClearManagers()
        {
            // Each manager may be missing; one that is null is skipped while the others are still
            // cleared.
            _managers?.StatusManager?.Reset();
            _managers?.IssueCacheManager?.ClearCache();
            // Stopping the monitor here means a file swapped in later gets no change prompts until
            // monitoring is started again.
            _managers?.FileChangeMonitor?.StopMonitoring();
        }

        /// <summary>
        /// Clears metadata fields.
        /// </summary>
        public void ClearMetadata()
        {
            if (_pathTextBox != null) 
                _pathTextBox.Text = string.Empty;
            if (_sizeTextBox != null) 
                _sizeTextBox.Text = string.Empty;
            if (_fieldCountTextBox != null) 
                _fieldCountTextBox.Text = string.Empty;
            if (_overallResultTextBox != null) 
                _overallResultTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Clears the summary text editor.
        /// </summary>
        public void ClearSummary()
        {
            if (_summaryTextBox != null)
            {
                _summaryTextBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Clears the TreeView display and forces UI update.
        /// </summary>
        public void ClearTreeView()
        {
            if (_treeView != null)
            {
                _treeView.ItemsSource = null;
                // Same order as the grid: unbind before Clear, or Clear throws on a bound control.
                _treeView.Items.Clear();
                _treeView.UpdateLayout();
            }
        }

        /// <summary>
        /// Clears viewer-specific state.
        /// </summary>
        public void ClearViewerSpecific()
        {
            _clearViewerSpecificState?.Invoke();
        }
    }
}
