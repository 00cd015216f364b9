/*
 * Fluent builder that collects a tree-based file viewer's controls and callbacks, then wires them
 * into a set of managers. The With methods only store values in private containers and can be
 * called in any order. Build checks the required parts and throws InvalidOperationException if any
 * are missing. It then creates managers through the factory, hooks up image zooming, and adds data
 * grid editing and file operations only when their callbacks are fully supplied. Next it attaches
 * the clear service and display context, runs caller setup, re-checks the managers and returns
 * them with the optional file operations.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations.FileUtilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;

using ICSharpCode.AvalonEdit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services
{
    /// <summary>
    /// Builder for initializing viewer components with proper validation
    /// </summary>
    /// <typeparam name="TViewModel">The ViewModel type for TreeView items</typeparam>
    /// <typeparam name="TNode">The data node type (e.g., record)</typeparam>
    /// <typeparam name="TData">The file data type</typeparam>
    public class ViewerInitializationBuilder<TViewModel, TNode, TData>
        where TViewModel : class, ITreeNode
        where TNode : class
        where TData : class
    {
        // ========== Configuration Containers ==========
        private readonly ViewerComponents _components = new();
        /// <summary>
        /// Each container groups one With method's inputs and stays null-filled until that method
        /// is called.
        /// </summary>
        private readonly NavigationConfig<TViewModel, TNode> _navConfig = new();
        private readonly DataGridConfig _dataGridConfig = new();
        private readonly FileOperationsConfig<TData> _fileOpsConfig = new();
        private readonly EventConfig _eventConfig = new();

        // ========== UI Controls Configuration ==========

        /// <summary>
        /// Configures the UI controls for the viewer
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithUIControls(
            TreeView treeView,
            Image previewImage,
            ScrollViewer imageScrollViewer,
            Label statusLabel,
            DataGrid detailsDataGrid,
            TextEditor summaryTextBox,
            Dispatcher dispatcher,
            TextBox? pathTextBox = null,
            TextBox? sizeTextBox = null,
            TextBox? fieldCountTextBox = null,
            TextBox? overallResultTextBox = null)
        {
            // Only stored here. The required controls are checked in Build; the four TextBox
            // parameters may be left null and are passed on as is.
            _components.TreeView = treeView;
            _components.PreviewImage = previewImage;
            _components.ImageScrollViewer = imageScrollViewer;
            _components.StatusLabel = statusLabel;
            _components.DetailsDataGrid = detailsDataGrid;
            _components.SummaryTextBox = summaryTextBox;
            _components.Dispatcher = dispatcher;
            _components.PathTextBox = pathTextBox;
            _components.SizeTextBox = sizeTextBox;
            _components.FieldCountTextBox = fieldCountTextBox;
            _components.OverallResultTextBox = overallResultTextBox;

            // Returning the same instance lets the calls be chained before Build.
            return this;
        }

        /// <summary>
        /// Configures the button management
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithButtons(
            ButtonStateConfig buttonConfig)
        {
            // Required: Build throws if this is never called, and the config is shared with the
            // factory and with file operations.
            _components.ButtonConfig = buttonConfig;
            return this;
        }

        // ========== Navigation & Data Configuration ==========

        /// <summary>
        /// Configures data retrieval and navigation functions
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithNavigation(
            Func<TViewModel, TNode> getNodeFromViewModel,
            Func<TViewModel, TViewModel?> getParent,
            Func<TViewModel, IEnumerable<TViewModel>> getChildren,
            Func<TNode, string> getNodeName,
            Func<TNode, bool> hasIssue)
        {
            // All five delegates are required by ValidateConfiguration. They tell the generic
            // managers how to get from a tree item to its node, parent, children, name and issue
            // flag.
            _navConfig.GetNodeFromViewModel = getNodeFromViewModel;
            _navConfig.GetParent = getParent;
            _navConfig.GetChildren = getChildren;
            _navConfig.GetNodeName = getNodeName;
            _navConfig.HasIssue = hasIssue;
            return this;
        }

        /// <summary>
        /// Configures the data source strategy
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithDataSource(
            IDataSourceStrategy<TNode> strategy)
        {
            // Kept apart from WithNavigation; Build's error message names this method when it is
            // missing.
            _navConfig.DataSourceStrategy = strategy;
            return this;
        }

        // ========== DataGrid Behavior Configuration ==========

        /// <summary>
        /// Configures DataGrid editing behavior
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithDataGridBehavior(
            Func<object, bool> shouldPreventEdit,
            Func<object, string, bool> validateEdit,
            Func<object, bool> shouldShowRowDetails)
        {
            // Data grid handlers are attached only if all three delegates are non-null. Passing
            // null for any one silently skips Step 4 instead of throwing.
            _dataGridConfig.ShouldPreventEdit = shouldPreventEdit;
            _dataGridConfig.ValidateEdit = validateEdit;
            _dataGridConfig.ShouldShowRowDetails = shouldShowRowDetails;
            return this;
        }

        // ========== File Operations Configuration ==========

        /// <summary>
        /// Configures file operation callbacks
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithFileOperations(
            Func<string, Task> loadFileAsync,
            Func<Task> testFileAsync,
            Action<string> saveFile,
            Func<string> getCurrentFilePath)
        {
            // All four must be non-null for IsConfigured; if any is null, Build creates no file
            // operations and the result's FileOperations stays null.
            _fileOpsConfig.LoadFileAsync = loadFileAsync;
            _fileOpsConfig.TestFileAsync = testFileAsync;
            _fileOpsConfig.SaveFile = saveFile;
            _fileOpsConfig.GetCurrentFilePath = getCurrentFilePath;
            return this;
        }

        // ========== Event Handling Configuration ==========

        /// <summary>
        /// Configures event handling callbacks
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithEventHandling(
            Func<string, bool> validateFileType,
            Action<string> loadFile,
            Action showOptionsTab)
        {
            // Optional: no check is made, and each value goes to the factory as given, including
            // null.
            _eventConfig.ValidateFileType = validateFileType;
            _eventConfig.LoadFile = loadFile;
            _eventConfig.ShowOptionsTab = showOptionsTab;
            return this;
        }

        // ========== Additional Configuration ==========

        /// <summary>
        /// Configures additional setup that should happen after core initialization
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithAdditionalSetup(
            Action<ViewerManagers<TViewModel, TNode>> additionalSetup)
        {
            // Invoked after the managers, clear service and display context are in place, and
            // before the final manager check.
            _components.AdditionalSetup = additionalSetup;
            return this;
        }

        /// <summary>
        /// Configures the clear callback for Viewer-specific cleanup
        /// </summary>
        public ViewerInitializationBuilder<TViewModel, TNode, TData> WithClearCallback(
            Action clearViewerSpecific)
        {
            // Passed to the clear service, where it may be null.
            _components.ClearViewerSpecific = clearViewerSpecific;
            return this;
        }

        // ========== Build ==========

        /// <summary>
        /// Builds and validates the viewer components.
        /// </summary>
        /// <returns>
        /// Fully configured viewer managers and optional file operations.
        /// </returns>
        public ViewerInitializationResult<TViewModel, TNode, TData> Build()
        {
            // Step 1: Validate core configuration
            ValidateConfiguration();

            // Step 2: Create managers via factory
            var managers = ViewerManagerFactory.CreateManagers(
                treeView: _components.TreeView!,
                image: _components.PreviewImage!,
                scrollViewer: _components.ImageScrollViewer!,
                statusLabel: _components.StatusLabel!,
                buttonConfig: _components.ButtonConfig!,
                dispatcher: _components.Dispatcher!,
                getNodeFromViewModel: _navConfig.GetNodeFromViewModel!,
                getParent: _navConfig.GetParent!,
                getChildren: _navConfig.GetChildren!,
                getNodeName: _navConfig.GetNodeName!,
                hasIssue: _navConfig.HasIssue!,
                dataSourceStrategy: _navConfig.DataSourceStrategy!,
                validateFileType: _eventConfig.ValidateFileType,
                loadFile: _eventConfig.LoadFile,
                showOptionsTab: _eventConfig.ShowOptionsTab
            );

            // Step 3: Set up image event handlers
            ImageEventHandlers.SetupImageHandlers(
                managers.ImageZoomManager,
                _components.PreviewImage!,
                _components.ImageScrollViewer);

            // Step 4: Set up DataGrid behavior (if configured)
            if (_components.DetailsDataGrid != null && _dataGridConfig.IsConfigured)
            {
                // The null-forgiving operators rest on IsConfigured, which has already confirmed
                // that all three delegates are non-null.
                DataGridEditBehavior.AttachEditHandlers(
                    _components.DetailsDataGrid,
                    _dataGridConfig.ShouldPreventEdit!,
                    _dataGridConfig.ValidateEdit!,
                    _dataGridConfig.ShouldShowRowDetails!);
            }

            // Step 5: Initialize file operations (if configured)
            FileViewer_Generic<TData>? fileOperations = null;
            // Uses the same all-four rule as WithFileOperations; a partial setup gives no file
            // operations and no error.
            if (_fileOpsConfig.IsConfigured)
            {
                fileOperations = new FileViewer_Generic<TData>();
                // Initialized with the status manager the factory just created, so file operations
                // report through the same status label.
                fileOperations.Initialize(
                    _components.ButtonConfig!,
                    managers.StatusManager,
                    _fileOpsConfig.LoadFileAsync!,
                    _fileOpsConfig.TestFileAsync!,
                    _fileOpsConfig.SaveFile!,
                    _fileOpsConfig.GetCurrentFilePath!);
            }

            // Step 6: Set up clear service (generic)
            var clearService = new ViewerClearService<TViewModel, TNode>(
                managers,
                _components.TreeView!,
                _components.DetailsDataGrid!,
                _components.PreviewImage!,
                _components.SummaryTextBox!,
                _components.ClearViewerSpecific,
                _components.PathTextBox,
                _components.SizeTextBox,
                _components.FieldCountTextBox,
                _components.OverallResultTextBox);

            // Assigned before AdditionalSetup and ValidateManagers, because both rely on it;
            // ValidateManagers throws if ClearService is null.
            managers.ClearService = clearService;
            // Gives the managers the tree and grid that display code works on; DetailsDataGrid has
            // already passed validation.
            managers.DisplayAndStateContext = new ViewerDisplayContext
            {
                TreeView = _components.TreeView!,
                DetailsDataGrid = _components.DetailsDataGrid
            };

            // Step 7: Run additional setup if provided
            _components.AdditionalSetup?.Invoke(managers);

            // Step 8: Final validation
            ValidateManagers(managers);

            // FileOperations is null unless Step 5 ran.
            return new ViewerInitializationResult<TViewModel, TNode, TData>
            {
                Managers = managers,
                FileOperations = fileOperations
            };
        }

        // ========== Validation ==========

        /// <summary>
        /// Validates that all required configuration has been provided
        /// </summary>
        private void ValidateConfiguration()
        {
            // Core UI controls
            if (_components.TreeView == null)
                throw new InvalidOperationException("TreeView must be configured");
            // Each required control is checked in turn; the first missing one throws, so only one
            // problem is reported per Build call.
            if (_components.PreviewImage == null)
                throw new InvalidOperationException("PreviewImage must be configured");
            if (_components.ImageScrollViewer == null)
                throw new InvalidOperationException("ImageScrollViewer must be configured");
            if (_components.StatusLabel == null)
                throw new InvalidOperationException("StatusLabel must be configured");
            if (_components.ButtonConfig == null)
                throw new InvalidOperationException("Button configuration must be provided");
            if (_components.Dispatcher == null)
                throw new InvalidOperationException("Dispatcher must be provided");
            // Required here, so Build fails without a grid even when no data grid behavior is
            // configured.
            if (_components.DetailsDataGrid == null)
                throw new InvalidOperationException("DetailsDataGrid must be configured");
            if (_components.SummaryTextBox == null)
                throw new InvalidOperationException("SummaryTextBox must be configured");

            // Navigation configuration (required for TreeView and DataGrid operations)
            if (_navConfig.GetNodeFromViewModel == null)
                throw new InvalidOperationException("GetNodeFromViewModel must be configured");
            if (_navConfig.GetParent == null)
                throw new InvalidOperationException("GetParent must be configured");
            if (_navConfig.GetChildren == null)
                throw new InvalidOperationException("GetChildren must be configured");
            if (_navConfig.GetNodeName == null)
                throw new InvalidOperationException("GetNodeName must be configured");
            if (_navConfig.HasIssue == null)
                throw new InvalidOperationException("HasIssue must be configured");
            // The message names the method to call, since the strategy is set separately from the
            // other navigation delegates.
            if (_navConfig.DataSourceStrategy == null)
                throw new InvalidOperationException("DataSourceStrategy must be configured. Did you call WithDataSource()?");

            // DataGrid behavior
            if (_dataGridConfig.IsConfigured)
            {
                // Runs only when IsConfigured is true.
                if (_dataGridConfig.ShouldPreventEdit == null)
                    throw new InvalidOperationException("ShouldPreventEdit must be configured when using DataGrid behavior");
                if (_dataGridConfig.ValidateEdit == null)
                    throw new InvalidOperationException("ValidateEdit must be configured when using DataGrid behavior");
            }

            // File operations
            if (_fileOpsConfig.IsConfigured)
            {
                // Runs only when all four file callbacks are set.
                if (_fileOpsConfig.LoadFileAsync == null)
                    throw new InvalidOperationException("LoadFileAsync must be configured");
                if (_fileOpsConfig.TestFileAsync == null)
                    throw new InvalidOperationException("TestFileAsync must be configured");
                if (_fileOpsConfig.SaveFile == null)
                    throw new InvalidOperationException("SaveFile must be configured");
                if (_fileOpsConfig.GetCurrentFilePath == null)
                    throw new InvalidOperationException("GetCurrentFilePath must be configured");
            }
        }

        /// <summary>
        /// Validates that all managers were properly created by the factory
        /// </summary>
        private void ValidateManagers(ViewerManagers<TViewModel, TNode> managers)
        {
            // Runs after AdditionalSetup, so it also catches a setup step that cleared a manager.
            // It throws on the first null one found.
            if (managers.ButtonStateCoordinator == null)
                throw new InvalidOperationException("ButtonStateCoordinator was not initialized by factory");
            if (managers.ClearService == null)
                throw new InvalidOperationException("ClearService was not initialized");
            if (managers.DataSourceStrategy == null)
                throw new InvalidOperationException("DataSourceStrategy was not initialized");
            if (managers.EventCoordinator == null)
                throw new InvalidOperationException("EventCoordinator was not initialized by factory");
            if (managers.FileChangeMonitor == null)
                throw new InvalidOperationException("FileChangeMonitor was not initialized by factory");
            if (managers.ImageDisplayManager == null)
                throw new InvalidOperationException("ImageDisplayManager was not initialized by factory");
            if (managers.ImageZoomManager == null)
                throw new InvalidOperationException("ImageZoomManager was not initialized by factory");
            if (managers.IssueCacheManager == null)
                throw new InvalidOperationException("IssueCacheManager was not initialized by factory");
            if (managers.IssueManagementService == null)
                throw new InvalidOperationException("IssueManagementService was not initialized by factory");
            if (managers.NavigationService == null)
                throw new InvalidOperationException("NavigationService was not initialized by factory");
            if (managers.StatusManager == null)
                throw new InvalidOperationException("StatusManager was not initialized by factory");
            if (managers.TreeStateManager == null)
                throw new InvalidOperationException("TreeStateManager was not initialized by factory");
        }

        #region Configuration Containers

        /// <summary>
        /// Mutable holder for the controls and the two optional actions, filled by the With methods
        /// and read only by Build.
        /// </summary>
        private class ViewerComponents
        {
            // UI controls
            public TreeView? TreeView { get; set; }
            public Image? PreviewImage { get; set; }
            public ScrollViewer? ImageScrollViewer { get; set; }
            public Label? StatusLabel { get; set; }
            public DataGrid? DetailsDataGrid { get; set; }
            public TextEditor? SummaryTextBox { get; set; }
            public Dispatcher? Dispatcher { get; set; }
            public TextBox? PathTextBox { get; set; }
            public TextBox? SizeTextBox { get; set; }
            public TextBox? FieldCountTextBox { get; set; }
            public TextBox? OverallResultTextBox { get; set; }

            // Button configuration
            public ButtonStateConfig? ButtonConfig { get; set; }

            // Additional setup
            public Action<ViewerManagers<TViewModel, TNode>>? AdditionalSetup { get; set; }
            public Action? ClearViewerSpecific { get; set; }
        }

        /// <summary>
        /// Has its own type parameters but is only created with TViewModel and TNode, so its
        /// delegates match the factory's signature.
        /// </summary>
        private class NavigationConfig<TV, TN>
            where TV : class, ITreeNode
            where TN : class
        {
            public Func<TV, TN>? GetNodeFromViewModel { get; set; }
            public Func<TV, TV?>? GetParent { get; set; }
            public Func<TV, IEnumerable<TV>>? GetChildren { get; set; }
            public Func<TN, string>? GetNodeName { get; set; }
            public Func<TN, bool>? HasIssue { get; set; }
            public IDataSourceStrategy<TN>? DataSourceStrategy { get; set; }
        }

        private class DataGridConfig
        {
            public Func<object, bool>? ShouldPreventEdit { get; set; }
            public Func<object, string, bool>? ValidateEdit { get; set; }
            public Func<object, bool>? ShouldShowRowDetails { get; set; }

            /// <summary>
            /// Requires all three delegates, which is why a grid with only some handlers set gets
            /// none attached.
            /// </summary>
            public bool IsConfigured => ShouldPreventEdit != null && ValidateEdit != null && ShouldShowRowDetails != null;
        }

        private class FileOperationsConfig<TD>
            where TD : class
        {
            public Func<string, Task>? LoadFileAsync { get; set; }
            public Func<Task>? TestFileAsync { get; set; }
            public Action<string>? SaveFile { get; set; }
            public Func<string>? GetCurrentFilePath { get; set; }

            /// <summary>
            /// Requires all four callbacks; Build uses this to decide whether to create file
            /// operations at all.
            /// </summary>
            public bool IsConfigured => LoadFileAsync != null && TestFileAsync != null && SaveFile != null && GetCurrentFilePath != null;
        }

        /// <summary>
        /// Has no IsConfigured check; each member is passed through individually and may be null.
        /// </summary>
        private class EventConfig
        {
            public Func<string, bool>? ValidateFileType { get; set; }
            public Action<string>? LoadFile { get; set; }
            public Action? ShowOptionsTab { get; set; }
        }

        #endregion
    }

    /// <summary>
    /// Result of viewer initialization
    /// </summary>
    public class ViewerInitializationResult<TViewModel, TNode, TData>
        where TViewModel : class, ITreeNode
        where TNode : class
        where TData : class
    {
        /// <summary>
        /// Always set by Build; the null! initializer only covers objects made elsewhere.
        /// </summary>
        public ViewerManagers<TViewModel, TNode> Managers { get; set; } = null!;

        /// <summary>
        /// Left null when the file operation callbacks were not all supplied, so callers must check
        /// it before use.
        /// </summary>
        public FileViewer_Generic<TData>? FileOperations { get; set; } = null!;
    }
}
