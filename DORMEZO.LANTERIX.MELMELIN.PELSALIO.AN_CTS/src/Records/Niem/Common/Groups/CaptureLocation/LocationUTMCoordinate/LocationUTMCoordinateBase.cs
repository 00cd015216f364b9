using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate
{
	/// <summary>
	/// Class definition for the LocationUTMCoordinateBase groupFormat.
	/// </summary>
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(UTMEastingValueBase))]
	[XmlInclude(typeof(UTMGridZoneIDBase))]
	[XmlInclude(typeof(UTMNorthingValueBase))]
	public class LocationUTMCoordinateBase : ContainerElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public LocationUTMCoordinateBase()
		{
		}

		/// <summary>
		/// Constructor to populate the member elements of this container from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this container elements owner record</param>
		public LocationUTMCoordinateBase(XmlNode root, uint recType): base(root, recType)
		{
			// Optional, with at most one per location. These limits are set before the constructor
			// calls the sealed Refine.
			this.CardinalityMin = 0;
			this.CardinalityMax = 1;
			this.Refine();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Creates collection of child members based on information in the root XmlNode.
		/// </summary>
		public sealed override void Refine()
		{
			// Easting, grid zone and northing are each optional and may appear in any order.
			// Children are kept in document order, and duplicates are added as separate elements.
			foreach (XmlNode node in this.RootNode.ChildNodes)
			{
				if(node.Name == UTMEastingValueBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new UTMEastingValueBase(node, this.RecordType));
				}
				else if(node.Name == UTMGridZoneIDBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new UTMGridZoneIDBase(node, this.RecordType));
				}
				else if(node.Name == UTMNorthingValueBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new UTMNorthingValueBase(node, this.RecordType));
				}
				else if (node.Name != SharedConstants.CommentId)
				{
					this.Elements.Add(new UndefinedElement(node, LocationUTMCoordinateBase.Info, this.RecordType));
				}
			}
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("LocationUTMCoordinate", Xml_Namespace.Nc);

		#endregion Information
	}
}
