/*
 * Builds the Type-14 segmentation quality field, number 23 with mnemonic SQM, which may repeat up
 * to five times. The constructor lists four mandatory children and parses at once. Each recognised
 * child is created with this field's number, so the finger position, both algorithm identifiers
 * and the quality value all report field 23. Comment nodes are skipped, and anything else becomes
 * an UndefinedElement.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentationQuality
{
    using System.Collections.Generic;
    using Classes;
    using Classes.Elements;
    using Common;
    using Common.Elements.Simple;
    using Library;
    using Library.Enumerations;
    using Library.StandardInformation;
    using Records.UndefinedRecord;
    using System.Xml;
    using System.Xml.Serialization;

    //one to many directed association
    [XmlInclude(typeof(UndefinedElement))]

    //simple data and facet inheritance
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]

    //relationship via use of keyword
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    public class Type14_FingerprintImageSegmentationQuality : FieldTypeElement
    {
        public Type14_FingerprintImageSegmentationQuality()
        {

        }

        #region Initialization
        public Type14_FingerprintImageSegmentationQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 23;
            Mnemonic = "SQM";

            CardinalityMin = 0;
            // With a minimum of zero and a maximum of five, the field is optional.
            CardinalityMax = 5;

            MandatoryElements = new List<Xml_Information>
            {
                FingerPositionCodeBase.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info,
            };
            // Parse comes after FieldNumber is set to 23 because Parse passes FieldNumber to every
            // recognised child. Parsing earlier would hand them whatever FieldNumber held before.
            Parse();
        }

        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageSegmentationQuality", Xml_Namespace.Biom);
        public sealed override void Parse()
        {
            foreach (XmlNode element in RootNode.ChildNodes)
            {
                if (element.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                { Elements.Add(new Type14_FingerPositionCode(element, RecordType, FieldNumber, "FRQP")); continue; }
                if (element.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                { Elements.Add(new QualityAlgorithmProductIdentificationBase(element, RecordType, FieldNumber)); continue; }
                if (element.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                { Elements.Add(new QualityAlgorithmVendorIdentificationBase(element, RecordType, FieldNumber)); continue; }
                if (element.Name == QualityValueBase.Info.FullyQualifiedElementName)
                { Elements.Add(new QualityValueBase(element, RecordType, FieldNumber)); continue; }

                if (element.Name == An2K11_Xml.CommentId) continue;
                // Unknown children keep their node but are tagged with this field's Info.
                Elements.Add(new UndefinedElement(element, Info, RecordType));
            }
        }
        #endregion
    }
}
