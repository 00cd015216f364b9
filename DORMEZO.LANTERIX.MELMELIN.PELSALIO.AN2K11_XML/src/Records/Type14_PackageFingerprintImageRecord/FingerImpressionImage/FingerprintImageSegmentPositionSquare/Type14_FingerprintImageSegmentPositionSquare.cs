/*
 * Turns the child nodes of a Type-14 segment position field into typed element objects. The
 * node-based constructor sets the field's metadata (number 21, mnemonic, 0 to 5 occurrences, five
 * required child kinds) and then calls Parse. Parse appends one element to Elements for each
 * recognised child.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionSquare
{
    /// <summary>
    /// XmlInclude names every concrete type that Parse can add, so XmlSerializer can handle them
    /// inside the base-typed Elements collection.
    /// </summary>
    [XmlInclude(typeof(SegmentLeftHorizontalCoordinateValueBase)),
     XmlInclude(typeof(UndefinedElement)),
     XmlInclude(typeof(SegmentBottomVerticalCoordinateValueBase)),
     XmlInclude(typeof(SegmentTopVerticalCoordinateValueBase)),
     XmlInclude(typeof(Type14_FingerPositionCode)),
     XmlInclude(typeof(SegmentRightHorizontalCoordinateValueBase))]
    public class Type14_FingerprintImageSegmentPositionSquare : FieldTypeElement
    {
        /// <summary>
        /// XmlSerializer needs this constructor; it leaves the metadata unset and does no parsing.
        /// </summary>
        public Type14_FingerprintImageSegmentPositionSquare() { }
        public Type14_FingerprintImageSegmentPositionSquare(System.Xml.XmlNode root, uint recType) : base(root, recType)
        {
            // These values must be set before Parse runs, because Parse passes FieldNumber to
            // every child it builds.
            FieldNumber = 21;
            Mnemonic = "SEG";

            CardinalityMin = 0;
            CardinalityMax = 5;

            // Only declared here; Parse itself does not check that these children are present.
            MandatoryElements = new List<Xml_Information>
                {
                    FingerPositionCodeBase.Info, SegmentBottomVerticalCoordinateValueBase.Info,
                    SegmentLeftHorizontalCoordinateValueBase.Info, SegmentRightHorizontalCoordinateValueBase.Info,
                    SegmentTopVerticalCoordinateValueBase.Info
                };
            Parse();
        }

        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageSegmentPositionSquare", Xml_Namespace.Biom);

        /// <summary>
        /// The override is sealed, so the constructor's call cannot reach a subclass override.
        /// Children are matched by exact name, a repeated child adds another element, and nodes
        /// named An2K11_Xml.CommentId are skipped.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // The match uses FingerPositionCodeBase's name, but the element is built as
                // Type14_FingerPositionCode with "FRSP".
                if (e.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName) { Elements.Add(new Type14_FingerPositionCode(e, RecordType, FieldNumber, "FRSP")); }
                else if (e.Name == SegmentBottomVerticalCoordinateValueBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentBottomVerticalCoordinateValueBase(e, RecordType, FieldNumber)); }
                else if (e.Name == SegmentLeftHorizontalCoordinateValueBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentLeftHorizontalCoordinateValueBase(e, RecordType, FieldNumber)); }
                else if (e.Name == SegmentRightHorizontalCoordinateValueBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentRightHorizontalCoordinateValueBase(e, RecordType, FieldNumber)); }
                else if (e.Name == SegmentTopVerticalCoordinateValueBase.Info.FullyQualifiedElementName) { Elements.Add(new SegmentTopVerticalCoordinateValueBase(e, RecordType, FieldNumber)); }
                else if (e.Name != An2K11_Xml.CommentId) { Elements.Add(new UndefinedElement(e, Info, RecordType)); }
            }
        }
    }
}
