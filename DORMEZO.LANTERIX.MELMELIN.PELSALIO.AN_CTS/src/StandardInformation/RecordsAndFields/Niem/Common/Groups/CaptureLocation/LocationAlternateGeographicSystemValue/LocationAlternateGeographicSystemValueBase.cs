/*
 * Builds a container node from one XML element by sorting each child element into a typed wrapper.
 * A child whose fully qualified name matches GeographicLocationSystemNameBase.Info becomes that
 * type, and one matching GeographicLocationTextBase.Info becomes that type. Any other child,
 * except the comment node, becomes an UndefinedElement tagged with this container's Info. The
 * constructor sets the cardinality and the two mandatory children, then calls Refine, which fills
 * the inherited Elements list from RootNode. The XmlInclude attributes name the types that can sit
 * in Elements, so XmlSerializer can write and read them.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue
{
    /// <summary>
    ///     Location Alternate Geographic System value 
    /// </summary>
    [XmlInclude(typeof (GeographicLocationTextBase))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof(GeographicLocationSystemNameBase))]
    public class LocationAlternateGeographicSystemValueBase : ContainerElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public LocationAlternateGeographicSystemValueBase()
        {
        }

        /// <summary>
        /// Refine reads RootNode and RecordType, and only the base constructor runs before this
        /// body, so the root and record type it needs arrive through base(root, recType).
        /// </summary>
        public LocationAlternateGeographicSystemValueBase(XElement root, uint recType)
            : base(root, recType)
        {
            // With 0 and 1 the element may be absent or appear once.
            CardinalityMin = 0;
            CardinalityMax = 1;
            // The list is assigned before Refine runs; Refine itself does not read it, so it only
            // matters to checks made later on this object.
            MandatoryElements = new List<Xml_Information>
            {
                GeographicLocationSystemNameBase.Info,
                GeographicLocationTextBase.Info
            };
            // Refine must stay last, after the fields above are set, so the object is fully
            // configured before its children are built.
            Refine();
        }

        /// <summary>
        /// Parent containers compare a child's fully qualified name with the name built from this
        /// element name and namespace, so changing either changes which nodes map here.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LocationAlternateGeographicSystemValue",
            Xml_Namespace.Biom);

        /// <summary>
        /// Sealed because the constructor calls it: a derived override would otherwise run before
        /// the derived constructor body had set anything.
        /// </summary>
        public override sealed void Refine()
        {
            // A root with no child elements leaves Elements unchanged, and children are appended
            // in document order.
            foreach (XElement node in RootNode.Elements())
            {
                // A child that appears twice is wrapped twice; nothing here counts occurrences
                // against CardinalityMax.
                if (node.FullyQualifiedName() == GeographicLocationSystemNameBase.Info.FullyQualifiedElementName)
                    Elements.Add(new GeographicLocationSystemNameBase(node, RecordType));
                else if (node.FullyQualifiedName() == GeographicLocationTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new GeographicLocationTextBase(node, RecordType));
                else
                {
                    //undefined element or attribute can only be information
                    if (node.FullyQualifiedName() != SharedConstants.CommentId)
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                };
            }
        }
    }
}
