/*
 * Parses a UTM coordinate container the same way as the geographic one. After cardinality 0 to 1
 * is set, Refine sorts RootNode's direct children into easting, grid zone and northing value nodes
 * by fully qualified name. It skips SharedConstants.CommentId and wraps anything else in an
 * UndefinedElement tagged with this container's Info. Each value node checks its own text when
 * tested.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate
{
	/// <summary>
	/// Gives XmlSerializer every type that Refine can add to Elements; the order of these
	/// attributes does not affect the dispatch.
	/// </summary>
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(UTMNorthingValueBase))]
	[XmlInclude(typeof(UTMGridZoneIDBase))]
	[XmlInclude(typeof(UTMEastingValueBase))]
	public class LocationUTMCoordinateBase : ContainerElement
	{
		/// <summary>
		/// Empty constructor for XmlSerializer; Elements gets no children from it.
		/// </summary>
		public LocationUTMCoordinateBase()
		{
		}

		public LocationUTMCoordinateBase(XElement root, uint recType)
			: base(root, recType)
		{
			CardinalityMin = 0;
			CardinalityMax = 1;

			Refine();
		}

		/// <summary>
		/// Sealed because the constructor calls it. The easting, zone and northing nodes are value
		/// elements with no Refine of their own, so this is the only level of dispatch below the
		/// container.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (XElement element in RootNode.Elements())
			{
				if (element.FullyQualifiedName() == UTMEastingValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new UTMEastingValueBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == UTMGridZoneIDBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new UTMGridZoneIDBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == UTMNorthingValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new UTMNorthingValueBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() != SharedConstants.CommentId)
				{
					Elements.Add(new UndefinedElement(element, Info, RecordType));
				}
			}
		}

		public static readonly Xml_Information Info = new Xml_Information("LocationUTMCoordinate", Xml_Namespace.Nc);
	}
}
