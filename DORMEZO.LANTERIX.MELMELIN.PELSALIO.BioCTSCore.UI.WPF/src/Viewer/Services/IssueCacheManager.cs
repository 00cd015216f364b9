
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services
{
    /// <summary>
    /// Manages issue caching for viewer navigation.
    /// </summary>
    /// <typeparam name="TNode">Type of node.</typeparam>
    public class IssueCacheManager<TNode> where TNode : class
    {
        /// <summary>
        /// Null means nothing has been collected yet; an empty list means a collection ran and
        /// found no issues.
        /// </summary>
        private List<TNode>? _cachedIssues;

        /// <summary>
        /// Gets cached issues, or empty list if cache is empty.
        /// </summary>
        public List<TNode> CachedIssues => _cachedIssues ?? new List<TNode>();

        /// <summary>
        /// Gets whether cache has issues.
        /// </summary>
        public bool HasCache => _cachedIssues != null;

        /// <summary>
        /// Clears the issue cache.
        /// Forces fresh collection on next navigation.
        /// </summary>
        public void ClearCache()
        {
            _cachedIssues = null;
        }

        /// <summary>
        /// Updates cache with new issues.
        /// </summary>
        /// <param name="issues">New list of issues to cache.</param>
        public void UpdateCache(List<TNode> issues)
        {
            // The caller's list is stored as given, so later changes to it show up in the cache.
            _cachedIssues = issues;
        }
    }
}
