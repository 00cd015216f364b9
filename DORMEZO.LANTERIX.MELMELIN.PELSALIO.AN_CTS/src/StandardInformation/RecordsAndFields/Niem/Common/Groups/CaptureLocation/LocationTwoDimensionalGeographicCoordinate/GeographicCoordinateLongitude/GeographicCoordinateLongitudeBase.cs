/*
 * Builds the node tree for a longitude element by turning each child XML element into a typed
 * node. The constructor that takes an XElement sets cardinality 0 to 1 and then calls Refine.
 * Refine walks the direct children of RootNode in document order. It adds a degree, minute or
 * second value node when a child's fully qualified name matches that type's static Info, and an
 * UndefinedElement otherwise. The value nodes check their own text later, when they are tested.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude
{
	/// <summary>
	/// XmlInclude lets XmlSerializer accept these derived types wherever the base element type is
	/// declared, as in Elements, so any new child type that Refine creates needs its own entry
	/// here.
	/// </summary>
	[XmlInclude(typeof(LongitudeDegreeValueBase))]
	[XmlInclude(typeof(LongitudeMinuteValueBase))]
	[XmlInclude(typeof(LongitudeSecondValueBase))]
	[XmlInclude(typeof(UndefinedElement))]
	public class GeographicCoordinateLongitudeBase : ContainerElement
	{
		/// <summary>
		/// XmlSerializer needs this parameterless constructor; it never calls Refine, so no
		/// children are built from XML.
		/// </summary>
		public GeographicCoordinateLongitudeBase()
		{
		}

		public GeographicCoordinateLongitudeBase(XElement root, uint recType)
			: base(root, recType)
		{
			CardinalityMin = 0;
			CardinalityMax = 1;

			Refine();
		}

		/// <summary>
		/// Sealed because the constructor calls it, so no subclass override can run before that
		/// subclass's own constructor body. Each matching child is added, so a degree element that
		/// appears twice yields two nodes.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (XElement element in RootNode.Elements())
			{
				if (element.FullyQualifiedName() == LongitudeDegreeValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new LongitudeDegreeValueBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == LongitudeMinuteValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new LongitudeMinuteValueBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == LongitudeSecondValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new LongitudeSecondValueBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() != SharedConstants.CommentId)
				{
					// Children named SharedConstants.CommentId are skipped; any other unknown name
					// is kept, not dropped, as an UndefinedElement tagged with this container's
					// Info.
					Elements.Add(new UndefinedElement(element, Info, RecordType));
				}
			}
		}

		/// <summary>
		/// LocationTwoDimensionalGeographicCoordinateBase.Refine compares child names against this
		/// name and namespace, so changing either stops it recognizing this element.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("GeographicCoordinateLongitude", Xml_Namespace.Nc);
	}
}
