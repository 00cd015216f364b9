/*
 * Builds the LQM field (field 24, zero to nine occurrences) of a type 13 record from its XML
 * element. The constructor lists four mandatory children and then calls Refine. Refine walks the
 * direct children once and wraps each by qualified name: finger position, quality algorithm
 * product identification, quality algorithm vendor identification and quality value each get their
 * own class. Comment children are skipped, and anything else becomes an UndefinedElement under
 * this field's Info. Repeated children are each added, so duplicates stay in Elements in document
 * order.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerImpressionImage
{
	public class Type13_FingerprintImageQuality : FieldTypeElement
	{
		#region Constructors
		public Type13_FingerprintImageQuality()
		{
		}
		public Type13_FingerprintImageQuality(XElement root, uint recType) : base(root, recType)
		{
			FieldNumber = 24;
			Mnemonic = "LQM";

			CardinalityMin = 0;
			CardinalityMax = 9;

			MandatoryElements = new List<Xml_Information>
			{
				FingerPositionCodeBase.Info,
				QualityAlgorithmProductIdentificationBase.Info,
				QualityAlgorithmVendorIdentificationBase.Info,
				QualityValueBase.Info
			};

			Refine();
		}
		#endregion

		#region Xmldoc Properties

		public static readonly Xml_Information Info = new Xml_Information("FingerprintImageQuality", Xml_Namespace.Biom);

		#endregion

		#region Refine
		/// <summary>
		/// Sealed, so no derived class can replace the version that this constructor calls.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (var node in RootNode.Elements())
			{
				if (node.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
				{
					// The finger position child is given the mnemonic FRMP, while the other three
					// children receive this field's number, 24.
					Elements.Add(new Type13_FingerPositionCode(node, RecordType, "FRMP"));
				}
				else if (node.FullyQualifiedName() == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));
				}
				else if (node.FullyQualifiedName() == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));
				}
				else if (node.FullyQualifiedName() == QualityValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));
				}
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		#endregion
	}
}
