/*
 * Represents the iris upper eyelid boundary field (field 35, UEB) and builds its children from the
 * XML. The children are a boundary shape code, a vertex quantity and vertex elements, and all
 * three are mandatory. Parse gives each typed child this field's FieldNumber. Nodes that match
 * none of the names and are not comments become UndefinedElement entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageIrisUpperEyelidBoundary
{
    [XmlInclude(typeof(Type17_ImageFeatureVertex))]
    [XmlInclude(typeof(Type17_ImageFeatureVertexQuantity))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type17_IrisUpperBoundaryShapeCode))]
    public class Type17_IrisImageIrisUpperEyelidBoundary : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageIrisUpperEyelidBoundary", Xml_Namespace.Biom);

        public Type17_IrisImageIrisUpperEyelidBoundary()
        {
        }

        public Type17_IrisImageIrisUpperEyelidBoundary(System.Xml.XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 35;
            Mnemonic = "UEB";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
            {
                Type17_IrisBoundaryShapeCode.Info,
                Type17_ImageFeatureVertexQuantity.Info,
                Type17_ImageFeatureVertex.Info,
            };
            // Must stay after the FieldNumber assignment, because Parse hands FieldNumber to the
            // children it creates and would otherwise pass an unset value.
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (var e in RootNode.ChildNodes.Cast<System.Xml.XmlNode>())
            {
                if (e.Name == Type17_IrisBoundaryShapeCode.Info.FullyQualifiedElementName)
                {
                    // Matched by the generic Type17_IrisBoundaryShapeCode name but created as the
                    // upper-boundary variant. The shared XML element name therefore yields the
                    // type specific to this field.
                    Elements.Add(new Type17_IrisUpperBoundaryShapeCode(e, RecordType, FieldNumber));
                }
                else if (e.Name == Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_ImageFeatureVertexQuantity(e, RecordType, FieldNumber, 3));
                }
                else if (e.Name == Type17_ImageFeatureVertex.Info.FullyQualifiedElementName)
                {
                    // The object initializer runs after the constructor, so the CardinalityMin of
                    // 3 replaces whatever the constructor set on each vertex element.
                    Elements.Add(new Type17_ImageFeatureVertex(e, RecordType, FieldNumber){CardinalityMin=3});
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }
    }
}
