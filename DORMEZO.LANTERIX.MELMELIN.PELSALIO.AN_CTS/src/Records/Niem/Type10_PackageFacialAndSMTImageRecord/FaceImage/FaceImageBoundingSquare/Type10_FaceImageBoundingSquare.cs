/*
 * Parses the face image bounding square field (field 14, FIP) into its coordinate and category
 * children. The constructor sets the metadata and then calls Refine. Refine matches each child
 * node by fully qualified name and adds the typed element to Elements in document order. The four
 * segment coordinates are mandatory, while the category code is recognised but optional. Unknown
 * names become UndefinedElement with this field's Info, and nodes named SharedConstants.CommentId
 * are skipped.
 */
using System.Collections.Generic;

using System.Xml;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.MapLookupStore;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare
{
    [XmlInclude(typeof(Type10_SegmentBottomVerticalCoordinateValue)), XmlInclude(typeof(Type10_SegmentLeftHorizontalCoordinateValue)), XmlInclude(typeof(Type10_SegmentRightHorizontalCoordinateValue)), XmlInclude(typeof(Type10_SegmentTopVerticalCoordinateValue)), XmlInclude(typeof(UndefinedElement)), XmlInclude(typeof(Type10_FaceImageBoundingCategoryCode))]
    public class Type10_FaceImageBoundingSquare : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageBoundingSquare", Xml_Namespace.Biom);
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves the metadata unset and does not
        /// call Refine.
        /// </summary>
        public Type10_FaceImageBoundingSquare()
            {}
        public Type10_FaceImageBoundingSquare(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 14;
            Mnemonic = "FIP";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Bottom, left, right and top segment values are required;
            // Type10_FaceImageBoundingCategoryCode is left out of this list.
            MandatoryElements = new List<Xml_Information> {
                Type10_SegmentBottomVerticalCoordinateValue.Info,
                Type10_SegmentLeftHorizontalCoordinateValue.Info,
                Type10_SegmentRightHorizontalCoordinateValue.Info,
                Type10_SegmentTopVerticalCoordinateValue.Info
            };
            Refine();
        }

        #region Refine Function
        public override void Refine()
        {
            foreach (XmlNode childNode in RootNode.ChildNodes)
            {
                // Unlike the other fields here, these child constructors receive only the node,
                // not RecordType or FieldNumber. The category code uses the non-2013 type; the
                // 2013 category code is a separate class that this chain does not reference.
                if (childNode.Name == Type10_FaceImageBoundingCategoryCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_FaceImageBoundingCategoryCode(childNode));
                else if (childNode.Name == Type10_SegmentBottomVerticalCoordinateValue.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_SegmentBottomVerticalCoordinateValue(childNode));
                else if (childNode.Name == Type10_SegmentLeftHorizontalCoordinateValue.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_SegmentLeftHorizontalCoordinateValue(childNode));
                else if (childNode.Name == Type10_SegmentRightHorizontalCoordinateValue.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_SegmentRightHorizontalCoordinateValue(childNode));
                else if (childNode.Name == Type10_SegmentTopVerticalCoordinateValue.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_SegmentTopVerticalCoordinateValue(childNode));
                else if (childNode.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
            }
        }
        #endregion
    }
}
