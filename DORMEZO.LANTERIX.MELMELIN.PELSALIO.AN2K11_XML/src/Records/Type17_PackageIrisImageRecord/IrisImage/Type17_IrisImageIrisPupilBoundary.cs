/*
 * Represents the iris/pupil boundary field of the iris record as a field-type element with field
 * number 33, mnemonic IPB and at most one occurrence. The constructor lists the shape code, vertex
 * quantity and vertex elements as mandatory and then calls Parse. Parse turns each child node into
 * its typed element and passes this field's number, so the children carry 33 as well. It skips
 * comments and records any unknown node as an UndefinedElement.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Type17_ImageFeatureVertex))]
    [XmlInclude(typeof (Type17_IrisBoundaryShapeCode))]
    [XmlInclude(typeof (Type17_ImageFeatureVertexQuantity))]
    public class Type17_IrisImageIrisPupilBoundary : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageIrisPupilBoundary", Xml_Namespace.Biom);

        public Type17_IrisImageIrisPupilBoundary()
        {
        }

        #region [Constructors]

        public Type17_IrisImageIrisPupilBoundary(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 33;
            Mnemonic = "IPB";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // All three child kinds are required; a boundary usually has several vertex nodes, and
            // each one becomes its own element in Parse.
            MandatoryElements = new List<Xml_Information>
            {
                Type17_IrisBoundaryShapeCode.Info,
                Type17_ImageFeatureVertexQuantity.Info,
                Type17_ImageFeatureVertex.Info
            };
            // Parse must run after FieldNumber is set, because it hands FieldNumber to every child
            // it creates.
            Parse();
        }

        public override sealed void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                if (e.Name == Type17_IrisBoundaryShapeCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_IrisBoundaryShapeCode(e, RecordType, FieldNumber));
                }
                else if (e.Name == Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_ImageFeatureVertexQuantity(e, RecordType,FieldNumber));
                }
                else if (e.Name == Type17_ImageFeatureVertex.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_ImageFeatureVertex(e, RecordType, FieldNumber));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
