/*
 * Reads a plantar image quality field (field 24, FQM) from XML into typed children. The
 * constructor that takes a node sets the field number and mnemonic and then calls Parse, which
 * walks the child nodes in document order. Parse wraps each recognised child (position code,
 * quality algorithm product and vendor identification, and quality value) with the record type and
 * this field number. Children it does not recognise, other than comment nodes, are kept as
 * UndefinedElement entries.
 */
using System;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type19_PackagePlantarImageRecord.PlantarImage
{
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(Type19_PlantarPositionCode))]
    [System.Xml.Serialization.XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(QualityValueBase))]
    public class Type19_PlantarImageQuality : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PlantarImageQuality", Xml_Namespace.Biom);

        public Type19_PlantarImageQuality()
        {
        }
        /// <summary>
        /// FieldNumber is assigned before Parse because Parse passes it to each child constructor.
        /// If Parse ran earlier, the children would receive the field number as it stood before
        /// this assignment.
        /// </summary>
        public Type19_PlantarImageQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 24;
            Mnemonic = "FQM";
            Parse();
        }
        
        public sealed override void Parse()
        {
            foreach(XmlNode node in RootNode.ChildNodes)
            {
                // The node is matched by the base position-code name but wrapped as the Type19
                // subclass, which also receives the string "FRMP" along with this field number.
                if(node.Name == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type19_PlantarPositionCode(node, RecordType, FieldNumber, "FRMP"));
                    continue;
                }
                if(node.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));
                    continue;
                }
                if(node.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));
                    continue;
                }
                if(node.Name == QualityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));
                    continue;
                }
                // Comment nodes are skipped, and any other unmatched child is recorded as
                // undefined under this field's Info.
                if(node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
