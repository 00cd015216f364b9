using System.Collections;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements
{
    /// <summary>
    /// Tree walks shared by the viewers: paths, lookups, issue navigation, expand/collapse and selection.
    /// </summary>
    public static class TreeViewUtilities
    {
        /// <summary>Nodes (parent before children) whose node passes <paramref name="include"/>.</summary>
        public static IEnumerable<TNode> CollectAllNodes<TViewModel, TNode>(
            IEnumerable<TViewModel> roots,
            Func<TViewModel, TNode> getNode,
            Func<TViewModel, IEnumerable<TViewModel>> getChildren,
            Func<TNode, bool> include)
        {
            if (roots == null)
            {
                yield break;
            }

            foreach (var vm in roots)
            {
                var node = getNode(vm);
                if (include(node))
                {
                    yield return node;
                }
                var children = getChildren(vm);
                if (children == null)
                {
                    continue;
                }
                foreach (var found in CollectAllNodes(children, getNode, getChildren, include))
                {
                    yield return found;
                }
            }
        }

        public static async Task ExpandCollapseTreeAsync<TViewModel>(
            TreeView treeView,
            bool expand,
            bool issuesOnly,
            ViewerButtonStateCoordinator buttonStateCoordinator,
            StatusMessageManager? statusManager,
            CancellationToken cancellationToken = default)
            where TViewModel : class, ITreeNode
        {
            if (treeView.ItemsSource is not IEnumerable<TViewModel> roots)
            {
                return;
            }

            buttonStateCoordinator?.SetTreeOperationInProgress();
            statusManager?.SetMessage(expand ? "Expanding tree..." : "Collapsing tree...");
            try
            {
                await treeView.Dispatcher.InvokeAsync(() =>
                {
                    foreach (var root in roots)
                    {
                        SetExpanded(root, expand, issuesOnly, cancellationToken);
                    }
                }, DispatcherPriority.Background, cancellationToken);
                statusManager?.SetSuccess(expand ? "Tree expanded." : "Tree collapsed.");
            }
            finally
            {
                buttonStateCoordinator?.SetTreeOperationComplete();
            }
        }

        public static TViewModel? FindAncestorWithImage<TViewModel>(
            TViewModel? viewModel,
            Func<TViewModel, bool> hasImage,
            Func<TViewModel, TViewModel?> getParent)
            where TViewModel : class
        {
            // The node itself counts: a selected image node shows its own image.
            for (var vm = viewModel; vm != null; vm = getParent(vm))
            {
                if (hasImage(vm))
                {
                    return vm;
                }
            }
            return null;
        }

        /// <summary>
        /// The next (or previous) node with an issue after <paramref name="currentNode"/> in display order,
        /// wrapping round at the end; with no current node, the first (or last) issue.
        /// </summary>
        public static TNode? FindNearestIssue<TNode>(
            TNode? currentNode,
            Func<IEnumerable<TNode>> getAllNodes,
            Func<TNode, bool> hasIssue,
            bool forward)
            where TNode : class
        {
            var all = getAllNodes().ToList();
            if (all.Count == 0)
            {
                return null;
            }

            int start = currentNode == null ? -1 : all.IndexOf(currentNode);
            if (start < 0 && !forward)
            {
                start = all.Count;
            }

            for (int step = 1; step <= all.Count; step++)
            {
                int index = forward ? start + step : start - step;
                index = ((index % all.Count) + all.Count) % all.Count;
                if (!ReferenceEquals(all[index], currentNode) && hasIssue(all[index]))
                {
                    return all[index];
                }
            }
            return null;
        }

        public static TViewModel? FindNodeByPath<TViewModel>(
            this IEnumerable<TViewModel>? roots,
            string targetPath,
            Func<TViewModel, string> getPathFunc,
            Func<TViewModel, IEnumerable<TViewModel>> getChildrenFunc)
            where TViewModel : class
        {
            if (roots == null || string.IsNullOrEmpty(targetPath))
            {
                return null;
            }

            foreach (var vm in roots)
            {
                var path = getPathFunc(vm);
                if (path == targetPath)
                {
                    return vm;
                }
                // Only a branch whose path is a prefix of the target can hold it.
                if (!targetPath.StartsWith(path, StringComparison.Ordinal))
                {
                    continue;
                }
                var found = FindNodeByPath(getChildrenFunc(vm), targetPath, getPathFunc, getChildrenFunc);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks up from <paramref name="viewModel"/> (itself included) to the first node that is a target;
        /// null when a stop node or the root is reached first.
        /// </summary>
        public static TViewModel? FindParentOfType<TViewModel, TNode>(
            TViewModel viewModel,
            Func<TViewModel, TNode> getNode,
            Func<TViewModel, TViewModel?> getParent,
            Func<TNode, bool> isTarget,
            Func<TNode, bool> isStop)
            where TViewModel : class
        {
            for (var vm = viewModel; vm != null; vm = getParent(vm))
            {
                var node = getNode(vm);
                if (isTarget(node))
                {
                    return vm;
                }
                if (isStop(node))
                {
                    return null;
                }
            }
            return null;
        }

        public static TViewModel? FindViewModelForNode<TViewModel, TNode>(
            IEnumerable<TViewModel>? roots,
            TNode node,
            Func<TViewModel, TNode> getNode,
            Func<TViewModel, IEnumerable<TViewModel>> getChildren)
            where TViewModel : class
        {
            if (roots == null || node == null)
            {
                return null;
            }

            foreach (var vm in roots)
            {
                if (Equals(getNode(vm), node))
                {
                    return vm;
                }
                var found = FindViewModelForNode(getChildren(vm), node, getNode, getChildren);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Identifiers from the root down to <paramref name="viewModel"/>, joined by '/'.</summary>
        public static string GenerateStablePath<TViewModel>(
            TViewModel viewModel,
            Func<TViewModel, string> getIdentifier,
            Func<TViewModel, TViewModel?> getParent)
            where TViewModel : class
        {
            var parts = new List<string>();
            for (var vm = viewModel; vm != null; vm = getParent(vm))
            {
                parts.Insert(0, getIdentifier(vm));
            }
            return string.Join("/", parts);
        }

        /// <summary>Zero-based place of <paramref name="dataObject"/> in <paramref name="collection"/>; -1 when absent.</summary>
        public static int GetPositionInCollection(object dataObject, IEnumerable<object>? collection)
        {
            if (collection == null)
            {
                return -1;
            }

            int index = 0;
            foreach (var item in collection)
            {
                if (ReferenceEquals(item, dataObject))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Fills the details grid with the selected node's data and shows the image found for it (or clears the
        /// image when there is none).
        /// </summary>
        public static async Task HandleSelectionAsync<TViewModel, TImage>(
            TViewModel viewModel,
            DataGrid dataGrid,
            ImageDisplayManager imageDisplayManager,
            Func<TViewModel, IEnumerable> getDataSource,
            Func<TViewModel, Task<TImage?>> findImage,
            CancellationToken cancellationToken = default)
            where TImage : ImageSource
        {
            dataGrid.ItemsSource = getDataSource(viewModel);
            var image = await findImage(viewModel).ConfigureAwait(true);
            if (image != null)
            {
                await imageDisplayManager.DisplayImageAsync(image, cancellationToken).ConfigureAwait(true);
            }
            else
            {
                await imageDisplayManager.ClearImageAsync(cancellationToken).ConfigureAwait(true);
            }
        }

        public static async Task NavigateToIssueAsync<TViewModel, TNode>(
            TreeView treeView,
            List<TNode> cachedIssues,
            Func<Task<List<TNode>>> collectIssues,
            Func<TNode?, List<TNode>, bool, TNode?> findNearest,
            Func<TNode, Task> navigateToNode,
            Func<TNode, string> getNodeName,
            Func<TViewModel, TNode> getNodeFromViewModel,
            StatusMessageManager? statusManager,
            bool forward,
            Action<List<TNode>> updateCache,
            CancellationToken cancellationToken = default)
            where TViewModel : class
            where TNode : class
        {
            var issues = cachedIssues;
            if (issues == null || issues.Count == 0)
            {
                issues = await collectIssues().ConfigureAwait(true);
                updateCache?.Invoke(issues);
            }
            cancellationToken.ThrowIfCancellationRequested();

            if (issues.Count == 0)
            {
                statusManager?.SetSuccess("No issues found.");
                return;
            }

            var current = treeView.SelectedItem is TViewModel vm ? getNodeFromViewModel(vm) : null;
            var target = findNearest(current, issues, forward);
            if (target == null)
            {
                statusManager?.SetMessage("No further issues.");
                return;
            }

            await navigateToNode(target).ConfigureAwait(true);
            statusManager?.SetMessage($"Issue {issues.IndexOf(target) + 1} of {issues.Count}: {getNodeName(target)}");
        }

        /// <summary>Expands only the ancestors of the target node, then selects it and brings it into view.</summary>
        public static async Task NavigateToNodeWithMinimalExpansionAsync<TViewModel, TNode>(
            TreeView treeView,
            TNode targetNode,
            Func<IEnumerable<TViewModel>, TNode, TViewModel?> findViewModel,
            Func<TViewModel, TViewModel?> getParent,
            StatusMessageManager? statusManager,
            Dispatcher dispatcher,
            CancellationToken cancellationToken = default)
            where TViewModel : class, ITreeNode
        {
            await dispatcher.InvokeAsync(() =>
            {
                if (treeView.ItemsSource is not IEnumerable<TViewModel> roots)
                {
                    return;
                }

                var vm = findViewModel(roots, targetNode);
                if (vm == null)
                {
                    statusManager?.SetError("Node not found in tree.");
                    return;
                }

                for (var parent = getParent(vm); parent != null; parent = getParent(parent))
                {
                    parent.IsExpanded = true;
                }
                vm.IsSelected = true;
                treeView.UpdateLayout();
                FindContainer(treeView, vm)?.BringIntoView();
            }, DispatcherPriority.Normal, cancellationToken);
        }

        private static TreeViewItem? FindContainer(ItemsControl parent, object item)
        {
            if (parent.ItemContainerGenerator.ContainerFromItem(item) is TreeViewItem direct)
            {
                return direct;
            }
            foreach (var child in parent.Items)
            {
                if (parent.ItemContainerGenerator.ContainerFromItem(child) is TreeViewItem container
                    && FindContainer(container, item) is { } found)
                {
                    return found;
                }
            }
            return null;
        }

        private static void SetExpanded(ITreeNode node, bool expand, bool issuesOnly, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // With issuesOnly, only branches holding an issue are opened; the rest are closed.
            node.IsExpanded = expand && (!issuesOnly || node.HasInnerIssues);
            if (node.Children == null)
            {
                return;
            }
            foreach (var child in node.Children)
            {
                SetExpanded(child, expand, issuesOnly, cancellationToken);
            }
        }
    }
}
