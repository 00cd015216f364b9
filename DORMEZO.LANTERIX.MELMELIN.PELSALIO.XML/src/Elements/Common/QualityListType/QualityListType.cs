using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType
{
    /// <summary>
    /// <c>QualityListType</c> is a class representing a $QualityListType element.
    /// </summary>
    public class QualityListType : ContainerElement
    {
        /// <summary>
        /// Key for this list container. Its only mapped child is Quality, and a list may hold any
        /// number of Quality entries.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("QualityListType", Xml_Namespace.Common);

        /// <summary>
        /// <c>QualityListType()</c> creates a new `QualityListType` object.
        /// </summary>
        public QualityListType() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one list element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>QualityListType(root)</c> creates a new `QualityListType` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$QualityListType` object.</param>
        public QualityListType(XElement root)
            : this()
        {
            // RootNode must be set before Parse reads the Quality children.
            RootNode = root;
            // Each Quality child builds its own subtree inside its constructor, so by the time
            // this call returns the whole list is parsed.
            Parse();
        }

        /// <summary>
        /// <c>ElementRefiners</c> is a Lambda Dictionary formatted as:
        /// <c>{ `ElementName`, (XElement, string) => new `ElementClass` } (XElement)</c>.
        /// It maps each non-pre-existing element name to a function that creates a new element object from an XElement.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>()
        {
            { Quality.Info.Name, (child, _) => new Quality(child) }
        };
    }
}
