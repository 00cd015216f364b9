/*
 * Parses a two-dimensional geographic coordinate container. The XElement constructor sets
 * cardinality 0 to 1 and calls Refine, which walks RootNode's direct children in document order.
 * Refine passes each child, by fully qualified name, to a latitude, longitude, datum code or datum
 * name node. The longitude node runs its own Refine in its constructor, so building this node
 * builds the whole coordinate subtree. Children that match none of the four and are not
 * SharedConstants.CommentId stay in Elements as UndefinedElement nodes, tagged with this
 * container's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate
{
	/// <summary>
	/// Lists each type Refine can place in Elements, so XmlSerializer can handle them through the
	/// base element type.
	/// </summary>
	[XmlInclude(typeof(GeographicCoordinateLatitudeBase))]
	[XmlInclude(typeof(GeographicCoordinateLongitudeBase))]
	[XmlInclude(typeof(GeodeticDatumCoordinateSystemCodeBase))]
	[XmlInclude(typeof(GeodeticDatumCoordinateSystemNameBase))]
	[XmlInclude(typeof(UndefinedElement))]
	public class LocationTwoDimensionalGeographicCoordinateBase : ContainerElement
	{
		/// <summary>
		/// Left empty for XmlSerializer; without Refine, no children are read from XML.
		/// </summary>
		public LocationTwoDimensionalGeographicCoordinateBase()
		{
		}

		public LocationTwoDimensionalGeographicCoordinateBase(XElement root, uint recType)
			: base(root, recType)
		{
			CardinalityMin = 0;
			CardinalityMax = 1;

			Refine();
		}

		/// <summary>
		/// The if-chain tests the child's name against each Info in turn and stops at the first
		/// match. A child repeated in the XML is added once per occurrence, in document order.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (XElement element in RootNode.Elements())
			{
				if (element.FullyQualifiedName() == GeographicCoordinateLatitudeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new GeographicCoordinateLatitudeBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == GeographicCoordinateLongitudeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new GeographicCoordinateLongitudeBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == GeodeticDatumCoordinateSystemCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new GeodeticDatumCoordinateSystemCodeBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == GeodeticDatumCoordinateSystemNameBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new GeodeticDatumCoordinateSystemNameBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() != SharedConstants.CommentId)
				{
					Elements.Add(new UndefinedElement(element, Info, RecordType));
				}
			}
		}

		/// <summary>
		/// Uses Xml_Namespace.Biom, unlike the longitude and UTM containers, which use
		/// Xml_Namespace.Nc, so an element matches this Info only if it carries the Biom namespace.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("LocationTwoDimensionalGeographicCoordinate", Xml_Namespace.Biom);
	}
}
