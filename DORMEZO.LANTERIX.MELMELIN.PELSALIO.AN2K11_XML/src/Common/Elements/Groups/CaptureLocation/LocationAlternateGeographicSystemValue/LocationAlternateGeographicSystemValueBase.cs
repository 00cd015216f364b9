/*
 * Models an optional container element that reads two known child elements from its XML node, a
 * geographic system name and a location text, and keeps any other children as undefined entries.
 * The node-taking constructor sets the cardinality and the mandatory-element list first, then
 * calls Parse, which fills the inherited Elements list in document order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationAlternateGeographicSystemValue
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle these element types when they appear in the inherited
    /// element collection.
    /// </summary>
    [XmlInclude(typeof(GeographicLocationTextBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(GeographicLocationSystemNameBase))]
    public class LocationAlternateGeographicSystemValueBase : ContainerElement
    {
        /// <summary>
        /// The parameterless constructor gives XmlSerializer a way to create the type; it sets no
        /// cardinality and does not parse.
        /// </summary>
        public LocationAlternateGeographicSystemValueBase() { }

        public LocationAlternateGeographicSystemValueBase(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Zero minimum and one maximum make this container optional, appearing at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
            {
                GeographicLocationSystemNameBase.Info,
                GeographicLocationTextBase.Info
            };
            // Parse runs last, so the cardinality and mandatory list are already set before any
            // child is read.
            Parse();
        }
        /// <summary>
        /// Sealed, so the call in the constructor always runs this version and never a subclass
        /// override.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Matching uses the fully qualified name, so a child whose prefix differs from the
                // expected one is not recognized here.
                if (node.Name == GeographicLocationSystemNameBase.Info.FullyQualifiedElementName)
                    Elements.Add(new GeographicLocationSystemNameBase(node, RecordType));
                else if (node.Name == GeographicLocationTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new GeographicLocationTextBase(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
        public static readonly Xml_Information Info = new Xml_Information("LocationAlternateGeographicSystemValue", Xml_Namespace.Biom);
    }
}
