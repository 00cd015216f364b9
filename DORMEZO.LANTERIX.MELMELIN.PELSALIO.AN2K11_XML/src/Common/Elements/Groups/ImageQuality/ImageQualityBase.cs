/*
 * Reads an image-quality group from an XML node into typed child elements. The constructor sets
 * the caller's field number and mnemonic, allows 0 to 9 occurrences and names the product
 * identification, quality value and vendor identification children as mandatory. It then calls
 * Parse, which walks the node's children once and passes the group's field number to each
 * recognised child, so that number must be set before Parse runs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageQuality
{
	[XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
	[XmlInclude(typeof(QualityValueBase))]
	public class ImageQualityBase : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information("ImageQuality", Xml_Namespace.Biom);

		public ImageQualityBase()
		{
		}

		public ImageQualityBase(XmlNode root, uint recType, uint fldNum, string mnem)
			: base(root, recType)
		{
			FieldNumber = fldNum;
			Mnemonic = mnem;
			CardinalityMin = 0u;
			CardinalityMax = 9u;
			MandatoryElements = new List<Xml_Information>
			{
				QualityAlgorithmProductIdentificationBase.Info,
				QualityValueBase.Info,
				QualityAlgorithmVendorIdentificationBase.Info
			};
			Parse();
		}

		public sealed override void Parse()
		{
			foreach (XmlNode item in RootNode.ChildNodes)
			{
				if (item.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
				{
					base.Elements.Add(new QualityAlgorithmProductIdentificationBase(item, base.RecordType, FieldNumber));
				}
				else if (item.Name == QualityValueBase.Info.FullyQualifiedElementName)
				{
					base.Elements.Add(new QualityValueBase(item, base.RecordType, FieldNumber));
				}
				else if (item.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
				{
					base.Elements.Add(new QualityAlgorithmVendorIdentificationBase(item, base.RecordType, FieldNumber));
				}
				else if (item.Name != "#comment")
				{
					// A child that matches none of the three names is kept as an UndefinedElement
					// tagged with this group's Info instead of being dropped. XML comment nodes
					// are named "#comment" and are skipped.
					base.Elements.Add(new UndefinedElement(item, Info, base.RecordType));
				}
			}
		}
	}
}
