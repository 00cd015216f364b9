/*
 * Wraps an image segment field, fixed at field number 16 with mnemonic SEG, which identifies a
 * segment of a source image and can describe it as a polygon. The constructor sets the field
 * identity, a range of 0 to 99 occurrences, the two mandatory identification children and the
 * identifier name. It then calls Refine, which builds one typed child per XML child in document
 * order. Each recognised child is created with 16 written out directly rather than read from
 * FieldNumber.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation.ImageSegmentIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageSegment
{
    [XmlInclude(typeof(SourceImageSegmentIdentificationBase))]
    [XmlInclude(typeof(ImageSegmentInternalIdentificationBase))]
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ImageSegmentBase : FieldTypeElement
    {
        /// <summary>
        /// Supplied by the caller and passed only to SourceImageSegmentIdentificationBase; it stays
        /// null when the parameterless constructor is used.
        /// </summary>
        private readonly string _imgSegIdName;

        #region Constructor

        public ImageSegmentBase() { }

        public ImageSegmentBase(XElement root, uint recType, string imgSegIdName) : base(root, recType)
        {
            FieldNumber = 16;
            Mnemonic = "SEG";

            CardinalityMin = 0;
            CardinalityMax = 99;

            MandatoryElements = new List<Xml_Information>()
            {
                SourceImageSegmentIdentificationBase.Info,
                ImageSegmentInternalIdentificationBase.Info
            };

            // Must be assigned before the Refine call below, because Refine reads it; in the
            // reverse order the source identification child would receive null.
            _imgSegIdName = imgSegIdName;

            Refine();
        }

        #endregion

        #region Methods

        public sealed override void Refine()
        {
            foreach (XElement child in RootNode.Elements())
            {
                if (child.FullyQualifiedName() == SourceImageSegmentIdentificationBase.Info.FullyQualifiedElementName) { Elements.Add(new SourceImageSegmentIdentificationBase(child, RecordType, 16, _imgSegIdName)); continue; }
                if (child.FullyQualifiedName() == ImageSegmentInternalIdentificationBase.Info.FullyQualifiedElementName) { Elements.Add(new ImageSegmentInternalIdentificationBase(child, RecordType, 16)); continue; }
                // The object initializer runs after the child's constructor, so CardinalityMin = 0
                // replaces whatever minimum that constructor set; the vertex child on the next
                // line is treated the same way.
                if (child.FullyQualifiedName() == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName) { Elements.Add(new PositionPolygonVertexQuantityBase(child, RecordType, 16, 3) { CardinalityMin = 0 }); continue; }
                if (child.FullyQualifiedName() == PositionPolygonVertexBase.Info.FullyQualifiedElementName) { Elements.Add(new PositionPolygonVertexBase(child, RecordType, 16) { CardinalityMin = 0 }); continue; }

                if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Declared with new, so it hides any inherited Info member for code that names
        /// ImageSegmentBase.Info.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("ImageSegment", Xml_Namespace.Biom);

        #endregion
    }
}
