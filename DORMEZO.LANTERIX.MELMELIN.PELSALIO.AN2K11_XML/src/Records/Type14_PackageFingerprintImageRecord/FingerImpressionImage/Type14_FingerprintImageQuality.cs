/*
 * Parses the Type-14 fingerprint image quality group: field 24, mnemonic FQM, up to five
 * occurrences. The constructor lists four mandatory children: finger position code, quality
 * algorithm product identification, quality algorithm vendor identification and quality value. It
 * then calls Parse, which builds each recognised child with this field's number and keeps other
 * non-comment children as UndefinedElement tagged with this group's Info. The three quality
 * children are the same ones ImageQualityBase reads, with the finger position code added.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
	[XmlInclude(typeof(QualityValueBase))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Type14_FingerPositionCode))]
	[XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
	[XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
	public class Type14_FingerprintImageQuality : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information("FingerprintImageQuality", Xml_Namespace.Biom);

		public Type14_FingerprintImageQuality()
		{
		}

		public Type14_FingerprintImageQuality(XmlNode root, uint recType)
			: base(root, recType)
		{
			FieldNumber = 24u;
			Mnemonic = "FQM";
			CardinalityMin = 0u;
			CardinalityMax = 5u;
			MandatoryElements = new List<Xml_Information>
			{
				FingerPositionCodeBase.Info,
				QualityAlgorithmProductIdentificationBase.Info,
				QualityAlgorithmVendorIdentificationBase.Info,
				QualityValueBase.Info
			};
			// FieldNumber is set to 24 above, before this call, so each typed child built in Parse
			// receives 24 rather than the earlier value.
			Parse();
		}

		public sealed override void Parse()
		{
			foreach (XmlNode item in RootNode.ChildNodes)
			{
				if (item.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
				{
					// The finger position code gets the mnemonic FRMP here, whereas field 22 uses
					// FRNP. Both are matched by the shared FingerPositionCodeBase name.
					base.Elements.Add(new Type14_FingerPositionCode(item, base.RecordType, FieldNumber, "FRMP"));
				}
				else if (item.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
				{
					base.Elements.Add(new QualityAlgorithmProductIdentificationBase(item, base.RecordType, FieldNumber));
				}
				else if (item.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
				{
					base.Elements.Add(new QualityAlgorithmVendorIdentificationBase(item, base.RecordType, FieldNumber));
				}
				else if (item.Name == QualityValueBase.Info.FullyQualifiedElementName)
				{
					base.Elements.Add(new QualityValueBase(item, base.RecordType, FieldNumber));
				}
				else if (item.Name != An2K11_Xml.CommentId)
				{
					base.Elements.Add(new UndefinedElement(item, Info, base.RecordType));
				}
			}
		}
	}
}
