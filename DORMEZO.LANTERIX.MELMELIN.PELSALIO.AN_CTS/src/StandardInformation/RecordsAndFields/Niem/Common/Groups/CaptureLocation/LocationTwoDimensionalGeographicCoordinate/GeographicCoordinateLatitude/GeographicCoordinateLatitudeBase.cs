/*
 * Builds the latitude container. Refine walks each child of the root XML element and wraps it as a
 * degree, minute or second value element by comparing its fully qualified name with each type's
 * Info. Any other child, except the comment node, becomes an UndefinedElement tagged with this
 * container's Info. Unlike LocationAlternateGeographicSystemValueBase, it sets no
 * MandatoryElements list, so here no part of the coordinate is required. The XmlInclude attributes
 * name the four types that can end up in Elements, so XmlSerializer can handle them.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude
{
    /// <summary>
    ///     The sexagesimal degree, minute, second value of a location's distance north or south of the equator.
    /// </summary>
    [XmlInclude(typeof(LatitudeSecondValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(LatitudeDegreeValueBase))]
    [XmlInclude(typeof(LatitudeMinuteValueBase))]
    public class GeographicCoordinateLatitudeBase : ContainerElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public GeographicCoordinateLatitudeBase()
        {
        }

        /// <summary>
        /// RootNode and RecordType, which Refine reads, arrive through the base constructor.
        /// </summary>
        public GeographicCoordinateLatitudeBase(XElement root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Called after the cardinality is set, so the object is configured before its children
            // are built.
            Refine();
        }

        /// <summary>
        /// Parents such as a two-dimensional coordinate container match this element by the name
        /// built from "GeographicCoordinateLatitude" and the Nc namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("GeographicCoordinateLatitude",
            Xml_Namespace.Nc);

        /// <summary>
        /// Sealed so that the call from the constructor cannot reach a derived override before the
        /// derived constructor has run.
        /// </summary>
        public override sealed void Refine()
        {
            // A root with no children leaves Elements unchanged; children are appended in document
            // order, and a repeated degree, minute or second child is appended again.
            foreach (XElement node in RootNode.Elements())
            {
                // The checks run in the order degree, minute, second, and the first name that
                // matches decides the wrapper type.
                if (node.FullyQualifiedName() == LatitudeDegreeValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new LatitudeDegreeValueBase(node, RecordType));
                else if (node.FullyQualifiedName() == LatitudeMinuteValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new LatitudeMinuteValueBase(node, RecordType));
                else if (node.FullyQualifiedName() == LatitudeSecondValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new LatitudeSecondValueBase(node, RecordType));
                else
                {
                    //undefined element or attribute can only be information
                    if (node.FullyQualifiedName() != SharedConstants.CommentId)
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                };
            };
        }
    }
}
