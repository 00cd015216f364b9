using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements
{
    /// <summary>
    ///     Represents a data element item for display in UI DataGrids.
    ///     Supports both TLV elements and container header fields.
    /// </summary>
    public class ElementItem
    {
        /// <summary>
        ///     Gets or sets the data string value of the element.
        /// </summary>
        public string? DataString
        {
            get; set;
        }

        /// <summary>
        ///     Gets or sets the field name or element name (for container fields and display purposes).
        /// </summary>
        public string? FieldName
        {
            get; set;
        }

        /// <summary>
        ///     Gets or sets the length of the element in bytes.
        /// </summary>
        public int Length
        {
            get; set;
        }

        /// <summary>
        ///     Gets or sets whether this element is read-only (cannot be edited).
        ///     Container Results element is read-only, but sub-fields can be edited.
        /// </summary>
        public bool IsReadOnly { get; set; } = true;

        /// <summary>
        ///     Gets or sets the display name or title of the element.
        /// </summary>
        public string Name
        {
            get; set;
        }

        /// <summary>
        ///     Gets or sets the overall validation result for this element.
        /// </summary>
        public eOverallResult OverallResult
        {
            get; set;
        }

        /// <summary>
        ///     Gets or sets the validation results collection.
        /// </summary>
        public System.Collections.IEnumerable? Results
        {
            get; set;
        }

        /// <summary>
        ///     Gets or sets the display title of the element.
        /// </summary>
        public string Title
        {
            get; set;
        }
    }
}
