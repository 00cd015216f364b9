/*
 * Turns one plantar image quality XML element into a field object numbered 24 with mnemonic FQM,
 * then sorts each child element into a typed element object in its Elements list. The XML
 * constructor sets the field number and mnemonic before it calls Refine, because Refine hands
 * FieldNumber to every child it builds. Recognised children are the position code, the quality
 * algorithm product and vendor identifiers and the quality value. Comment nodes are dropped, and
 * any other child is kept as an UndefinedElement that carries this field's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19.PlantarImage
{
    /// <summary>
    ///     Type19_PlantarImageQuality (jpg2k) = ANPlantarQualityT
    ///         XMLFormat p55
    /// </summary>
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(Type19_PlantarPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(QualityValueBase))]
    public class Type19_PlantarImageQuality : FieldTypeElement
    {
        /// <summary>
        /// Empty parameterless constructor, which XmlSerializer needs in order to create the
        /// object.
        /// </summary>
        public Type19_PlantarImageQuality()
        {
        }

        public Type19_PlantarImageQuality(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 24;
            Mnemonic = "FQM";

            Refine();
        }

        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                // Each child is matched on its fully qualified name against the static Info of a
                // known element type, and the first match wins. The position code is matched by
                // its base type's name but is built as the Type19 subclass with mnemonic FRMP.
                if (node.FullyQualifiedName() == PlantarPositionCodeBase.Info.FullyQualifiedElementName) // uint
                    Elements.Add(new Type19_PlantarPositionCode(node, RecordType, FieldNumber, "FRMP"));
                else if (node.FullyQualifiedName() == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName) // uint
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));
                else if (node.FullyQualifiedName() ==
                         QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName) // string
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));
                else if (node.FullyQualifiedName() == QualityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        /// <summary>
        /// Element name and namespace that identify this field, also handed to each
        /// UndefinedElement built in Refine.
        /// </summary>
        public static readonly Xml_Information
            Info = new Xml_Information("PlantarImageQuality", Xml_Namespace.Biom);
    }
}
