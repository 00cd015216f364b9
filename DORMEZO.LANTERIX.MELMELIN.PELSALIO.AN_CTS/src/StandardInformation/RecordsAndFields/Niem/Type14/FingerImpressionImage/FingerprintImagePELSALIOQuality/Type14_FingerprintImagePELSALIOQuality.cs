/*
 * Parses a quality field into typed children. The XML constructor sets field number 22, the
 * mnemonic, 0 to 5 occurrences and a mandatory pair (a finger position code and a quality
 * measure), then calls Refine. Refine wraps each direct child by its fully qualified name, skips
 * comment nodes and keeps anything unknown as an UndefinedElement. The shape matches the
 * finger-missing field; only the value child type and the mnemonic passed to the position code
 * differ.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageFingerMissing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImagePELSALIOQuality
{
    [XmlInclude(typeof (Type14_FingerPositionCode))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Type14_PELSALIOQualityMeasure))]
    public class Type14_FingerprintImagePELSALIOQuality : FieldTypeElement
    {
        public Type14_FingerprintImagePELSALIOQuality()
        {
        }

        public Type14_FingerprintImagePELSALIOQuality(XElement root, uint recType)
            : base(root, recType)
        {
            // Field number 22 is also set separately by the Type14_PELSALIOQualityMeasure child,
            // so both levels report the same field number.
            FieldNumber = 22;
            Mnemonic = "NQM";
            CardinalityMin = 0;
            CardinalityMax = 5; //CANNOT BE MORE THAN 5.
            MandatoryElements = new List<Xml_Information>
                     {
                         FingerPositionCodeBase.Info, Type14_PELSALIOQualityMeasure.Info
                     };

            // Refine runs after FieldNumber is assigned, because the position-code child is built
            // with FieldNumber.
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (var subNode in RootNode.Elements())
            {
                // The position code receives this field's number and a mnemonic string different
                // from the one the finger-missing field passes.
                if (subNode.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_FingerPositionCode(subNode, RecordType, FieldNumber, "FRNP"));
                else if (subNode.FullyQualifiedName() == Type14_PELSALIOQualityMeasure.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_PELSALIOQualityMeasure(subNode, RecordType));
                else if (subNode.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(subNode, Info, RecordType));
            }
        }

        public static readonly Xml_Information Info = new Xml_Information("FingerprintImagePELSALIOQuality", Xml_Namespace.Biom);
    }
}
