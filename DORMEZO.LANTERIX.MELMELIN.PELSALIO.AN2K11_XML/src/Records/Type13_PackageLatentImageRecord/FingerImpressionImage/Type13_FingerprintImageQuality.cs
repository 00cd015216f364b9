/*
 * Reads one latent quality metric field, number 24 with mnemonic LQM and zero to nine occurrences,
 * from an XML node. The constructor sets the field identity and the four child names that must be
 * present, then calls Parse. Parse walks the node's children in order and builds an element object
 * for each recognised name. Children that match no known name and are not comments are kept as
 * UndefinedElement entries tagged with this field's Info.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerImpressionImage
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Latent quality metric: quality values produced for the image
    /// by quality algorithms
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type13_FingerPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    public class Type13_FingerprintImageQuality : Classes.Elements.FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageQuality", Xml_Namespace.Biom);

        public Type13_FingerprintImageQuality() { }

        public Type13_FingerprintImageQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 24;
            Mnemonic = "LQM";
            CardinalityMin = 0;
            CardinalityMax = 9;
            // Finger position is listed by FingerPositionCodeBase.Info, the same name Parse
            // matches, even though the element it builds is the Type 13 subclass.
            MandatoryElements = new List<Xml_Information> {
                                    FingerPositionCodeBase.Info,
                                    QualityAlgorithmProductIdentificationBase.Info,
                                    QualityAlgorithmVendorIdentificationBase.Info,
                                    QualityValueBase.Info
                                };

            // Parse runs last because it passes FieldNumber, 24, to three of the child elements;
            // calling it before that assignment would hand them whatever FieldNumber held before.
            Parse();
        }

        #region Parser

        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes) {

                if (e.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type13_FingerPositionCode(e, RecordType, "FRMP"));

                } else if (e.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(e, RecordType, FieldNumber));

                } else if (e.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(e, RecordType, FieldNumber));

                } else if (e.Name == QualityValueBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new QualityValueBase(e, RecordType, FieldNumber));

                } else if (e.Name != An2K11_Xml.CommentId) {
                    // Unknown children are wrapped rather than dropped, while comment nodes are
                    // skipped entirely.
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }
    }
        #endregion
}
