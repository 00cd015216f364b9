using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services
{
    /// <summary>
    /// Service for issue management operations shared across viewers.
    /// Provides counting, statistics, and filtering operations.
    /// </summary>
    /// <typeparam name="TViewModel">Type of view model implementing ITreeNode.</typeparam>
    /// <typeparam name="TNode">Type of node (BTreeNode, CbeffFacePhoto, CbeffTreeNodeDataObject, etc.).</typeparam>
    public class IssueManagementService<TViewModel, TNode> 
        where TViewModel : class, ITreeNode
        where TNode : class
    {
        private readonly Func<TViewModel, TNode> _getNodeFromViewModel;
        private readonly Func<TViewModel, IEnumerable<TViewModel>> _getChildren;
        private readonly Func<TNode, bool> _hasIssue;


        /// <summary>
        /// Initializes a new instance of IssueManagementService.
        /// </summary>
        /// <param name="hasIssue">Function to check if a node has an issue.</param>
        /// <param name="getNodeFromViewModel">Function to get node from view model.</param>
        /// <param name="getChildren">Function to get children view models from a view model.</param>
        public IssueManagementService(
            Func<TNode, bool> hasIssue,
            Func<TViewModel, TNode> getNodeFromViewModel,
            Func<TViewModel, IEnumerable<TViewModel>> getChildren)
        {
            // All three delegates are required; a null one fails at construction rather than
            // halfway through a walk.
            _hasIssue = hasIssue ?? throw new ArgumentNullException(nameof(hasIssue));
            _getNodeFromViewModel = getNodeFromViewModel ?? throw new ArgumentNullException(nameof(getNodeFromViewModel));
            _getChildren = getChildren ?? throw new ArgumentNullException(nameof(getChildren));
        }

        /// <summary>
        /// Counts all issues in the tree.
        /// Uses ITreeNode interface - works with any ITreeNode implementation!
        /// </summary>
        /// <param name="rootViewModels">Collection of root view model nodes.</param>
        /// <returns>Total count of issues found.</returns>
        public int CountIssues(IEnumerable<TViewModel> rootViewModels)
        {
            // This builds the full issue list just to count it, so it costs a whole tree walk
            // every call.
            var issueNodes = CollectIssueNodes(rootViewModels);
            return issueNodes.Count;
        }

        /// <summary>
        /// Finds the first issue in the tree.
        /// Uses ITreeNode interface - works with any ITreeNode implementation!
        /// </summary>
        /// <param name="rootViewModels">Collection of root view model nodes.</param>
        /// <returns>First issue node, or null if no issues found.</returns>
        public TNode? FindFirstIssue(IEnumerable<TViewModel> rootViewModels)
        {
            if (rootViewModels == null)
                return null;

            // Roots are tried in order and the walk is depth-first, parent before children, so the
            // result is the first issue in display order.
            foreach (var viewModel in rootViewModels)
            {
                var issue = FindFirstIssueRecursive(viewModel);
                if (issue != null)
                    return issue;
            }
            return null;
        }

        /// <summary>
        /// Collects all nodes that have issues.
        /// Uses ITreeNode interface - works with any ITreeNode implementation!
        /// </summary>
        /// <param name="rootViewModels">Collection of root view model nodes.</param>
        /// <returns>List of all issue nodes found.</returns>
        public List<TNode> CollectIssueNodes(IEnumerable<TViewModel> rootViewModels)
        {
            // A null root collection is treated as an empty tree and gives an empty list, not an
            // exception.
            if (rootViewModels == null)
                return new List<TNode>();

            var result = new List<TNode>();
            foreach (var viewModel in rootViewModels)
            {
                CollectIssueNodesRecursive(viewModel, result);
            }
            return result;
        }

        /// <summary>
        /// Gets issue statistics by counting different result types.
        /// Uses ITreeNode interface - works with any ITreeNode implementation!
        /// </summary>
        /// <param name="rootViewModels">Collection of root view model nodes.</param>
        /// <param name="getResult">Function to get the result from a node.</param>
        /// <returns>IssueStatistics with counts of different issue types.</returns>
        public IssueStatistics GetIssueStatistics(
            IEnumerable<TViewModel> rootViewModels,
            Func<TNode, eOverallResult> getResult)
        {
            var issueNodes = CollectIssueNodes(rootViewModels);
            // InfoCount is never set here and stays 0; any issue that is neither FAIL nor WARNING
            // counts only toward TotalIssues, so Fail plus Warning can be less than Total.
            return new IssueStatistics
            {
                TotalIssues = issueNodes.Count,
                FailCount = issueNodes.Count(n => getResult(n) == eOverallResult.Fail),
                WarningCount = issueNodes.Count(n => getResult(n) == eOverallResult.Warning)
            };
        }

        /// <summary>
        /// Checks if any node in the tree has issues.
        /// Uses ITreeNode interface - works with any ITreeNode implementation!
        /// </summary>
        /// <param name="rootViewModels">Collection of root view model nodes.</param>
        /// <returns>True if any node has an issue, false otherwise.</returns>
        public bool HasAnyIssues(IEnumerable<TViewModel> rootViewModels)
        {
            if (rootViewModels == null)
                return false;

            // Stops at the first issue found, so an early issue ends the walk without visiting the
            // rest of the tree.
            foreach (var viewModel in rootViewModels)
            {
                if (HasIssuesRecursive(viewModel))
                    return true;
            }
            return false;
        }

        private void CollectIssueNodesRecursive(TViewModel viewModel, List<TNode> result)
        {
            var node = _getNodeFromViewModel(viewModel);
            // A parent with an issue is added before its children, and a node with an issue still
            // has its children searched.
            if (_hasIssue(node))
            {
                result.Add(node);
            }
            var children = _getChildren(viewModel);
            // A null child collection is read as a leaf; the recursion has no depth limit, so a
            // very deep tree could overflow the stack.
            if (children != null)
            {
                foreach (var child in children)
                {
                    CollectIssueNodesRecursive(child, result);
                }
            }
        }

        private TNode? FindFirstIssueRecursive(TViewModel viewModel)
        {
            var node = _getNodeFromViewModel(viewModel);
            // Returns the parent itself without searching its children, since the parent comes
            // first in order.
            if (_hasIssue(node))
                return node;

            var children = _getChildren(viewModel);
            if (children != null)
            {
                foreach (var child in children)
                {
                    var issue = FindFirstIssueRecursive(child);
                    if (issue != null)
                        return issue;
                }
            }
            return null;
        }

        private bool HasIssuesRecursive(TViewModel viewModel)
        {
            var node = _getNodeFromViewModel(viewModel);
            if (_hasIssue(node))
                return true;

            var children = _getChildren(viewModel);
            if (children != null)
            {
                foreach (var child in children)
                {
                    if (HasIssuesRecursive(child))
                        return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Statistics about issues found in a data structure.
    /// </summary>
    public class IssueStatistics
    {
        /// <summary>
        /// Gets or sets the total number of issues found.
        /// </summary>
        public int TotalIssues { get; set; }

        /// <summary>
        /// Gets or sets the number of failure issues.
        /// </summary>
        public int FailCount { get; set; }

        /// <summary>
        /// Gets or sets the number of warning issues.
        /// </summary>
        public int WarningCount { get; set; }

        /// <summary>
        /// Gets or sets the number of informational issues.
        /// </summary>
        public int InfoCount { get; set; }

        /// <summary>
        /// Gets whether any issues were found.
        /// </summary>
        public bool HasIssues => TotalIssues > 0;

        /// <summary>
        /// Gets whether any failures were found.
        /// </summary>
        public bool HasFailures => FailCount > 0;

        /// <summary>
        /// Gets whether any warnings were found.
        /// </summary>
        public bool HasWarnings => WarningCount > 0;
    }
}
