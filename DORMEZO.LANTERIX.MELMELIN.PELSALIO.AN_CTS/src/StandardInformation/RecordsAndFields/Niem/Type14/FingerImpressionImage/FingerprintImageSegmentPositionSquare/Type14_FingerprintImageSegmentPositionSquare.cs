/*
 * Models a fingerprint segment field whose position is a rectangle, with field number 21 and
 * mnemonic SEG. The constructor sets the metadata and the five mandatory child names, then calls
 * Refine. Refine wraps the finger position code and the four edge coordinates (bottom, left,
 * right, top) in their typed classes. Unlike the polygon field, this class adds no test of its own
 * beyond what the base class runs.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentPositionSquare
{
    [XmlInclude(typeof(SegmentBottomVerticalCoordinateValueBase))]
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    [XmlInclude(typeof(SegmentRightHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentLeftHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentTopVerticalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]

    public class Type14_FingerprintImageSegmentPositionSquare : FieldTypeElement
    {
        public Type14_FingerprintImageSegmentPositionSquare()
        {
        }

        public Type14_FingerprintImageSegmentPositionSquare(XElement root, UInt32 recType) : base(root, recType)
        {
            // These values are set before Refine, because every child element is built with this
            // FieldNumber.
            FieldNumber = 21;
            Mnemonic = @"SEG";
            CardinalityMin = 0;
            CardinalityMax = 5;

            // MandatoryElements lists the five children this field expects; the check against it
            // belongs to the base class.
            MandatoryElements = new List<Xml_Information>
                                    {
                                        FingerPositionCodeBase.Info,
                                        SegmentBottomVerticalCoordinateValueBase.Info,
                                        SegmentLeftHorizontalCoordinateValueBase.Info,
                                        SegmentRightHorizontalCoordinateValueBase.Info,
                                        SegmentTopVerticalCoordinateValueBase.Info
                                    };

            Refine();
        }

        public sealed override void Refine()
        {
            // The branches check names in a fixed order, and each node matches at most one branch.
            // Comment nodes are ignored, and any other name is kept as an UndefinedElement.
            foreach (XElement node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The finger position code gets a string argument that differs from the one
                    // used by the polygon field.
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, @"FRSP"));
                }
                else if (node.FullyQualifiedName() == SegmentBottomVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentBottomVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() == SegmentLeftHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentLeftHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() == SegmentRightHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentRightHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() == SegmentTopVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentTopVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public static readonly Xml_Information Info = new Xml_Information(@"FingerprintImageSegmentPositionSquare", Xml_Namespace.Biom);
    }
}
