/*
 * Wraps a BinaryTreeNodeItem tree as ITreeNode view models, building one BinaryNodeViewModel per
 * node when the root is constructed. Most properties read straight through to the wrapped Node,
 * while expansion and selection state is stored on the view model itself through SetProperty. Each
 * node keeps its parent and its children, and the ITreeNode interface sees those children as a
 * read-only list.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.UI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels
{
	public class BinaryNodeViewModel : DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel.ViewModelBase, DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel.ITreeNode
	{
		private ObservableCollection<BinaryNodeViewModel> _children;
		
		private bool _isExpanded;
		private bool _isSelected;
		
		public BinaryNodeViewModel(BinaryTreeNodeItem node, BinaryNodeViewModel parent = null)
		{
			Node = node;
			Parent = parent;

			// Leaves _children null, not empty, when the source node has no children or a null
			// list; otherwise each child gets a view model whose Parent is this one, built
			// recursively down the whole tree.
			if (node.Children?.Count > 0)
			{
				_children = new ObservableCollection<BinaryNodeViewModel>();
				foreach (var child in node.Children)
				{
					_children.Add(new BinaryNodeViewModel(child, this));
				}
			}
		}
		
		public BinaryTreeNodeItem.eNodeType NodeType => Node.NodeType;

		public string BaseDisplayName => Node.BaseDisplayName;
		

		// To satisfy the ViewModel.ITreeNode interface, this return type needs to match and convert the processed child list (view model).
		IReadOnlyCollection<DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel.ITreeNode> DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel.ITreeNode.Children
		{
			// Builds a new list on every read, so edits to it never reach Children; gives null
			// when Children is null.
			get { return this.Children?.Cast<DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel.ITreeNode>().ToList(); }
		}

		public ObservableCollection<BinaryNodeViewModel> Children
		{
			get => _children;
			set => SetProperty(ref _children, value);
		}

		public object DataObject => Node.DataObject;

		public string DisplayName => Node.DisplayName;

		public bool HasInnerElementIssues => Node.HasInnerElementIssues;

		/// <summary>
		/// Walks all descendants: true if any child, grandchild and so on is Warning or Fail. This
		/// node's own OverallResult is not checked, and a leaf gives false.
		/// </summary>
		public bool HasInnerIssues => (Children != null && Children.Count > 0) && Children.Any(c => c.OverallResult == DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult.Warning
			|| c.OverallResult == DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult.Fail || c.HasInnerIssues);

		public bool IsExpanded
		{
			get => _isExpanded;
			set => SetProperty(ref _isExpanded, value);
		}

		public bool IsSelected
		{
			get => _isSelected;
			set => SetProperty(ref _isSelected, value);
		}

		public BinaryTreeNodeItem Node { get; }

		public DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult OverallResult => Node.OverallResult;

		public DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult OverallResultIncludingChildren => Node.OverallResultIncludingChildren;
		
		public BinaryNodeViewModel Parent { get; }

		public string UniqueId => Node.UniqueId;
	}
}
