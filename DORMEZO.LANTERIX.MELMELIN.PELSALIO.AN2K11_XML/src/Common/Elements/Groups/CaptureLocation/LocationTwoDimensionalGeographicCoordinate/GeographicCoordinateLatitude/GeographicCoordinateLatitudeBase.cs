/*
 * Turns one latitude container node into element objects, one per child node. The constructor
 * hands the node and record type to the base class, sets cardinality to zero-or-one and then runs
 * Parse, so a newly built instance already holds its children in Elements. Parse matches each
 * child by fully qualified name against the degree, minute and second value types. Comment nodes
 * are dropped, and any other child is kept as an UndefinedElement together with this container's
 * Info.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using Element = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Element;
using Tests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude
{
    /// <summary>
    /// These XmlInclude attributes name each concrete type that Parse can place in Elements, so
    /// XmlSerializer can write and read every entry of that list.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(LatitudeDegreeValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(LatitudeMinuteValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(LatitudeSecondValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    public class GeographicCoordinateLatitudeBase : ContainerElement
    {
        // Constructors
        public GeographicCoordinateLatitudeBase() { }

        public GeographicCoordinateLatitudeBase(XmlNode root, uint recType)
            : base(root, recType)
        {
            // The container may occur zero times or once; these limits are set before Parse runs.
            CardinalityMin = 0;
            CardinalityMax = 1;
            Parse();
        }

        /// <summary>
        /// Sealed, so no derived class can replace the parse that the constructor runs.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode n in RootNode.ChildNodes)
            {
                // Children are matched and appended in document order; a repeated degree node, for
                // example, adds a second LatitudeDegreeValueBase rather than replacing the first.
                if (n.Name == LatitudeDegreeValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LatitudeDegreeValueBase(n, RecordType));
                }
                else if (n.Name == LatitudeMinuteValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LatitudeMinuteValueBase(n, RecordType));
                }
                else if (n.Name == LatitudeSecondValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LatitudeSecondValueBase(n, RecordType));
                }
                else if (n.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                else
                {
                    // Unrecognised children are kept rather than discarded, with this container's
                    // Info passed along with each one.
                    Elements.Add(new UndefinedElement(n, Info, RecordType));
                }
            }
        }

        public static readonly Xml_Information Info = new Xml_Information("GeographicCoordinateLatitude", Xml_Namespace.Nc);
    }
}
