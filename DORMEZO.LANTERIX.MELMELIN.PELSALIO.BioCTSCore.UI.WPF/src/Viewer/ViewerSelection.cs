using System.Windows.Controls;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer
{
    public class ViewerConfig
    {
        public bool HasHexEditorControls { get; set; }
    }

    /// <summary>Picks the detail view (hex, image, fields) that fits the selected node's data.</summary>
    public interface IDataEvaluationOrchestrator
    {
        void EvaluateNodeDataStates(object node, object dataObject);
    }

    public class ViewerDisplayContext
    {
        public TreeView? TreeView { get; set; }

        public DataGrid? DetailsDataGrid { get; set; }

        /// <summary>Stable path of the node selected last.</summary>
        public string? SelectedPath { get; set; }
    }

    /// <summary>
    /// Steps of a tree selection change: clear the details, check the selection, remember its path.
    /// </summary>
    public static class ViewerSelectionNavigationUtility
    {
        /// <summary>Clears the details grid and image; false when the tree has nothing loaded.</summary>
        public static bool ClearControlsIfTreeValid<TViewModel, TNode>(ViewerManagers<TViewModel, TNode> managers)
            where TViewModel : class, ITreeNode
            where TNode : class
        {
            var context = managers.DisplayAndStateContext;
            if (context.DetailsDataGrid != null)
            {
                context.DetailsDataGrid.ItemsSource = null;
            }
            _ = managers.ImageDisplayManager.ClearImageAsync();
            return context.TreeView?.ItemsSource != null;
        }

        /// <summary>The selected node itself, or the node a selected view model wraps (its Node).</summary>
        public static bool ValidateNodeItem<TNode>(object selected, out TNode node) where TNode : class
        {
            node = selected as TNode ?? selected?.GetPropertyValue<TNode>("Node");
            return node != null;
        }

        public static void UpdatePath<TViewModel>(ViewerDisplayContext context, object selected, Func<TViewModel, string> getPath)
            where TViewModel : class
        {
            context.SelectedPath = selected is TViewModel viewModel ? getPath(viewModel) : null;
        }
    }

    /// <summary>
    /// Fills the details grid for a selected node.
    /// </summary>
    public static class DataGridCoordinationUtility
    {
        /// <summary>Shows the selected node's name in the status line.</summary>
        public static void UpdateHeader<TViewModel, TNode>(ViewerManagers<TViewModel, TNode> managers, string header)
            where TViewModel : class, ITreeNode
            where TNode : class
        {
            managers.StatusManager?.SetStatus(header);
        }

        /// <summary>Lists the object's fields in the details grid; nothing when it has none.</summary>
        public static void UpdateFieldsFromDataObject<TViewModel, TNode>(ViewerManagers<TViewModel, TNode> managers, object dataObject, string tooLongText)
            where TViewModel : class, ITreeNode
            where TNode : class
        {
            var grid = managers.DisplayAndStateContext.DetailsDataGrid;
            if (grid == null)
            {
                return;
            }

            var fields = dataObject?.GetFields().ToList();
            grid.ItemsSource = fields?.Count > 0 ? fields : null;
        }
    }
}
