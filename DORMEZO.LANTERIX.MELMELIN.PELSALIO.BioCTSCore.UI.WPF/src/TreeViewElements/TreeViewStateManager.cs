using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements
{
    /// <summary>
    /// Remembers which tree nodes were expanded and which was selected (by stable path) before the tree is
    /// rebuilt, and puts that state back on the rebuilt tree.
    /// </summary>
    public class TreeViewStateManager<TViewModel> where TViewModel : class
    {
        private readonly TreeView _treeView;
        private readonly Dispatcher _dispatcher;
        private readonly HashSet<string> _expandedPaths = new HashSet<string>();
        private string? _selectedPath;

        public TreeViewStateManager(TreeView treeView, Dispatcher dispatcher)
        {
            _treeView = treeView ?? throw new ArgumentNullException(nameof(treeView));
            _dispatcher = dispatcher ?? throw new ArgumentNullException(nameof(dispatcher));
        }

        public IReadOnlyCollection<string> ExpandedPaths => _expandedPaths;

        public string? SelectedPath => _selectedPath;

        public void CaptureState(Func<TViewModel, string> pathGenerator, Func<TViewModel, IEnumerable<TViewModel>> childrenGetter)
        {
            _expandedPaths.Clear();
            _selectedPath = null;
            if (_treeView.ItemsSource is not IEnumerable<TViewModel> roots)
            {
                return;
            }

            var stack = new Stack<TViewModel>(roots);
            while (stack.Count > 0)
            {
                var vm = stack.Pop();
                if (vm is ITreeNode node)
                {
                    if (node.IsExpanded) _expandedPaths.Add(pathGenerator(vm));
                    if (node.IsSelected) _selectedPath = pathGenerator(vm);
                }
                var children = childrenGetter(vm);
                if (children != null)
                {
                    foreach (var child in children) stack.Push(child);
                }
            }
        }

        public async Task RestoreStateWithRetryAsync(
            Func<TViewModel, string> pathGenerator,
            Func<string, TViewModel?> nodeFinder,
            int maxRetries,
            int delayMs,
            CancellationToken cancellationToken = default)
        {
            // The rebuilt tree may not be bound yet; it is tried again after a short wait.
            for (int attempt = 0; attempt <= maxRetries; attempt++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                if (await _dispatcher.InvokeAsync(() => RestoreState(nodeFinder)))
                {
                    return;
                }
                await Task.Delay(delayMs, cancellationToken).ConfigureAwait(true);
            }
        }

        private bool RestoreState(Func<string, TViewModel?> nodeFinder)
        {
            if (_treeView.ItemsSource == null)
            {
                return false;
            }

            foreach (var path in _expandedPaths)
            {
                if (nodeFinder(path) is ITreeNode node) node.IsExpanded = true;
            }
            if (_selectedPath != null && nodeFinder(_selectedPath) is ITreeNode selected)
            {
                selected.IsSelected = true;
            }
            return true;
        }
    }
}
