using System.Collections;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services
{
    /// <summary>
    /// Defines a contract for preparing data source collections for child TreeViewItem population.
    /// Implementation classes encapsulate node-type-specific logic for extracting and filtering child nodes.
    /// </summary>
    public interface IDataSourceStrategy<TNode> where TNode : class
    {
        /// <summary>
        /// Prepares a data source for providing the ItemsSource in creation of the children of the selected parent node.
        /// </summary>
        /// <param name="node">The parent node requesting child data.</param>
        /// <returns>
        /// A tuple containing the prepared enumerable data source and the data member name to use for binding.
        /// </returns>
        (IEnumerable Source, string ContentType) PrepareDataSource(TNode node);
    }
}
