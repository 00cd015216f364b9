/*
 * Parses a segmentation quality field, which may occur 0 to 5 times and must carry four children:
 * a finger position code, a product identification, a vendor identification and a quality value.
 * The XML constructor sets field 23, the mnemonic, the cardinality and the mandatory list, then
 * Refine builds the typed children. All four recognised children take this field's number as a
 * constructor argument, so FieldNumber has to be set before Refine runs.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentationQuality
{
    [XmlInclude(typeof (Type14_FingerPositionCode))]
    [XmlInclude(typeof (QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof (QualityValueBase))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (QualityAlgorithmProductIdentificationBase))]
    public class Type14_FingerprintImageSegmentationQuality : FieldTypeElement
    {
        public Type14_FingerprintImageSegmentationQuality()
        {
        }

        public Type14_FingerprintImageSegmentationQuality(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 23;
            Mnemonic = "SQM";
            CardinalityMin = 0;
            CardinalityMax = 5; 
            // Each entry is the same Info key that Refine compares against, so renaming one Info
            // changes both the requirement and the matching.
            MandatoryElements = new List<Xml_Information>
                     {
                         FingerPositionCodeBase.Info,
                         QualityAlgorithmProductIdentificationBase.Info,
                         QualityAlgorithmVendorIdentificationBase.Info,
                         QualityValueBase.Info
                     };

            // Refine comes after the FieldNumber assignment, because every recognised child
            // constructed in it receives FieldNumber.
            Refine();
        }

        public sealed override void Refine()
        {
            // Children are added in document order, and a repeated element gives one entry per
            // occurrence; no counting or ordering is enforced in this loop.
            foreach (var subNode in RootNode.Elements())
            {
                // The position code gets this field's number and a mnemonic string that differs
                // from those passed by the other fields.
                if (subNode.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_FingerPositionCode(subNode, RecordType, FieldNumber, "FRQP"));
                else if (subNode.FullyQualifiedName() == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(subNode, RecordType, FieldNumber));
                else if (subNode.FullyQualifiedName() == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(subNode, RecordType, FieldNumber));
                else if (subNode.FullyQualifiedName() == QualityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityValueBase(subNode, RecordType, FieldNumber));
                else if (subNode.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(subNode, Info, RecordType));
            }
        }


        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageSegmentationQuality", Xml_Namespace.Biom);
    }
}
