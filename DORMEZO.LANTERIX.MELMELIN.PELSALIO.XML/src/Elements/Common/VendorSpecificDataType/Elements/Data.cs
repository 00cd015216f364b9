using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType.Elements
{
    /// <summary>
    /// <c>Data</c> is a class representing a $Data element.
    /// </summary>
    public class Data : ValueElement
    {
        /// <summary>
        /// Key used by VendorSpecificData.ElementRefiners to map a Data child element to this
        /// class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Data", Xml_Namespace.Common);

        /// <summary>
        /// <c>Data()</c> creates a new `Data` object.
        /// </summary>
        public Data() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one Data element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>Data(root)</c> creates a new `Data` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$Data` object.</param>
        public Data(XElement root)
            : this()
        {
            // Only the node is stored. As a ValueElement it has no refiners and no Parse call
            // here, so any nested children are not turned into element objects.
            RootNode = root;
        }
    }
}
