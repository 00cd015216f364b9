/*
 * Builds the image segment field, field 16 with mnemonic SEG, from an XML node by turning each
 * child element into a typed element object. The constructor hands the node and record type to the
 * base, then sets the field number, cardinality and mandatory children before calling Parse. Parse
 * must run after FieldNumber is set, because every child is built with it. Children are matched by
 * fully qualified name and comment nodes are skipped. Any other child is kept as an
 * UndefinedElement instead of being dropped.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation.ImageSegmentIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageSegment
{
    [System.Xml.Serialization.XmlInclude(typeof(ImageSegmentInternalIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(PositionPolygonVertexBase))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(SourceImageSegmentIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    public class ImageSegmentBase : FieldTypeElement
    {
        /// <summary>
        /// Builds an empty instance without calling Parse, so no children are read and none of the
        /// field settings are set here.
        /// </summary>
        public ImageSegmentBase()
        {
            
        }

        /// <param name="root"></param>
        /// <param name="recType"></param>
        /// <param name="imgSegIdName"></param>
        public ImageSegmentBase(XmlNode root, uint recType, string imgSegIdName) : base(root, recType)
        {
            FieldNumber = 16;
            Mnemonic = "SEG";
            CardinalityMin = 0;
            // Allows from zero up to 99 occurrences of this field.
            CardinalityMax = 99;
            // Lists the two children each segment requires; the vertex quantity and vertex
            // children are optional and get CardinalityMin 0 below.
            MandatoryElements = new List<Xml_Information> { SourceImageSegmentIdentificationBase.Info,ImageSegmentInternalIdentificationBase.Info};
            Parse();
        }

        public static readonly Xml_Information Info = new Xml_Information("ImageSegment", Xml_Namespace.Biom);
        /// <summary>
        /// Sealed, so the call from the constructor always runs this version and no subclass
        /// override is reached.
        /// </summary>
        public sealed override void Parse()
        {
            // Children are handled in document order, and each match ends with continue so a node
            // is added only once.
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                if (e.Name == SourceImageSegmentIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceImageSegmentIdentificationBase(e, RecordType, FieldNumber, "RSP"));
                    continue;
                }
                if (e.Name == ImageSegmentInternalIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageSegmentInternalIdentificationBase(e, RecordType, FieldNumber));
                    continue;
                }
                if (e.Name == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PositionPolygonVertexQuantityBase(e, RecordType, FieldNumber, 3) { CardinalityMin = 0 });
                    continue;
                }
                if (e.Name == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PositionPolygonVertexBase(e, RecordType, FieldNumber) { CardinalityMin = 0 });
                    continue;
                }
                if (e.Name == An2K11_Xml.CommentId)
                    continue;
                // Unrecognised children are stored in Elements under this group's Info instead of
                // being dropped.
                Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }
    }
}
