/*
 * Turns an optional latitude container node into its degree, minute and second value elements. The
 * XmlNode constructor sets cardinality 0 to 1 and calls Refine, which visits each direct child in
 * order. An exact name match builds LatitudeDegreeValueBase, LatitudeMinuteValueBase or
 * LatitudeSecondValueBase, and any other non-comment node is wrapped in UndefinedElement. Each
 * result is appended to Elements. No mandatory children are declared here.
 */
#region Namespace

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude
{
    /// <summary>
    /// The XmlInclude entries cover every type Refine can add, so XmlSerializer can write the
    /// Elements list.
    /// </summary>
    [XmlInclude ( typeof ( LatitudeSecondValueBase ) )]
    [XmlInclude ( typeof ( LatitudeMinuteValueBase ) )]
    [XmlInclude ( typeof ( UndefinedElement ) )]
    [XmlInclude ( typeof ( LatitudeDegreeValue.LatitudeDegreeValueBase ) )]
    public class GeographicCoordinateLatitudeBase : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information ( "GeographicCoordinateLatitude", Xml_Namespace.Nc );

        public GeographicCoordinateLatitudeBase ()
        {
        }

        public GeographicCoordinateLatitudeBase ( XmlNode root, uint recType ) : base ( root, recType )
        {
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Refine is sealed, so this constructor call runs this class's version rather than a
            // subclass override.
            Refine ();
        }

        public sealed override void Refine ()
        {
            foreach ( XmlNode node in RootNode.ChildNodes )
            {
                // The degree type lives in a child namespace without a using directive, so it is
                // reached through the LatitudeDegreeValue qualifier.
                if ( node.Name == LatitudeDegreeValue.LatitudeDegreeValueBase.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new LatitudeDegreeValue.LatitudeDegreeValueBase ( node, RecordType ) );
                }
                else if ( node.Name == LatitudeMinuteValueBase.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new LatitudeMinuteValueBase ( node, RecordType ) );
                }
                else if ( node.Name == LatitudeSecondValueBase.Info.FullyQualifiedElementName )
                {
                    // Each matching node is added, so a repeated LatitudeSecondValue child
                    // produces two entries, since nothing here checks CardinalityMax.
                    Elements.Add ( new LatitudeSecondValueBase ( node, RecordType ) );
                }
                else if ( node.Name != Classes.SharedConstants.CommentId )
                {
                    Elements.Add ( new UndefinedElement ( node, Info, RecordType ) );
                }
            }
        }
    }
}
