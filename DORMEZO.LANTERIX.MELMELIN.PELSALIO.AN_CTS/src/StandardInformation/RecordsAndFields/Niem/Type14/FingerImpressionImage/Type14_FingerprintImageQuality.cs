/*
 * Builds field 24 (FQM) of a Type 14 record from its XML element. The constructor sets the field
 * number, the mnemonic and an occurrence range of 0 to 5, lists four required child elements, and
 * then calls Refine. Refine walks the element's direct children and turns each one into a typed
 * element object in Elements, matched by fully qualified name.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage
{
    /// <summary>
    /// Declares the element classes Refine can place in Elements, so XmlSerializer recognises them
    /// when it handles this class.
    /// </summary>
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type14_FingerprintImageQuality : FieldTypeElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it sets no field data and does not run
        /// Refine.
        /// </summary>
        public Type14_FingerprintImageQuality() { }

        public Type14_FingerprintImageQuality(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 24;
            Mnemonic = "FQM";
            CardinalityMin = 0;
            CardinalityMax = 5;

            // Refine runs last because every child it builds is given FieldNumber, which must
            // already be 24 at that point.
            MandatoryElements = new List<Xml_Information> { FingerPositionCodeBase.Info, QualityAlgorithmProductIdentificationBase.Info, QualityAlgorithmVendorIdentificationBase.Info, QualityValueBase.Info }; Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageQuality", Xml_Namespace.Biom);

        /// <summary>
        /// Children are handled in document order and each match is appended, so a repeated child
        /// gives repeated entries. Children named SharedConstants.CommentId are dropped, and any
        /// other unknown name becomes an UndefinedElement tagged with this field's Info.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement child in RootNode.Elements())
            {
                if (child.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerPositionCode(child, RecordType, FieldNumber, "FRMP"));
                }
                else if (child.FullyQualifiedName() == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(child, RecordType, FieldNumber));
                }
                else if (child.FullyQualifiedName() == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(child, RecordType, FieldNumber));
                }
                else if (child.FullyQualifiedName() == QualityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityValueBase(child, RecordType, FieldNumber));
                }
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }
    }
}
