using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType
{
    /// <summary>
    /// <c>Organization</c> is a class representing a $Organization element.
    /// </summary>
    public class Organization : ValueElement
    {
        /// <summary>
        /// Key used by RegistryIDType.ElementRefiners, and so by all its subclasses, to map an
        /// Organization child to this class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Organization", Xml_Namespace.Common);

        /// <summary>
        /// <c>Organization()</c> creates a new `Organization` object.
        /// </summary>
        public Organization() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one Organization element
            // stay separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>Organization(root)</c> creates a new `Organization` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$Organization` object.</param>
        public Organization(XElement root)
            : this()
        {
            // Only the node is stored. As a ValueElement it has no refiners and no Parse call
            // here, so nested children are not turned into element objects.
            RootNode = root;
        }
    }
}
