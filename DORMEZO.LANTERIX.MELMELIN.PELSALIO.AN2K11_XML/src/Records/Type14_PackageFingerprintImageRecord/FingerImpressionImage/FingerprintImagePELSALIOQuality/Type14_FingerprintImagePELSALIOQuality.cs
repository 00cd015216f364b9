/*
 * Parses the Type-14 field 22 group, mnemonic NQM, allowing up to five occurrences. The
 * constructor names a finger position code and a quality measure as mandatory. It calls Parse
 * after setting FieldNumber, because Parse passes that number to each finger position code. Other
 * non-comment children become UndefinedElement, tagged with this group's Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImagePELSALIOQuality
{
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Type14_FingerPositionCode))]
	[XmlInclude(typeof(Type14_PELSALIOQualityMeasure))]
	public class Type14_FingerprintImagePELSALIOQuality : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information("FingerprintImagePELSALIOQuality", Xml_Namespace.Biom);

		public Type14_FingerprintImagePELSALIOQuality()
		{
		}

		public Type14_FingerprintImagePELSALIOQuality(XmlNode root, uint recType)
			: base(root, recType)
		{
			FieldNumber = 22u;
			Mnemonic = "NQM";
			CardinalityMin = 0u;
			CardinalityMax = 5u;
			MandatoryElements = new List<Xml_Information>
			{
				FingerPositionCodeBase.Info,
				Type14_PELSALIOQualityMeasure.Info
			};
			Parse();
		}

		public sealed override void Parse()
		{
			foreach (XmlNode item in RootNode.ChildNodes)
			{
				// Matching uses the shared FingerPositionCodeBase name, but the child is built as
				// Type14_FingerPositionCode with this field's number and the mnemonic FRNP.
				if (item.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
				{
					base.Elements.Add(new Type14_FingerPositionCode(item, base.RecordType, FieldNumber, "FRNP"));
				}
				else if (item.Name == Type14_PELSALIOQualityMeasure.Info.FullyQualifiedElementName)
				{
					// The quality measure is built without FieldNumber, from the node and the
					// record type only.
					base.Elements.Add(new Type14_PELSALIOQualityMeasure(item, base.RecordType));
				}
				else if (item.Name != An2K11_Xml.CommentId)
				{
					base.Elements.Add(new UndefinedElement(item, Info, base.RecordType));
				}
			}
		}
	}
}
