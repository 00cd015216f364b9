using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements
{
    /// <summary>
    /// A grid row for the container-level results; Title mirrors Name.
    /// </summary>
    public class ContainerResultsItem
    {
        /// <summary>
        /// Gets the DataString property, which is a static property that provides a string value of "Container Results".
        /// </summary>
        /// <value>DataString property.</value>
        public static string DataString
        {
            get
            {
                return "Container Results";
            }
        }

        /// <summary>
        /// Gets the OverallResult static value.
        /// </summary>
        /// <value>OverallResult static value.</value>
        public static eOverallResult OverallResultStatic
        {
            get
            {
                // This is the enum default, the member whose value is 0.
                return default(eOverallResult);
            }
        }

        /// <summary>
        /// Gets or sets the data value context.
        /// </summary>
        /// <value>The data value context.</value>
        public string DataValueContext { get; set; }

        /// <summary>
        /// Gets or sets if the container metadata is true.
        /// </summary>
        /// <value>The IsContainerResults.</value>
        public bool IsContainerResults { get; set; }

        /// <summary>
        /// Gets or sets the length of the data element.
        /// </summary>
        /// <value>Data element length.</value>
        public int Length { get; set; }

        /// <summary>
        /// The Message property is get-only and currently has no implementation.
        /// </summary>
        /// <value>Message property.</value>
        public string Message
        {
            // There is no setter or initializer, so Message is always null.
            get;
        }

        /// <summary>
        /// Gets or sets the Name container metadatum.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the result of the data element.
        /// </summary>
        /// <value>The result of the data element.</value>
        public eOverallResult OverallResult { get; set; }

        /// <summary>
        /// Gets or sets the results of the validation.
        /// </summary>
        /// <value>The results of the validation fetched from the element.</value>
        public System.Collections.IEnumerable Results { get; set; }

        /// <summary>
        /// The SubFields property is get-only and currently has no implementation.
        /// </summary>
        /// <value>SubFields property.</value>
        public object SubFields
        {
            // There is no setter or initializer, so SubFields is always null.
            get;
        }

        /// <summary>
        /// Gets the title of the data element class.
        /// </summary>
        /// <value>The title of the data element class.</value>
        public string Title
        {
            get
            {
                // This follows Name, so setting Name changes Title too.
                return Name;
            }
        }
    }
}
