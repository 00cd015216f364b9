/*
 * Builds the in-memory form of a LocationTwoDimensionalGeographicCoordinate node, which groups a
 * latitude, a longitude and a geodetic datum code or name. The node-taking constructor sets the
 * cardinality and then parses once. Parse routes each child node by name to the matching element
 * class and appends it to Elements in document order. Names it does not know become
 * UndefinedElement entries, and nodes named An2K11_Xml.CommentId are skipped. Child containers
 * parse their own children as they are built, so constructing this object builds the whole
 * subtree.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate
{
    /// <summary>
    /// Registers, for XmlSerializer, every concrete type that Parse can place in Elements.
    /// </summary>
    [XmlInclude(typeof(GeodeticDatumCoordinateSystemCodeBase))]
    [XmlInclude(typeof(GeodeticDatumCoordinateSystemNameBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(GeographicCoordinateLatitudeBase))]
    [XmlInclude(typeof(GeographicCoordinateLongitudeBase))]
    public class LocationTwoDimensionalGeographicCoordinateBase : ContainerElement
    {
        /// <summary>
        /// Parents match nodes against this name; an unknown child found here also carries this
        /// Info into its UndefinedElement.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "LocationTwoDimensionalGeographicCoordinate",
            Xml_Namespace.Biom
            );

        #region Constructors

        /// <summary>
        /// The parameterless form exists for XmlSerializer and parses nothing.
        /// </summary>
        public LocationTwoDimensionalGeographicCoordinateBase(){}
        public LocationTwoDimensionalGeographicCoordinateBase(XmlNode root, uint recType) : base(root, recType)
        {
            // May be absent or present once.
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Parse is sealed, so this constructor call cannot reach a further override; the base
            // constructor has already run by this point.
            Parse();
        }

        #endregion

        #region Parse

        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // GeographicCoordinateLongitudeBase parses its own children in its constructor.
                // For example, a longitude node with degree and minute children becomes one entry
                // here that holds two entries of its own.
                if (e.Name == GeographicCoordinateLatitudeBase.Info.FullyQualifiedElementName) 
                    Elements.Add(new GeographicCoordinateLatitudeBase(e, RecordType));
                else if (e.Name == GeographicCoordinateLongitudeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new GeographicCoordinateLongitudeBase(e, RecordType));
                else if (e.Name == GeodeticDatumCoordinateSystemCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new GeodeticDatumCoordinateSystemCodeBase(e, RecordType));
                else if (e.Name == GeodeticDatumCoordinateSystemNameBase.Info.FullyQualifiedElementName)
                    Elements.Add(new GeodeticDatumCoordinateSystemNameBase(e, RecordType));
                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }
        #endregion
    }
}
