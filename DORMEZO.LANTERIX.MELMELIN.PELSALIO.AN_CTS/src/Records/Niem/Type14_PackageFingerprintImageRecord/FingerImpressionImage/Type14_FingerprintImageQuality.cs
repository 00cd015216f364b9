/*
 * Field element for fingerprint image quality, fixed to field 24 with mnemonic FQM and zero to
 * five occurrences, and built from four mandatory children. The constructor sets the mandatory
 * list and then calls Refine, which wraps each child node. Refine passes FieldNumber down, so
 * every child reports under field 24.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Type14_FingerPositionCode))]
	[XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
	[XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
	[XmlInclude(typeof(QualityValueBase))]
	public class Type14_FingerprintImageQuality : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information("FingerprintImageQuality", Xml_Namespace.Biom);

		public Type14_FingerprintImageQuality()
		{}

		public Type14_FingerprintImageQuality(XmlNode root, uint recType) : base(root, recType)
		{
			FieldNumber = 24;
			Mnemonic = "FQM";
			CardinalityMin = 0;
			CardinalityMax = 5;
				
			// All four children are required in each quality block.
			MandatoryElements = new List<Xml_Information>
			{
				FingerPositionCodeBase.Info,
				QualityAlgorithmProductIdentificationBase.Info,
				QualityAlgorithmVendorIdentificationBase.Info,
				QualityValueBase.Info
			};

			Refine();
		}

		/// <summary>
		/// Sealed because the constructor calls it. Each child goes to the first matching branch;
		/// comment nodes named SharedConstants.CommentId are dropped, and other unknown names
		/// become UndefinedElement.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (XmlNode xn in RootNode.ChildNodes)
			{
				// Uses the four-argument constructor, so this position code keeps the default
				// ranges 1 to 10 and 16 to 17 under mnemonic FRMP. A value of 12, accepted by the
				// image's own position code, fails here.
				if(xn.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerPositionCode(xn, RecordType, FieldNumber, "FRMP"));
				else if (xn.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
					Elements.Add(new QualityAlgorithmProductIdentificationBase(xn, RecordType, FieldNumber));
				else if (xn.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
					Elements.Add(new QualityAlgorithmVendorIdentificationBase(xn, RecordType, FieldNumber));
				else if (xn.Name == QualityValueBase.Info.FullyQualifiedElementName)
					Elements.Add(new QualityValueBase(xn, RecordType, FieldNumber));
				else if (xn.Name != SharedConstants.CommentId)
					Elements.Add(new UndefinedElement(xn, Info, RecordType));
			}
		}
	}
}
