/*
 * Models the Type-10 occlusion field (number 45, mnemonic OCC), repeatable 0 to 16 times. Each
 * occurrence groups an opacity code, a category code, a vertex count and polygon vertices, and all
 * four are listed as mandatory. The constructor sets these values and then calls Refine. Refine
 * maps each child of RootNode to its typed element by fully qualified name, skips comment nodes
 * and keeps unknown children as UndefinedElement. The opacity and category code classes set the
 * same field number 45 themselves, while the polygon elements receive it from here.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageOcclusion
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_FaceImageOcclusionOpacityCode))]
    [XmlInclude(typeof(Type10_FaceImageOcclusionCategoryCode))]
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    public class Type10_FaceImageOcclusion : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageOcclusion",
            Xml_Namespace.Biom);

        public Type10_FaceImageOcclusion()
        {
        }

        public Type10_FaceImageOcclusion(XElement root, uint recType) : base(root, recType)
        {
            // Set before Refine runs, because Refine passes it to the polygon child constructors.
            FieldNumber = 45;
            Mnemonic = "OCC";
            CardinalityMin = 0;
            CardinalityMax = 16;
            MandatoryElements = new List<Xml_Information>
            {
                Type10_FaceImageOcclusionOpacityCode.Info,
                Type10_FaceImageOcclusionCategoryCode.Info,
                PositionPolygonVertexQuantityBase.Info,
                PositionPolygonVertexBase.Info
            };
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == Type10_FaceImageOcclusionOpacityCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageOcclusionOpacityCode(node, RecordType));
                }
                else if (node.FullyQualifiedName() == Type10_FaceImageOcclusionCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageOcclusionCategoryCode(node, RecordType));
                }
                else if (node.FullyQualifiedName() == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The extra argument 2 is handed unchanged to the vertex-quantity constructor.
                    Elements.Add(new PositionPolygonVertexQuantityBase(node, RecordType, FieldNumber, 2));
                }
                else if (node.FullyQualifiedName() == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // The object initializer runs after the constructor, so it overrides whatever
                    // minimum the constructor set and requires at least 3 vertex elements; a
                    // polygon given with two vertices falls short of this minimum.
                    Elements.Add(new PositionPolygonVertexBase(node, RecordType, FieldNumber) {CardinalityMin = 3});
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unknown children are kept, tagged with this field's Info.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
