/*
 * Wraps an ImageQuality XML element as a field whose children are typed on construction. The
 * caller supplies the field number and mnemonic, and the constructor fixes cardinality at 0 to 9
 * and names three required child kinds. It then calls Refine, which walks the root node's children
 * in document order and wraps each one by its qualified name. A child matching none of the three
 * known names becomes an UndefinedElement tagged with this type's Info, and comment nodes are
 * dropped.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ImageQuality
{
    /// <summary>
    /// XmlInclude registers these child types with XmlSerializer so they can be serialized where
    /// only the base element type is declared.
    /// </summary>
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    public class ImageQualityBase : FieldTypeElement
    {
        public ImageQualityBase()
        {
        }

        public ImageQualityBase(XmlNode root, uint recType, uint fldNum, string mnem)
            : base(root, recType)
        {
            FieldNumber = fldNum;
            Mnemonic = mnem;
            CardinalityMin = 0;
            CardinalityMax = 9;
            MandatoryElements = new List<Xml_Information>
                {
                    QualityAlgorithmProductIdentificationBase.Info,
                    QualityValueBase.Info,
                    QualityAlgorithmVendorIdentificationBase.Info
                };
            // Refine must come last because it passes FieldNumber and RecordType to each child, so
            // both have to be set before the call.
            Refine();
        }

        public override sealed void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));

                else if (node.Name == QualityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));

                else if (node.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));

                else if (node.Name != "#comment")
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        public new static readonly Xml_Information Info = new Xml_Information("ImageQuality", Xml_Namespace.Biom);
    }
}
