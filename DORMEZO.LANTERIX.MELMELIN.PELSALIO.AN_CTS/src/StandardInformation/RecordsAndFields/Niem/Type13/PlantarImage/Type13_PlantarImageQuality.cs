/*
 * Parses the PlantarImageQuality element of a Type-13 record into typed child elements and sets
 * the rules for field 24. The XElement constructor sets field number, mnemonic, cardinality and
 * the mandatory child list before it calls Refine, so each child built there carries this field's
 * number. Refine then walks the direct children of RootNode in document order and turns each one
 * into a typed element.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PlantarImage
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Common.Simple;
    using Library.XML;
    using Library_AN;
    using Library_AN.XElements;

    /// <summary>
    /// These attributes let XmlSerializer handle the Elements collection when it holds these
    /// subclasses, so any new child type built in Refine needs an entry here.
    /// </summary>
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(Type13_PlantarPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_PlantarImageQuality : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PlantarImageQuality", Xml_Namespace.Biom);

        /// <summary>
        /// This constructor sets no field number, cardinality or mandatory list and leaves Elements
        /// unfilled; only the XElement constructor fills them.
        /// </summary>
        public Type13_PlantarImageQuality() { }

        public Type13_PlantarImageQuality(XElement root, uint recType)
            : base(root, recType)
        {
            // This shares field 24 and mnemonic LQM with the palm quality class, so results from
            // both point at the same field.
            FieldNumber = RecordType13.FIELD_NUMBER_24;
            Mnemonic = RecordType13.MNEMONIC_LQM;
            CardinalityMin = RecordType13.CARDINALITY_MIN_0;
            // Up to nine quality entries may occur in this field.
            CardinalityMax = 9;

            // All four children are required; the position code here is the plantar one, not the
            // palm one.
            MandatoryElements = new List<Xml_Information>
            {
                PlantarPositionCodeBase.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info
            };

            // Refine runs last so that FieldNumber is already 24 when it is handed to each child.
            Refine();
        }

        /// <summary>
        /// A child that repeats gets one entry per occurrence, and the comment element gets none.
        /// </summary>
        public sealed override void Refine()
        {
            // Names are compared with their namespaces, so a foreign-namespace child of the same
            // local name counts as undefined.
            foreach (var child in RootNode.Elements())
            {
                // The position code is tested under mnemonic FRMP and field 24, may occur one to
                // six times, and is checked against the finger position table.
                if (child.FullyQualifiedName() == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PlantarPositionCode(child, RecordType, FieldNumber, "FRMP"));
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
