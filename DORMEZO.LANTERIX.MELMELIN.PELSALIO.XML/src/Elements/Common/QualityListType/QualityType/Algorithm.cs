using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType.QualityType
{
    /// <summary>
    /// <c>Algorithm</c> is a class representing a $Algorithm element.
    /// </summary>
    public class Algorithm : RegistryIDType.RegistryIDType
    {
        /// <summary>
        /// Name under which QualityType maps an Algorithm child. Parsing of its Identifier and
        /// Organization children is inherited from RegistryIDType.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Algorithm", Xml_Namespace.Common);

        /// <summary>
        /// <c>Algorithm()</c> creates a new `Algorithm` object.
        /// </summary>
        public Algorithm() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one Algorithm element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>Algorithm(root)</c> creates a new `Algorithm` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$Algorithm` object.</param>
        public Algorithm(XElement root)
            : this()
        {
            // RootNode must be set before Parse, which reads its children through the inherited
            // RegistryIDType refiners.
            RootNode = root;
            // Parse is called explicitly because the chained parameterless constructor never
            // parses.
            Parse();
        }
    }
}
