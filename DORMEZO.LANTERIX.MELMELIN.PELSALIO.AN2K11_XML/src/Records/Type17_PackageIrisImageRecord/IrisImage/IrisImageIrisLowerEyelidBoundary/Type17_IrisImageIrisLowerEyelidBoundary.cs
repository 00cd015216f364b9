/*
 * Field element for a lower eyelid boundary node, labelled field 36 with mnemonic LEB. It is
 * allowed zero or one time and lists three mandatory child elements. Parse maps each child by its
 * fully qualified name to a typed element and passes on this field's record type and field number.
 * Comment nodes are skipped, and any other child becomes an UndefinedElement.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageIrisLowerEyelidBoundary
{
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(Type17_IrisLowerBoundaryShapeCode))]
    [System.Xml.Serialization.XmlInclude(typeof(Type17_ImageFeatureVertex))]
    [System.Xml.Serialization.XmlInclude(typeof(Type17_ImageFeatureVertexQuantity))]
    public class Type17_IrisImageIrisLowerEyelidBoundary : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageIrisLowerEyelidBoundary", Xml_Namespace.Biom);

        public Type17_IrisImageIrisLowerEyelidBoundary() : base()
        {
        }
        /// <summary>
        /// FieldNumber must be set before Parse, because Parse hands FieldNumber to the
        /// boundary-shape, vertex-quantity and vertex children it creates.
        /// </summary>
        public Type17_IrisImageIrisLowerEyelidBoundary(System.Xml.XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 36;
            Mnemonic = "LEB";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information> { Type17_IrisBoundaryShapeCode.Info, Type17_ImageFeatureVertexQuantity.Info, Type17_ImageFeatureVertex.Info };
            Parse();
        }

        /// <summary>
        /// The boundary-shape child is matched by Type17_IrisBoundaryShapeCode's name but built as
        /// Type17_IrisLowerBoundaryShapeCode. The vertex-quantity child receives 3 as its last
        /// argument. Each vertex child gets CardinalityMin 3.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (System.Xml.XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type17_IrisBoundaryShapeCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisLowerBoundaryShapeCode(node, RecordType, FieldNumber)); 
                else if (node.Name == Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageFeatureVertexQuantity(node, RecordType, FieldNumber, 3));
                else if (node.Name == Type17_ImageFeatureVertex.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageFeatureVertex(node, RecordType, FieldNumber){ CardinalityMin = 3});
                else if (node.Name != An2K11_Xml.CommentId) 
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
