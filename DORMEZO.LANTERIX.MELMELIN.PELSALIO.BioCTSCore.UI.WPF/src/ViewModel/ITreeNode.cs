using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;

/// <summary>
/// Represents a node in the hierarchical test tree.
/// </summary>
public interface ITreeNode
{
    /// <summary>
    /// Gets the child nodes of this node.
    /// </summary>
    IReadOnlyCollection<ITreeNode> Children { get; }

    /// <summary>
    /// Gets a value indicating whether this node contains issues.
    /// </summary>
    bool HasInnerIssues { get; }

    /// <summary>
    /// Gets or sets a value indicating whether this node is expanded.
    /// </summary>
    bool IsExpanded { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this node is selected.
    /// </summary>
    bool IsSelected { get; set; }

    /// <summary>
    /// Gets the overall result of this node.
    /// </summary>
    eOverallResult OverallResult { get; }
}
