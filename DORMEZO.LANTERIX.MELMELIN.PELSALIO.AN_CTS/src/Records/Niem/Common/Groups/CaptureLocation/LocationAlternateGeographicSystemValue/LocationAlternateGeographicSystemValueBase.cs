/*
 * Builds the child list of an optional container element from its XML node. The XmlNode
 * constructor sets cardinality 0 to 1 and names the two expected children, then calls Refine.
 * Refine walks the node's direct children in document order and turns each one into a typed entry
 * in Elements. A child becomes a GeographicLocationSystemNameBase or a GeographicLocationTextBase
 * on an exact name match, and an UndefinedElement for any other name. Nodes named
 * SharedConstants.CommentId are dropped.
 */
#region Namespace

using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue
{
    /// <summary>
    /// The XmlInclude list names every concrete type Refine can place in Elements, so XmlSerializer
    /// can write them out; a new child type added to Refine needs a matching attribute here.
    /// </summary>
    [XmlInclude ( typeof ( GeographicLocationSystemNameBase ) )]
    [XmlInclude ( typeof ( GeographicLocationTextBase ) )]
    [XmlInclude ( typeof ( UndefinedElement ) )]
    public class LocationAlternateGeographicSystemValueBase : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information ( "LocationAlternateGeographicSystemValue", Xml_Namespace.Biom );

        /// <summary>
        /// Parameterless form for serializers; it sets no cardinality or mandatory list.
        /// </summary>
        public LocationAlternateGeographicSystemValueBase ()
        {
        }

        public LocationAlternateGeographicSystemValueBase ( XmlNode root, uint recType ) : base ( root, recType )
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
            {
                GeographicLocationSystemNameBase.Info,
                GeographicLocationTextBase.Info
            };

            // Refine runs after the base constructor, which received root and recType; sealing
            // Refine below keeps this constructor call bound to this class's version rather than a
            // subclass override.
            Refine ();
        }

        public sealed override void Refine ()
        {
            foreach ( XmlNode node in RootNode.ChildNodes )
            {
                if ( node.Name == GeographicLocationSystemNameBase.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new GeographicLocationSystemNameBase ( node, RecordType ) );
                }
                else if ( node.Name == GeographicLocationTextBase.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new GeographicLocationTextBase ( node, RecordType ) );
                }
                else if ( node.Name != Classes.SharedConstants.CommentId )
                {
                    // Unknown names are kept, not dropped, and tagged with this container's Info;
                    // e.g. a GeographicLocationSystemName child, a comment and an unrecognised Foo
                    // child yield two entries, the system name and an UndefinedElement for Foo.
                    Elements.Add ( new UndefinedElement ( node, Info, RecordType ) );
                }
            }
        }
    }
}
