/*
 * Builds the ImageSegment field, fixed at field 16 with mnemonic SEG and up to 99 occurrences,
 * from its XML node. The constructor stores an identification name that Refine forwards only to
 * source segment identification children. Refine then sorts each child node by qualified name into
 * one of four typed elements. Polygon vertex count and vertex children get CardinalityMin forced
 * to 0 by an object initializer, which runs after their constructors. Unknown non-comment nodes
 * become UndefinedElement entries.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation.ImageSegmentIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ImageSegment
{
    [XmlInclude(typeof(SourceImageSegmentIdentificationBase))]
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ImageSegmentInternalIdentificationBase))]
    public class ImageSegmentBase : FieldTypeElement
    {
        private readonly string _imgSegIdName;

        public ImageSegmentBase()
        {
        }

        public ImageSegmentBase(XmlNode root, uint recType, string imgSegIdName)
            : base(root, recType)
        {
            // Refine passes the literal 16 to its children instead of FieldNumber, so the two must
            // be changed together.
            FieldNumber = 16;
            Mnemonic = "SEG";
            CardinalityMin = 0;
            CardinalityMax = 99;
            MandatoryElements = new List<Xml_Information>
                {
                    SourceImageSegmentIdentificationBase.Info,
                    ImageSegmentInternalIdentificationBase.Info
                };
            // This is assigned before Refine because Refine reads it; if it were moved below the
            // call, source segment identification children would receive null.
            _imgSegIdName = imgSegIdName;
            Refine();
        }

        public override sealed void Refine()
        {
            // Only the first matching name applies. A node named like none of the four element
            // types, and not a comment, is kept as an UndefinedElement rather than skipped.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == SourceImageSegmentIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SourceImageSegmentIdentificationBase(node, RecordType, 16, _imgSegIdName));

                else if (node.Name == ImageSegmentInternalIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageSegmentInternalIdentificationBase(node, RecordType, 16));

                else if (node.Name == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new PositionPolygonVertexQuantityBase(node, RecordType, 16, 3)
                        { CardinalityMin = 0 });

                else if (node.Name == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                    Elements.Add(new PositionPolygonVertexBase(node, RecordType, 16) { CardinalityMin = 0 });

                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        public new static readonly Xml_Information Info = new Xml_Information("ImageSegment", Xml_Namespace.Biom);
    }
}
