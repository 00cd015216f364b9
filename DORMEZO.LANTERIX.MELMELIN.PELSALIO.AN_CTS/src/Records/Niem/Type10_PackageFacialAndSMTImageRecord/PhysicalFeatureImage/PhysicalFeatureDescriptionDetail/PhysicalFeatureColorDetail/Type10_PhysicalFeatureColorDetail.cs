/*
 * Holds the physical feature color detail of a Type 10 record, field 43 with mnemonic COL, allowed
 * at most once. It requires a primary color code child and sorts each child node, in document
 * order, into a primary color code, a numbered secondary color code, or an undefined element. The
 * constructor sets the field number, cardinality and mandatory elements before calling Refine,
 * which fills Elements.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail
{
	public class Type10_PhysicalFeatureColorDetail : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureColorDetail", Xml_Namespace.Biom);

		public Type10_PhysicalFeatureColorDetail()
		{
		}

		public Type10_PhysicalFeatureColorDetail(XmlNode root, uint recType) : base(root, recType)
		{
			FieldNumber = 43;
			Mnemonic = "COL";
			CardinalityMin = 0;
			CardinalityMax = 1;

			MandatoryElements = new List<Xml_Information>() {
				Type10_PhysicalFeaturePrimaryColorCode.Info
			};

			// Refine comes last so that the mandatory list and the cardinality are already set.
			// Because Refine is sealed, this call stays within this class.
			Refine();
		}

		public sealed override void Refine()
		{
			// Secondary codes are numbered from 2 in the order they appear, so the first becomes
			// 2, the second 3, and so on.
			var secondaryCount = 2u;
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				// Was using Any function, but causing invalid id to be processed for Primary Color
				if (node.Name == Type10_PhysicalFeaturePrimaryColorCode.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_PhysicalFeaturePrimaryColorCode(node, RecordType));
				}
				else if (node.Name == Type10_PhysicalFeatureSecondaryColorCode.Info.FullyQualifiedElementName)
				{
					if (secondaryCount > 6)
					{
						Elements.Add(new Type10_PhysicalFeatureSecondaryColorCode(node, RecordType, 6));
					}
					Elements.Add(new Type10_PhysicalFeatureSecondaryColorCode(node, RecordType, secondaryCount++));
				}
				else
				{
					// Nodes named #comment are skipped, and any other unexpected child is kept as
					// an UndefinedElement tagged with this element's Info.
					if (node.Name != "#comment") Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}
	}
}
