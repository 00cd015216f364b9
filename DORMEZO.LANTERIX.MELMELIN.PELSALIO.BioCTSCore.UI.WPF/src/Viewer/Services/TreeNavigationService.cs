using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services
{
    /// <summary>
    /// Service for tree navigation operations shared across viewers.
    /// Handles issue finding, navigation, and node selection.
    /// </summary>
    /// <typeparam name="TViewModel">Type of view model implementing ITreeNode.</typeparam>
    /// <typeparam name="TNode">Type of node (BTreeNode, CbeffFacePhoto, CbeffTreeNodeDataObject, etc.).</typeparam>
    public class TreeNavigationService<TViewModel, TNode> 
        where TViewModel : class, ITreeNode
        where TNode : class
    {
        private readonly TreeView _treeView;
        private readonly Dispatcher _dispatcher;
        private readonly StatusMessageManager _statusManager;
        private readonly Func<TViewModel, TNode> _getNodeFromViewModel;
        private readonly Func<TViewModel, TViewModel?> _getParent;
        private readonly Func<TViewModel, IEnumerable<TViewModel>> _getChildren;
        private readonly Func<TNode, string> _getNodeName;
        private readonly Func<TNode, bool> _hasIssue;

        /// <summary>
        /// Initializes a new instance of TreeNavigationService.
        /// </summary>
        /// <param name="treeView">The tree view control.</param>
        /// <param name="dispatcher">The dispatcher for UI thread operations.</param>
        /// <param name="statusManager">Status manager for updating UI.</param>
        /// <param name="getNodeFromViewModel">Function to get node from view model.</param>
        /// <param name="getParent">Function to get parent view model.</param>
        /// <param name="getChildren">Function to get children view models.</param>
        /// <param name="getNodeName">Function to get node name for text matching.</param>
        /// <param name="hasIssue">Function to check if node has an issue.</param>
        public TreeNavigationService(
            TreeView treeView,
            Dispatcher dispatcher,
            StatusMessageManager statusManager,
            Func<TViewModel, TNode> getNodeFromViewModel,
            Func<TViewModel, TViewModel?> getParent,
            Func<TViewModel, IEnumerable<TViewModel>> getChildren,
            Func<TNode, string> getNodeName,
            Func<TNode, bool> hasIssue)
        {
            // The status manager is the only dependency allowed to be null; every other argument
            // is checked.
            _treeView = treeView ?? throw new ArgumentNullException(nameof(treeView));
            _dispatcher = dispatcher ?? throw new ArgumentNullException(nameof(dispatcher));
            _statusManager = statusManager;
            _getNodeFromViewModel = getNodeFromViewModel ?? throw new ArgumentNullException(nameof(getNodeFromViewModel));
            _getParent = getParent ?? throw new ArgumentNullException(nameof(getParent));
            _getChildren = getChildren ?? throw new ArgumentNullException(nameof(getChildren));
            _getNodeName = getNodeName ?? throw new ArgumentNullException(nameof(getNodeName));
            _hasIssue = hasIssue ?? throw new ArgumentNullException(nameof(hasIssue));
        }

        /// <summary>
        /// Finds the nearest node with an issue (wraps TreeViewUtilities).
        /// </summary>
        /// <param name="currentNode">The current node.</param>
        /// <param name="forward">True to search forward, false to search backward.</param>
        /// <returns>The nearest node with an issue, or null if none found.</returns>
        public TNode? FindNearestIssue(TNode? currentNode, bool forward)
        {
            // The node list is passed as a factory, so the tree is walked again on each call
            // rather than taken from a snapshot.
            return TreeViewUtilities.FindNearestIssue(
                currentNode,
                () => GetAllNodesInOrder(),
                _hasIssue,
                forward);
        }

        /// <summary>
        /// Gets all nodes in order by traversing the tree (wraps TreeViewUtilities).
        /// </summary>
        /// <returns>Enumerable of all nodes in document order.</returns>
        public IEnumerable<TNode> GetAllNodesInOrder()
        {
            var allNodes = new List<TNode>();
            // Anything other than an IEnumerable of TViewModel as ItemsSource, including null,
            // gives an empty list.
            if (_treeView.ItemsSource is IEnumerable<TViewModel> rootViewModels)
            {
                foreach (var viewModel in rootViewModels)
                {
                    CollectNodesRecursive(viewModel, allNodes);
                }
            }
            return allNodes;
        }

        /// <summary>
        /// Navigates to the next or previous issue node (wraps TreeViewUtilities with async operations).
        /// </summary>
        /// <param name="forward">True to navigate forward, false to navigate backward.</param>
        /// <param name="cachedIssues">Cached issue nodes for performance.</param>
        /// <param name="getAllNodes">Function to get all nodes (for caching check).</param>
        /// <param name="updateCache">Action to update the cache with new issues.</param>
        /// <param name="cancellationToken">Cancellation token for async operations.</param>
        public async Task NavigateToIssueAsync(
            bool forward,
            List<TNode> cachedIssues,
            Func<IEnumerable<TNode>> getAllNodes,
            Action<List<TNode>> updateCache,
            CancellationToken cancellationToken = default)
        {
            await TreeViewUtilities.NavigateToIssueAsync(
                _treeView,
                cachedIssues,
                async () =>
                {
                    // Runs on the caller's context before Task.Run, so ItemsSource is read on the
                    // UI thread; only the walk itself moves off it.
                    if (_treeView.ItemsSource is not IEnumerable<TViewModel> rootViewModels)
                        return new List<TNode>();

                    // The walk runs on a pool thread while the view models stay in place; it is
                    // not protected against the tree changing during the walk.
                    // ConfigureAwait(true) brings the result back to the UI context.
                    return await Task.Run(() => TreeViewUtilities.CollectAllNodes(
                        rootViewModels, 
                        _getNodeFromViewModel, 
                        _getChildren,
                        _hasIssue).ToList(), cancellationToken).ConfigureAwait(true);
                },
                (currentNode, _, fwd) => TreeViewUtilities.FindNearestIssue(
                    currentNode,
                    getAllNodes,
                    _hasIssue,
                    fwd),
                async (node) => await NavigateToNodeAsync(node, cancellationToken).ConfigureAwait(true),
                _getNodeName,
                _getNodeFromViewModel,
                _statusManager,
                forward,
                updateCache,
                cancellationToken).ConfigureAwait(true);
        }

        /// <summary>
        /// Navigates to a specific node with minimal expansion (wraps TreeViewUtilities).
        /// </summary>
        /// <param name="targetNode">The node to navigate to.</param>
        /// <param name="cancellationToken">Cancellation token for async operations.</param>
        public async Task NavigateToNodeAsync(TNode targetNode, CancellationToken cancellationToken = default)
        {
            // Lookup is from node to view model by searching down from the roots, and parents come
            // from getParent; both must agree on the same tree.
            await TreeViewUtilities.NavigateToNodeWithMinimalExpansionAsync(
                _treeView,
                targetNode,
                (rootViewModels, node) => TreeViewUtilities.FindViewModelForNode(
                    rootViewModels,
                    node,
                    _getNodeFromViewModel,
                    _getChildren),
                _getParent,
                _statusManager,
                _dispatcher,
                cancellationToken).ConfigureAwait(true);
        }

        /// <summary>
        /// Recursively collects nodes from tree structure.
        /// Uses ITreeNode view models to traverse entire tree.
        /// </summary>
        /// <param name="viewModel">The view model node.</param>
        /// <param name="result">List to collect nodes into.</param>
        private void CollectNodesRecursive(TViewModel viewModel, List<TNode> result)
        {
            var node = _getNodeFromViewModel(viewModel);
            // Every node is added, issue or not, parent before children, which sets the document
            // order that forward and backward search rely on.
            result.Add(node);

            var children = _getChildren(viewModel);
            if (children != null)
            {
                foreach (var child in children)
                {
                    CollectNodesRecursive(child, result);
                }
            }
        }
    }
}
