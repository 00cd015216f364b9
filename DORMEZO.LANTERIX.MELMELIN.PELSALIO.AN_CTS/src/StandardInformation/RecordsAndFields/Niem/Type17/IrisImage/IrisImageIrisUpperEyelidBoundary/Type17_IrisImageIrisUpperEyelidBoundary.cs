/*
 * Builds the upper eyelid boundary field from an XML element. The constructor fixes field number
 * 35, mnemonic "UEB" and a cardinality of zero or one, names three children as mandatory, then
 * calls Refine. Refine walks the direct child elements once and turns each into a typed child in
 * Elements by matching its fully qualified name. Comment elements are dropped and anything else is
 * kept as an UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageIrisUpperEyelidBoundary
{
    [XmlInclude(typeof (Type17_ImageFeatureVertex))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Type17_ImageFeatureVertexQuantity))]
    [XmlInclude(typeof (Type17_IrisUpperBoundaryShapeCode))]
    public class Type17_IrisImageIrisUpperEyelidBoundary : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageIrisUpperEyelidBoundary",
            Xml_Namespace.Biom);

        public Type17_IrisImageIrisUpperEyelidBoundary()
        {
        }

        public Type17_IrisImageIrisUpperEyelidBoundary(XElement root, uint recType)
            : base(root, recType)
        {
            // Set before Refine runs, because Refine hands FieldNumber to the shape code, vertex
            // quantity and vertex children it creates.
            FieldNumber = 35;
            Mnemonic = "UEB";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
            {
                Type17_IrisBoundaryShapeCode.Info,
                Type17_ImageFeatureVertexQuantity.Info,
                Type17_ImageFeatureVertex.Info
            };

            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XElement one in RootNode.Elements())
            {
                // Matched by the generic boundary shape code name but built as the upper subclass,
                // whose TestValue accepts only "P".
                if (one.FullyQualifiedName() == Type17_IrisBoundaryShapeCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_IrisUpperBoundaryShapeCode(one, RecordType, FieldNumber));
                }
                else if (one.FullyQualifiedName() == Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_ImageFeatureVertexQuantity(one, RecordType, FieldNumber, 3));
                }
                else if (one.FullyQualifiedName() == Type17_ImageFeatureVertex.Info.FullyQualifiedElementName)
                {
                    // The initializer runs after the constructor, so this minimum of three
                    // vertices overrides whatever the base set; it pairs with the minimum valid
                    // quantity of 3 passed above.
                    Elements.Add(new Type17_ImageFeatureVertex(one, RecordType, FieldNumber) {CardinalityMin = 3});
                }
                else if (one.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Each unmatched child, repeats included, becomes its own UndefinedElement
                    // that is given this field's Info; Refine appends to Elements without clearing
                    // it.
                    Elements.Add(new UndefinedElement(one, Info, RecordType));
                }
            }
        }
    }
}
