using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements;
using System.Collections;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Helpers;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services
{
    /// <summary>
    /// Abstract base class providing common data source building functionality.
    /// </summary>
    public abstract class DataSourceBuilder
    {
        /// <summary>
        /// Creates a composite DataGrid data source combining container results with issues.
        /// </summary>
        /// <param name="container">The container object</param>
        /// <param name="fields">The fields collection</param>
        /// <param name="headerText">The header text for the container results</param>
        /// <param name="cache">Optional cache to store/retrieve combined data sources</param>
        /// <returns>Combined collection of RecordEntry objects</returns>
        protected static IEnumerable CreateCompositeDataSource(object container, IEnumerable fields, string headerText, Dictionary<object, IEnumerable>? cache = null)
        {
            // Check cache first
            if (cache != null)
            {
                // The key is a string built from the hash code and header, so two distinct
                // containers with equal hash codes and the same header share one entry; the
                // dictionary's object key type is used only with strings here.
                string cacheKey = $"{container.GetHashCode()}_{headerText}";
                if (cache.TryGetValue(cacheKey, out var cached))
                {
                    // A cache hit returns the same list instance that was stored, so callers that
                    // modify it change the cached entry too.
                    return cached;
                }
            }
            
            var combinedData = new List<object>();
            
            // Add container Results as RecordEntry if they exist
            var containerResults = container.GetType().GetProperty("Results")?.GetValue(container) as IEnumerable;
            // Results is read by reflection; a container with no Results property, or one that is
            // not enumerable, simply gets no summary row.
            if (containerResults != null)
            {
                // The summary row always comes first, ahead of every field, so row zero is the
                // container result whenever one exists.
                combinedData.Add(new ContainerResultsItem
                {
                    Name = headerText,
                    Results = containerResults,
                    IsContainerResults = true,
                    Length = GetContainerLength(container)
                });
            }
            
            // Add fields
            if (fields != null)
            {
                // A null fields argument yields only the summary row; if there are no Results
                // either, the list is empty and is still cached.
                combinedData.AddRange(fields.Cast<object>());
            }
            
            var result = combinedData;
            
            // Cache the result
            if (cache != null)
            {
                string cacheKey = $"{container.GetHashCode()}_{headerText}";
                // The indexer overwrites any earlier entry under the same key, so the last build
                // wins.
                cache[cacheKey] = result;
            }
            
            return result;
        }

        /// <summary>
        /// Gets the length of a container, checking various properties.
        /// </summary>
        /// <param name="container">The container object.</param>
        /// <returns>The length of the container, or 0 if not determinable.</returns>
        protected static int GetContainerLength(object container)
        {
            // First, check if the container has an integer Length property
            var lengthProperty = container.GetType().GetProperty("Length")?.GetValue(container);
            // Only an int Length counts; a long or a nullable Length falls through to summing
            // field data.
            if (lengthProperty is int length)
            {
                return length;
            }
            
            // Otherwise, sum up the lengths of all fields
            var fields = container.GetType().GetProperty("Fields")?.GetValue(container) as IEnumerable<Field>;
            if (fields != null)
            {
                // Fields with null Data add zero, so three fields of 4, null and 10 bytes give 14.
                return fields.Sum(f => f.Data?.Length ?? 0);
            }
            
            // Try using a GetAllFields property if available
            var getAllFieldsMethod = container.GetType().GetProperty("GetAllFields")?.GetValue(container) as IEnumerable<Field>;
            // GetAllFields is looked up as a property, not a method, so a method of that name is
            // never found and the result stays 0.
            if (getAllFieldsMethod != null)
            {
                return getAllFieldsMethod.Sum(f => f.Data?.Length ?? 0);
            }
            
            // Zero means the length could not be worked out, not that the container is known to be
            // empty.
            return 0;
        }

        /// <summary>
        /// Gets fields from a data object using reflection.
        /// </summary>
        /// <param name="dataObject">The data object to get fields from.</param>
        /// <returns>Collection of fields, or empty collection if none found.</returns>
        protected static IEnumerable<Field> GetFields(object dataObject)
        {
            return ReflectionHelpers.GetFields(dataObject);
        }
    }
}
