/*
 * Models an optional UTM coordinate group that turns each child XML node into a typed element when
 * it is constructed. Easting, grid zone and northing nodes get their own classes, comment nodes
 * are dropped, and anything else is kept as an UndefinedElement tagged with this group's Info.
 * Every child inherits the group's record type.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate
{
    using Classes;
    using Classes.Elements;
    using Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue;
    using Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID;
    using Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue;
    using Records.UndefinedRecord;
    using System.Xml;
    using System.Xml.Serialization;

    //aggregation with min/max cardinality
    [XmlInclude(typeof(UTMGridZoneIDBase))]
    [XmlInclude(typeof(UTMEastingValueBase))]
    [XmlInclude(typeof(UTMNorthingValueBase))]

    //containment
    [XmlInclude(typeof(UndefinedElement))]
    public class LocationUTMCoordinateBase : ContainerElement
    {
        public LocationUTMCoordinateBase()
        {
        }

        #region Initialization
        public LocationUTMCoordinateBase(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Parse runs last in the constructor, after cardinality is set, so the Elements list
            // is filled as soon as the object exists. Parse is sealed, so no subclass override can
            // run during construction.
            Parse();
        }

        public static readonly Xml_Information Info = new Xml_Information("LocationUTMCoordinate", Xml_Namespace.Nc);
        #endregion

        public sealed override void Parse()
        {
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == UTMEastingValueBase.Info.FullyQualifiedElementName)
                { Elements.Add(new UTMEastingValueBase(child, RecordType)); continue; }
                if (child.Name == UTMGridZoneIDBase.Info.FullyQualifiedElementName)
                { Elements.Add(new UTMGridZoneIDBase(child, RecordType)); continue; }
                if (child.Name == UTMNorthingValueBase.Info.FullyQualifiedElementName)
                { Elements.Add(new UTMNorthingValueBase(child, RecordType)); continue; }

                // Comment nodes are skipped without being recorded.
                if (child.Name == An2K11_Xml.CommentId) continue;
                Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }
    }
}
