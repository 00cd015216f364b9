/*
 * Models one palmprint image quality entry in a Type 13 record. The constructor sets the field
 * number and mnemonic, allows 0 to 9 occurrences, lists four required child names and then calls
 * Refine. Refine walks the XML children once and wraps each recognised one in its typed element,
 * so Elements is filled only once the constructor has finished.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PalmprintImage
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
    using Library.XML;
    using Library_AN;
    using Library_AN.XElements;

    /// <summary>
    /// These attributes let XmlSerializer handle the concrete child types that Refine can place in
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(Type13_PalmPositionCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    public class Type13_PalmprintImageQuality : FieldTypeElement
    {
        /// <summary>
        /// Name and namespace that identify this element; Refine also tags unrecognised children
        /// with it.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PalmprintImageQuality", Xml_Namespace.Biom);

        public Type13_PalmprintImageQuality() { }

        public Type13_PalmprintImageQuality(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = RecordType13.FIELD_NUMBER_24;
            Mnemonic = RecordType13.MNEMONIC_LQM;
            CardinalityMin = RecordType13.CARDINALITY_MIN_0;
            CardinalityMax = 9;

            // These are the child names each entry must contain. Any other child that Refine meets
            // is still kept, as an undefined element.
            MandatoryElements = new List<Xml_Information>
            {
                PalmPositionCodeBase.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info
            };

            Refine();
        }

        /// <summary>
        /// Sealed, so the call from the constructor always runs this version and not an override in
        /// a further subclass.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var child in RootNode.Elements())
            {
                // The first matching name wins, and the position code gets the mnemonic FRMP and
                // this field's number. Children named SharedConstants.CommentId are dropped, and
                // any other unknown child becomes an UndefinedElement.
                if (child.FullyQualifiedName() == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PalmPositionCode(child, RecordType, FieldNumber, "FRMP"));
                else if (child.FullyQualifiedName() == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(child, RecordType, FieldNumber));
                else if (child.FullyQualifiedName() == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(child, RecordType, FieldNumber));
                else if (child.FullyQualifiedName() == QualityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityValueBase(child, RecordType, FieldNumber));
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }
    }
}
