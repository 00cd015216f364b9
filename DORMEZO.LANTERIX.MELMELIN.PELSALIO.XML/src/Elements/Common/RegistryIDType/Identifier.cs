using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType
{
    /// <summary>
    /// <c>Identifier</c> is a class representing a $Identifier element.
    /// </summary>
    public class Identifier : ValueElement
    {
        /// <summary>
        /// Key used by RegistryIDType.ElementRefiners, and so by every subclass such as DeviceID,
        /// Algorithm and CertificationID, to map an Identifier child to this class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Identifier", Xml_Namespace.Common);

        /// <summary>
        /// <c>Identifier()</c> creates a new `Identifier` object.
        /// </summary>
        public Identifier() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one Identifier element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>Identifier(root)</c> creates a new `Identifier` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$Identifier` object.</param>
        public Identifier(XElement root)
            : this()
        {
            // Only the node is stored. As a ValueElement it has no refiners and no Parse call
            // here, so nested children are not turned into element objects.
            RootNode = root;
        }
    }
}
