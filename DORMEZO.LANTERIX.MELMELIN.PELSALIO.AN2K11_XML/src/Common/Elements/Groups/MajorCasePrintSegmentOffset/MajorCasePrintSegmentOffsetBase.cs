using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MajorCasePrintSegmentOffset
{
    /// <summary>
    /// One segment of a major case print (field 15, PPC): its location, finger view and the four
    /// offsets, all mandatory; up to 12 per image.
    /// </summary>
    [XmlInclude(typeof(SegmentBottomVerticalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentLocationCodeBase))]
    [XmlInclude(typeof(SegmentLeftHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(SegmentRightHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentTopVerticalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentFingerViewCodeBase))]
    public class MajorCasePrintSegmentOffsetBase : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("MajorCasePrintSegmentOffset", Xml_Namespace.Biom);

        public MajorCasePrintSegmentOffsetBase() { }

        public MajorCasePrintSegmentOffsetBase(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 15;
            Mnemonic = "PPC";
            CardinalityMin = 0;
            CardinalityMax = 12;
            MandatoryElements = new List<Xml_Information>
                {
                    SegmentBottomVerticalCoordinateValueBase.Info,
                    SegmentLocationCodeBase.Info,
                    SegmentFingerViewCodeBase.Info,
                    SegmentLeftHorizontalCoordinateValueBase.Info,
                    SegmentRightHorizontalCoordinateValueBase.Info,
                    SegmentTopVerticalCoordinateValueBase.Info
                };
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == SegmentBottomVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentBottomVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                else if (node.Name == SegmentLocationCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentLocationCodeBase(node, RecordType));
                else if (node.Name == SegmentFingerViewCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentFingerViewCodeBase(node, RecordType));
                else if (node.Name == SegmentLeftHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentLeftHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                else if (node.Name == SegmentRightHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentRightHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                else if (node.Name == SegmentTopVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SegmentTopVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
