/*
 * Represents the face image boundary field, number 15 with mnemonic FPFI, allowed at most once.
 * Its constructor records the shape code, vertex quantity and vertex infos as mandatory, then
 * parses the XML children in document order into typed elements. Comment nodes are skipped, and
 * unrecognized children become UndefinedElement entries tagged with this field's Info.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundary
{
    [XmlInclude(typeof(FaceImageBoundary.Type10_FaceImageBoundaryShapeCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(PositionPolygonVertexBase))]

    public class Type10_FaceImageBoundary : FieldTypeElement
    {
        public Type10_FaceImageBoundary() { }

        public Type10_FaceImageBoundary(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 15;
            Mnemonic = "FPFI";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
                {
                   Type10_FaceImageBoundaryShapeCode.Info,
                   PositionPolygonVertexQuantityBase.Info,
                   PositionPolygonVertexBase.Info
                };
            // Parse comes after FieldNumber is assigned, since the quantity and vertex children
            // are built with it.
            Parse();
        }

        public static readonly Xml_Information Info = new Xml_Information("FaceImageBoundary", Xml_Namespace.Biom);

        /// <summary>
        /// Sealed because the constructor calls it. Several vertex children each become a separate
        /// element, in the order they appear.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // If within mandatory return type
                if (e.Name == Type10_FaceImageBoundaryShapeCode.Info.FullyQualifiedElementName)
                {
                    // Unlike its siblings, the shape code child is built from the node and record
                    // type alone, without this field's number.
                    Elements.Add(new Type10_FaceImageBoundaryShapeCode(e, RecordType));
                }
                else if (e.Name == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PositionPolygonVertexQuantityBase(e, RecordType, FieldNumber, 2));
                }
                else if (e.Name == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PositionPolygonVertexBase(e, RecordType, FieldNumber));
                }
                else if (e.Name == An2K11_Xml.CommentId)
                    continue;
                else
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }
    }
}
