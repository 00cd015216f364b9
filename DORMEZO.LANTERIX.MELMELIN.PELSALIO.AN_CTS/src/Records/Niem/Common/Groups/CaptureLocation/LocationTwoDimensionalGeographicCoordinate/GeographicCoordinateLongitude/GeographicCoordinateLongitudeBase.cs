using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude
{
	/// <summary>
	/// Class definition for the GeographicCoordinateLongitudeBase groupFormat.
	/// </summary>
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(LongitudeDegreeValueBase))]
	[XmlInclude(typeof(LongitudeMinuteValueBase))]
	[XmlInclude(typeof(LongitudeSecondValueBase))]
	public class GeographicCoordinateLongitudeBase : ContainerElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public GeographicCoordinateLongitudeBase()
		{
		}

		/// <summary>
		/// Constructor to populate the member elements of this container from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this container elements owner record</param>
		public GeographicCoordinateLongitudeBase(XmlNode root, uint recType): base(root, recType)
		{
			// Optional and single: a location carries at most one longitude group. These limits
			// are set before Refine, so they are in place once the children exist.
			this.CardinalityMin = 0;
			this.CardinalityMax = 1;
			// Refine is sealed, so this virtual call from the constructor cannot reach an override
			// in a derived class whose own constructor has not yet run.
			this.Refine();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Creates collection of child members based on information in the root XmlNode.
		/// </summary>
		public sealed override void Refine()
		{
			// Children are matched by fully qualified name, prefix included, and kept in document
			// order. A repeated degree, minute or second element is added again rather than
			// merged.
			foreach (XmlNode node in this.RootNode.ChildNodes)
			{
				if(node.Name == LongitudeDegreeValueBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new LongitudeDegreeValueBase(node, this.RecordType));
				}
				else if(node.Name == LongitudeMinuteValueBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new LongitudeMinuteValueBase(node, this.RecordType));
				}
				else if(node.Name == LongitudeSecondValueBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new LongitudeSecondValueBase(node, this.RecordType));
				}
				else if (node.Name != SharedConstants.CommentId)
				{
					this.Elements.Add(new UndefinedElement(node, GeographicCoordinateLongitudeBase.Info, this.RecordType));
				}
			}
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("GeographicCoordinateLongitude", Xml_Namespace.Nc);

		#endregion Information
	}
}
