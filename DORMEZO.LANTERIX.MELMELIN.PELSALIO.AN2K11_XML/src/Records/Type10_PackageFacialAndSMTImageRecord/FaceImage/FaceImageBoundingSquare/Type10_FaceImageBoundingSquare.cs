/*
 * Models the face bounding-square field of a Type-10 record, field 14 with mnemonic "FIP", which
 * holds a category code and four edge coordinates. The constructor sets cardinality and the
 * mandatory list, then calls Parse. Parse maps each XML child to its element class by fully
 * qualified name. Unknown children that are not comments are kept in Elements as UndefinedElement,
 * with this field's Info as their parent.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare
{
    /// <summary>
    /// XmlInclude tells XmlSerializer which derived element types it may meet when it serializes
    /// this class.
    /// </summary>
    [XmlInclude(typeof(Type10_FaceImageBoundingCategoryCode))]
    [XmlInclude(typeof(SegmentLeftHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentRightHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentTopVerticalCoordinateValueBase))]
    [XmlInclude(typeof(SegmentBottomVerticalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageBoundingSquare : FieldTypeElement
    {
        #region Public Constructors

        public Type10_FaceImageBoundingSquare()
        {
        }

        public Type10_FaceImageBoundingSquare(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 14;
            Mnemonic = "FIP";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // All four coordinates are mandatory; the category code is parsed when present but is
            // not required.
            MandatoryElements
                = new List<Xml_Information>()
                  {
                      SegmentBottomVerticalCoordinateValueBase.Info,
                      SegmentLeftHorizontalCoordinateValueBase.Info,
                      SegmentRightHorizontalCoordinateValueBase.Info,
                      SegmentTopVerticalCoordinateValueBase.Info
                  };
            Parse();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sealed, so the constructor's call cannot reach a subclass override. The name tests
        /// exclude one another, so each child becomes at most one element, and the order of the
        /// checks does not change which class a node becomes.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                if (e.Name == Type10_FaceImageBoundingCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageBoundingCategoryCode(e, RecordType));
                }
                else if (e.Name == SegmentBottomVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    // The literal 14 repeats FieldNumber, and 1 is passed alongside it. Both are
                    // fixed here, so changing FieldNumber does not update these four calls.
                    Elements.Add(new SegmentBottomVerticalCoordinateValueBase(e, RecordType, 14, 1));
                }
                else if (e.Name == SegmentLeftHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentLeftHorizontalCoordinateValueBase(e, RecordType, 14, 1));
                }
                else if (e.Name == SegmentRightHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentRightHorizontalCoordinateValueBase(e, RecordType, 14, 1));
                }
                else if (e.Name == SegmentTopVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SegmentTopVerticalCoordinateValueBase(e, RecordType, 14, 1));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }

        #endregion

        #region Public Fields

        /// <summary>
        /// Static readonly, so it is set before any instance is built, and Parse can pass it to
        /// UndefinedElement as the parent information.
        /// </summary>
        public static readonly Xml_Information Info
            = new Xml_Information("FaceImageBoundingSquare", Xml_Namespace.Biom);

        #endregion
    }
}
