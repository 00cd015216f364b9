/*
 * Parses the XML element with mnemonic SEG into typed child elements. The constructor sets the
 * field number, mnemonic, cardinality bounds and the names of required children, then calls
 * Refine, which walks the node's direct children in document order. Each child whose name matches
 * one of five known element names becomes the matching typed element, nodes named
 * SharedConstants.CommentId are dropped, and any other child is kept as an UndefinedElement tagged
 * with this class's Info. The typed children are built with this object's RecordType and
 * FieldNumber, so both must already be set when Refine runs.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using FieldTypeElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes.FieldTypeElement;
using SharedConstants = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.SharedConstants;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionSquare
{
    /// <summary>
    /// XmlInclude registers each child type with XmlSerializer, so objects of these derived types
    /// can be written where a base type is declared; a new child kind added to Refine needs an
    /// entry here too.
    /// </summary>
    [XmlInclude(typeof(SegmentLeftHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentBottomVerticalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(SegmentTopVerticalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentRightHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    public class Type14_FingerprintImageSegmentPositionSquare : FieldTypeElement
    {
        /// <summary>
        /// Refine passes this object to every UndefinedElement it creates, so unrecognised children
        /// are reported under this element's name and namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageSegmentPositionSquare", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one reads no XML and leaves
        /// Elements unfilled.
        /// </summary>
        public Type14_FingerprintImageSegmentPositionSquare()
        {
        }

        public Type14_FingerprintImageSegmentPositionSquare(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 21;
            Mnemonic = "SEG";
            CardinalityMin = 0;
            // These bounds, like MandatoryElements below, are only stored here; nothing in this
            // class counts the children against them.
            CardinalityMax = 5;
            MandatoryElements = new List<Xml_Information>
            {
                FingerPositionCodeBase.Info,
                SegmentBottomVerticalCoordinateValueBase.Info,
                SegmentLeftHorizontalCoordinateValueBase.Info,
                SegmentRightHorizontalCoordinateValueBase.Info,
                SegmentTopVerticalCoordinateValueBase.Info
            };

            // Refine must come after the assignments above because it passes FieldNumber to every
            // typed child it creates.
            Refine();
        }

        /// <summary>
        /// Refine is called from the constructor, and sealing it stops a subclass from overriding a
        /// method that would run before that subclass's own constructor body.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The node is matched by FingerPositionCodeBase's name but built as
                    // Type14_FingerPositionCode with the extra "FRSP" argument. A repeated child
                    // is added again, so two such nodes give two entries.
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, "FRSP"));
                }
                else if (node.Name == SegmentBottomVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentBottomVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == SegmentLeftHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentLeftHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == SegmentRightHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentRightHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == SegmentTopVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentTopVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Anything not matched above, including a misspelt known name, ends up here
                    // instead of being dropped, so it stays visible in Elements.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
