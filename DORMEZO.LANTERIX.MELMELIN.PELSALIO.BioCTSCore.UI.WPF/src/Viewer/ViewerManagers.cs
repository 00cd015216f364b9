using System;
using System.Collections.Generic;
using System.Windows.Controls;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer
{
    /// <summary>
    /// Static factory for creating viewer managers to reduce code duplication across viewers.
    /// Provides a centralized way to initialize all manager instances for viewers.
    /// </summary>
    public static class ViewerManagerFactory
    {
        #region Public Methods

        /// <summary>
        /// Creates all manager instances for a viewer.
        /// Initializes all managers with the provided UI controls.
        /// </summary>
        /// <typeparam name="TViewModel">The view model type.</typeparam>
        /// <typeparam name="TNode">The business logic node type.</typeparam>
        /// <param name="treeView">The tree view control.</param>
        /// <param name="image">The image control (optional).</param>
        /// <param name="scrollViewer">The scroll viewer control (optional).</param>
        /// <param name="statusLabel">The status label control.</param>
        /// <param name="buttonConfig">Button state configuration.</param>
        /// <param name="dispatcher">The UI dispatcher.</param>
        /// <param name="getNodeFromViewModel">Function to get node from view model.</param>
        /// <param name="getParent">Function to get parent view model.</param>
        /// <param name="getChildren">Function to get children view models.</param>
        /// <param name="getNodeName">Function to get node name.</param>
        /// <param name="hasIssue">Function to check if node has issues.</param>
        /// <param name="dataSourceStrategy">The data source strategy (Reader or Authority).</param>
        /// <param name="validateFileType">Optional function to validate file type for drag/drop.</param>
        /// <param name="loadFile">Optional action to load a dropped file.</param>
        /// <param name="showOptionsTab">Optional action to show options tab.</param>
        /// <returns>A ViewerManagers instance containing all initialized managers.</returns>
        public static ViewerManagers<TViewModel, TNode> CreateManagers<TViewModel, TNode>(
            TreeView treeView,
            Image? image,
            ScrollViewer? scrollViewer,
            System.Windows.Controls.Label statusLabel,
            FileUtilities.ButtonStateConfig buttonConfig,
            System.Windows.Threading.Dispatcher dispatcher,
            Func<TViewModel, TNode> getNodeFromViewModel,
            Func<TViewModel, TViewModel?> getParent,
            Func<TViewModel, IEnumerable<TViewModel>?> getChildren,
            Func<TNode, string> getNodeName,
            Func<TNode, bool> hasIssue,
            IDataSourceStrategy<TNode> dataSourceStrategy,
            Func<string, bool>? validateFileType = null,
            Action<string>? loadFile = null,
            Action? showOptionsTab = null)
            where TViewModel : class, ITreeNode
            where TNode : class
        {
            // UI state managers
            var statusManager = new StatusMessageManager(statusLabel);
            // Every UI-bound manager receives the same dispatcher, so they all marshal work to one
            // UI thread.
            var treeStateManager = new TreeViewStateManager<TViewModel>(treeView, dispatcher);
            // The image and scroll viewer may be null for viewers without an image; these managers
            // receive them as given.
            var imageZoomManager = new ImageZoomPanManager(image, scrollViewer, dispatcher);
            var imageDisplayManager = new ImageDisplayManager(image, dispatcher);
            var buttonStateCoordinator = new ViewerButtonStateCoordinator(buttonConfig);

            // File operation managers
            var fileChangeMonitor = new FileChangeMonitor(dispatcher);

            // Business logic services
            var navigationService = new TreeNavigationService<TViewModel, TNode>(
                treeView,
                dispatcher,
                statusManager,
                getNodeFromViewModel,
                getParent,
                getChildren,
                getNodeName,
                hasIssue);

            // The issue cache is created here but is not passed to the navigation or issue
            // service; it is reached only through the container.
            var issueCacheManager = new IssueCacheManager<TNode>();
            // The issue service gets the same hasIssue and tree delegates as the navigation
            // service, so both treat a node as having an issue in the same way.
            var issueManagementService = new IssueManagementService<TViewModel, TNode>(
                hasIssue,
                getNodeFromViewModel,
                getChildren);

            // Properties have internal setters, so outside this assembly they are filled only
            // here; everything except EventCoordinator and ClearService is always set.
            var managers = new ViewerManagers<TViewModel, TNode>
            {
                // UI state managers
                TreeStateManager = treeStateManager,
                ImageZoomManager = imageZoomManager,
                StatusManager = statusManager,
                ImageDisplayManager = imageDisplayManager,
                ButtonStateCoordinator = buttonStateCoordinator,

                // File operation managers
                FileChangeMonitor = fileChangeMonitor,

                // Business logic services
                NavigationService = navigationService,
                IssueCacheManager = issueCacheManager,
                DataSourceStrategy = dataSourceStrategy,
                IssueManagementService = issueManagementService
            };

            // Initialize event coordinator if all drag/drop parameters are provided
            if (validateFileType != null && loadFile != null && showOptionsTab != null)
            {
                // The event coordinator is created only when all three drag/drop delegates are
                // supplied. Otherwise EventCoordinator stays null even though it is declared
                // non-nullable, so callers must check it first.
                managers.EventCoordinator = new ViewerEventCoordinator<TViewModel, TNode>(
                    treeView,
                    managers,
                    validateFileType,
                    loadFile,
                    showOptionsTab);
            }

            // ClearService is never set here and is always null in containers this factory
            // returns.
            return managers;
        }

        #endregion
    }

    /// <summary>
    /// Container for all viewer manager instances.
    /// Groups UI state managers, services, and coordinators together.
    /// </summary>
    /// <typeparam name="TViewModel">The view model type.</typeparam>
    /// <typeparam name="TNode">The business logic node type.</typeparam>
    public class ViewerManagers<TViewModel, TNode>
        where TViewModel : class, ITreeNode
        where TNode : class
    {
        #region Properties - UI State Managers

        /// <summary>
        /// Gets or sets the button state coordinator for managing button enable/disable states.
        /// </summary>
        public ViewerButtonStateCoordinator ButtonStateCoordinator { get; internal set; } = null!;

        /// <summary>What the viewer has: set by the program for controls the builder does not know of.</summary>
        public ViewerConfig Config { get; } = new ViewerConfig();

        /// <summary>Optional step that picks the detail view for the selected node's data; none by default.</summary>
        public IDataEvaluationOrchestrator? DataEvaluationOrchestrator { get; set; }

        /// <summary>The tree and details grid, and the path of the selected node.</summary>
        public ViewerDisplayContext DisplayAndStateContext { get; internal set; } = new ViewerDisplayContext();

        /// <summary>
        /// Gets or sets the clear service for orchestrating comprehensive clear operations.
        /// Optional - may be null if clear callbacks aren't needed.
        /// </summary>
        public ViewerClearService<TViewModel, TNode>? ClearService { get; internal set; }

        #endregion

        #region Properties - Business Logic Services

        /// <summary>
        /// Gets or sets the data source strategy for finding child nodes.
        /// Handles the difference between Reader (Record->Field) and Authority (Field->Value) structures.
        /// </summary>
        public IDataSourceStrategy<TNode> DataSourceStrategy { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the event coordinator for centralized event handler management.
        /// Handles drag-drop, keyboard, and tree node navigation events.
        /// </summary>
        public ViewerEventCoordinator<TViewModel, TNode> EventCoordinator { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the file change monitor for detecting external file modifications.
        /// </summary>
        public FileChangeMonitor FileChangeMonitor { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the image display manager for image source management and error handling.
        /// </summary>
        public ImageDisplayManager ImageDisplayManager { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the image zoom pan manager for image viewing functionality.
        /// </summary>
        public ImageZoomPanManager ImageZoomManager { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the issue cache manager for caching issue locations across searches.
        /// Improves performance when navigating between multiple issues of the same type.
        /// </summary>
        public IssueCacheManager<TNode> IssueCacheManager { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the issue management service for creating and managing issues.
        /// Provides centralized logic for creating issues with common options.
        /// </summary>
        public IssueManagementService<TViewModel, TNode> IssueManagementService { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the navigation service for tree traversal and issue finding.
        /// </summary>
        public TreeNavigationService<TViewModel, TNode> NavigationService { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the status message manager for viewer formatted output.
        /// </summary>
        public StatusMessageManager StatusManager { get; internal set; } = null!;

        /// <summary>
        /// Gets or sets the tree view state manager for preserving expansion/selection.
        /// </summary>
        public TreeViewStateManager<TViewModel> TreeStateManager { get; internal set; } = null!;

        #endregion
    }
}
