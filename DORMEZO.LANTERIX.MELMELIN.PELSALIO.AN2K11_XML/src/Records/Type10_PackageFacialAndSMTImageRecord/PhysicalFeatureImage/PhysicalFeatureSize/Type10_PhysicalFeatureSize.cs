/*
 * Parses the Type-10 physical feature size group: field 41, mnemonic SMS, at most one occurrence.
 * The constructor names the height and width measures as mandatory and then calls Parse. Parse
 * turns each matching child into its measure type and keeps other non-comment children as
 * UndefinedElement tagged with this group's Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureSize
{
	[XmlInclude(typeof(Type10_PhysicalFeatureHeightMeasure))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Type10_PhysicalFeatureWidthMeasure))]
	public class Type10_PhysicalFeatureSize : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureSize", Xml_Namespace.Biom);

		public Type10_PhysicalFeatureSize()
		{
		}

		public Type10_PhysicalFeatureSize(XmlNode root, uint recType)
			: base(root, recType)
		{
			FieldNumber = 41u;
			Mnemonic = "SMS";
			CardinalityMin = 0u;
			CardinalityMax = 1u;
			MandatoryElements = new List<Xml_Information>
			{
				Type10_PhysicalFeatureHeightMeasure.Info,
				Type10_PhysicalFeatureWidthMeasure.Info
			};
			// Parse runs last, so the children are read only after the metadata above is in place.
			Parse();
		}

		public sealed override void Parse()
		{
			foreach (XmlNode item in RootNode.ChildNodes)
			{
				if (item.Name == Type10_PhysicalFeatureHeightMeasure.Info.FullyQualifiedElementName)
				{
					// Neither measure receives FieldNumber; each is built from the node and the
					// record type only.
					base.Elements.Add(new Type10_PhysicalFeatureHeightMeasure(item, base.RecordType));
				}
				else if (item.Name == Type10_PhysicalFeatureWidthMeasure.Info.FullyQualifiedElementName)
				{
					base.Elements.Add(new Type10_PhysicalFeatureWidthMeasure(item, base.RecordType));
				}
				else if (item.Name != An2K11_Xml.CommentId)
				{
					base.Elements.Add(new UndefinedElement(item, Info, base.RecordType));
				}
			}
		}
	}
}
