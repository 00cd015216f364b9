/*
 * Models the face contour field of a Type-10 record, field 33 with mnemonic "FEC", which may occur
 * up to 12 times. It holds a category code, a vertex count and polygon vertices. As with the other
 * field classes, the constructor fixes these limits and calls Parse. Parse wraps each named XML
 * child in its element class and keeps unknown children that are not comments as UndefinedElement.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageContour
{
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(Type10_FaceImageContourCategoryCode))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageContour : FieldTypeElement
    {
        #region Public Constructors

        public Type10_FaceImageContour()
        {
        }

        public Type10_FaceImageContour(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 33;
            Mnemonic = "FEC";
            CardinalityMin = 0;
            CardinalityMax = 12;
            // All three child kinds are mandatory, whereas the bounding square leaves its category
            // code optional.
            MandatoryElements
                = new List<Xml_Information>()
                  {
                      Type10_FaceImageContourCategoryCode.Info,
                      PositionPolygonVertexQuantityBase.Info,
                      PositionPolygonVertexBase.Info
                  };
            Parse();
        }

        #endregion

        #region Public Methods

        public override sealed void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                if (e.Name == Type10_FaceImageContourCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageContourCategoryCode(e, RecordType));
                }
                else if (e.Name == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    // Passes the FieldNumber property, 33 here, together with 2, so a change to
                    // FieldNumber carries through to this element.
                    Elements.Add(new PositionPolygonVertexQuantityBase(e, RecordType, FieldNumber, 2));
                }
                else if (e.Name == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // The object initializer runs after the vertex constructor, so CardinalityMin
                    // = 3 replaces whatever minimum that constructor set. Each vertex node becomes
                    // its own element.
                    Elements.Add(new PositionPolygonVertexBase(e, RecordType, FieldNumber) {CardinalityMin = 3});
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }

        #endregion

        #region Public Fields

        public static readonly Xml_Information Info
            = new Xml_Information("FaceImageContour", Xml_Namespace.Biom);

        #endregion
    }
}
