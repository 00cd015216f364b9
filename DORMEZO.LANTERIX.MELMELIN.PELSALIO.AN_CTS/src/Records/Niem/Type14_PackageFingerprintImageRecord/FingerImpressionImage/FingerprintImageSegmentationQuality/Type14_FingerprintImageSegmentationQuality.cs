/*
 * Parses the segmentation quality field (field 23) of a Type-14 record. The constructor sets the
 * field number, the mnemonic, zero to five occurrences and four mandatory children, then calls
 * Refine. Refine maps finger position nodes to Type14_FingerPositionCode with the "FRQP" label,
 * and maps the algorithm product, algorithm vendor and quality value nodes to their base element
 * types, giving each this field's number. Comment nodes are skipped, and every other child becomes
 * an UndefinedElement.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentationQuality
{
    #region TYPE 14 LEVEL 1: Field Type-23 Segmentation Quality Metric Description
    /// <summary>
    ///     PELSALIO Element:
    ///     biom-af7:FingerprintImageSegmentationQuality
    /// </summary>
    [XmlInclude(typeof(Type14_FingerPositionCode))] //bcgmi:FingerPositionCode
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))] //biom-af7:QualityAlgorithmProductIdentificationBase    
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))] //biom-af7:QualityAlgorithmVendorIdentificationBase
    [XmlInclude(typeof(QualityValueBase))] //biom-af7:QualityValueBase
    [XmlInclude(typeof(UndefinedElement))]
    public class Type14_FingerprintImageSegmentationQuality : FieldTypeElement
    {
        /// <summary>
        /// Refine uses this as the owner when it wraps unknown children in UndefinedElement.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FingerprintImageSegmentationQuality",
            Xml_Namespace.Biom);

        public Type14_FingerprintImageSegmentationQuality()
        {
        }

        public Type14_FingerprintImageSegmentationQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Set Field Number
            FieldNumber = 23;
            // Set Mnemonic
            Mnemonic = "SQM";

            //Set Element Constraints
            CardinalityMin = 0;
            // Up to five occurrences of this field are accepted.
            CardinalityMax = 5;

            // The four children each occurrence is expected to contain; the position code is
            // identified by the base Info that Refine also matches on.
            MandatoryElements = new List<Xml_Information>
                                    {
                                        FingerPositionCodeBase.Info,
                                        QualityAlgorithmProductIdentificationBase.Info,
                                        QualityAlgorithmVendorIdentificationBase.Info,
                                        QualityValueBase.Info
                                    };

            // Refine comes last because all four recognised child kinds receive FieldNumber, which
            // must already be 23.
            Refine();
        }

        /// <summary>
        /// Refines the parsed XmlNodes into specific defined Elements.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // Each position code carries this field's number and the "FRQP" label.
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, "FRQP"));
                }
                else if (node.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    // Like the vendor and value children below, the product identification
                    // receives FieldNumber, so all three are tied to field 23.
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == QualityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unexpected non-comment children stay in Elements as undefined entries rather
                    // than being dropped.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
    #endregion
}
