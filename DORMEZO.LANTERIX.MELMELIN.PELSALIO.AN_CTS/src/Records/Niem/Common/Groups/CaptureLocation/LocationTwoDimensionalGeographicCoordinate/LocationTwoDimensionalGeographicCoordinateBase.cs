/*
 * Builds the two-dimensional geographic coordinate container from an XML node. The constructor
 * hands the node and record type to the ContainerElement base, sets the element's cardinality,
 * then calls Refine. Refine turns each recognised child into its typed element: latitude,
 * longitude, datum code or datum name. The latitude and longitude children are themselves
 * containers that refine their own children, so building this object builds the whole subtree
 * beneath it. Unrecognised children are kept as UndefinedElement entries, while nodes whose name
 * equals SharedConstants.CommentId are dropped.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate
{
	/// <summary>
	/// Class definition for the LocationTwoDimensionalGeographicCoordinateBase groupFormat.
	/// </summary>
	[XmlInclude(typeof(GeodeticDatumCoordinateSystemCodeBase))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(GeographicCoordinateLatitudeBase))]
	[XmlInclude(typeof(GeographicCoordinateLongitudeBase))]
	public class LocationTwoDimensionalGeographicCoordinateBase : ContainerElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public LocationTwoDimensionalGeographicCoordinateBase()
		{
		}

		/// <summary>
		/// Constructor to populate the member elements of this container from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this container elements owner record</param>
		public LocationTwoDimensionalGeographicCoordinateBase(XmlNode root, uint recType): base(root, recType)
		{
			// A minimum of 0 and a maximum of 1 record that this container is optional and may
			// appear at most once within its parent.
			this.CardinalityMin = 0;
			this.CardinalityMax = 1;
			// Refine reads RootNode and RecordType, so it is called here, after the base
			// constructor has received root and recType.
			this.Refine();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Creates collection of child members based on information in the root XmlNode.
		/// </summary>
		public sealed override void Refine()
		{
			// Only direct children are examined, and Elements follows their document order. A
			// repeated child gets its own entry each time rather than replacing the earlier one.
			foreach (XmlNode node in this.RootNode.ChildNodes)
			{
				// The match is on XmlNode.Name, which includes any namespace prefix. A child
				// therefore matches only when written exactly as FullyQualifiedElementName, prefix
				// included.
				if(node.Name == GeographicCoordinateLatitudeBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new GeographicCoordinateLatitudeBase(node, this.RecordType));
				}
				else if(node.Name == GeographicCoordinateLongitudeBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new GeographicCoordinateLongitudeBase(node, this.RecordType));
				}
				else if(node.Name == GeodeticDatumCoordinateSystemCodeBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new GeodeticDatumCoordinateSystemCodeBase(node, this.RecordType));
				}
				else if(node.Name == GeodeticDatumCoordinateSystemNameBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new GeodeticDatumCoordinateSystemNameBase(node, this.RecordType));
				}
				else if (node.Name != SharedConstants.CommentId)
				{
					// Any other node whose name is not SharedConstants.CommentId is kept, together
					// with this container's Info, so it can be reported instead of silently lost.
					this.Elements.Add(new UndefinedElement(node, LocationTwoDimensionalGeographicCoordinateBase.Info, this.RecordType));
				}
			}
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("LocationTwoDimensionalGeographicCoordinate", Xml_Namespace.Biom);

		#endregion Information
	}
}
