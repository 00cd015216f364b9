/*
 * Models the lower eyelid boundary field (field 36, mnemonic LEB). Refine sorts each XML child by
 * name. The shape code is wrapped in the lower-boundary subclass, which accepts only P. The vertex
 * quantity and each vertex receive the field number, and each is also given the value 3. Unknown
 * children become UndefinedElement and comment nodes are skipped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageIrisLowerEyelidBoundary
{
    [XmlInclude(typeof (Type17_ImageFeatureVertex))]
    [XmlInclude(typeof (Type17_IrisLowerBoundaryShapeCode))]
    [XmlInclude(typeof (Type17_ImageFeatureVertexQuantity))]
    [XmlInclude(typeof (UndefinedElement))]
    public class Type17_IrisImageIrisLowerEyelidBoundary : FieldTypeElement
    {
        public Type17_IrisImageIrisLowerEyelidBoundary(){}

        public Type17_IrisImageIrisLowerEyelidBoundary(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 36;
            Mnemonic = "LEB";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // The mandatory list uses the base Type17_IrisBoundaryShapeCode.Info, the same name
            // Refine matches before building the lower subclass.
            MandatoryElements = new List<Xml_Information> {Type17_IrisBoundaryShapeCode.Info, Type17_ImageFeatureVertexQuantity.Info, Type17_ImageFeatureVertex.Info};
            Refine();
        }

        /// <summary>
        /// FieldNumber is passed to every recognised child, so each of them carries field 36. The
        /// vertex's CardinalityMin = 3 is set by an object initializer. The initializer runs after
        /// the constructor, so it replaces any minimum the constructor set.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var xe in RootNode.Elements())
                if (xe.FullyQualifiedName() == Type17_IrisBoundaryShapeCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisLowerBoundaryShapeCode(xe, RecordType, FieldNumber));
                else if (xe.FullyQualifiedName() == Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageFeatureVertexQuantity(xe, RecordType, FieldNumber, 3));
                else if (xe.FullyQualifiedName() == Type17_ImageFeatureVertex.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageFeatureVertex(xe, RecordType, FieldNumber){CardinalityMin = 3});
                else if (xe.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(xe, Info, RecordType));
        }

        public static readonly Xml_Information Info = new Xml_Information("IrisImageIrisLowerEyelidBoundary", Xml_Namespace.Biom);
    }
}
