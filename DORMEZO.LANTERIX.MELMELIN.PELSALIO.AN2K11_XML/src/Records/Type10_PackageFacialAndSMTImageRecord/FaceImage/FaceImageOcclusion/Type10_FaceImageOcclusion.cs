/*
 * Builds the object form of one face occlusion field from an XML node. The constructor sets field
 * number 45, the mnemonic, the occurrence bounds and four mandatory children, then calls Parse.
 * Parse maps each child node to a typed element by its fully qualified name, and it adjusts
 * construction for the polygon children. Unknown non-comment children become undefined elements.
 * Parse relies on FieldNumber having been set first.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageOcclusion
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

    /// <summary>
    /// These types are listed so XmlSerializer can handle the concrete objects that Parse puts into
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(Type10_FaceImageOcclusionCategoryCode))]
    [XmlInclude(typeof(Type10_FaceImageOcclusionOpacityCode))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageOcclusion : FieldTypeElement
    {
        #region Static Metadata
        /// <summary>
        /// Specifies Xml representation Information excluding the Element name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
                                                            "FaceImageOcclusion",
                                                            Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="Type10_FaceImageOcclusion"/> class.</summary>
        public Type10_FaceImageOcclusion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageOcclusion"/> class.
        /// </summary>
        /// <param name="root">
        /// The root node.
        /// </param>
        /// <param name="recType">
        /// The record type.
        /// </param>
        public Type10_FaceImageOcclusion(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 45;
            Mnemonic = "OCC";

            // Cardinality
            CardinalityMin = 0;
            // This field may appear up to 16 times, and the limit is stored only for the base
            // class to use.
            CardinalityMax = 16;

            // mandatory elements
            MandatoryElements = new List<Xml_Information>
            {
                Type10_FaceImageOcclusionOpacityCode.Info,
                Type10_FaceImageOcclusionCategoryCode.Info,
                PositionPolygonVertexQuantityBase.Info,
                PositionPolygonVertexBase.Info,
            };

            // Parse must come after the assignments above, because the polygon children take
            // this.FieldNumber.
            Parse();
        }
        #endregion

        #region Methods

        /// <summary>
        /// The parse.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode e in this.RootNode.ChildNodes)
            {
                // Children are matched in document order by an exact comparison on the full name.
                // Each repeated child adds another element.
                if (e.Name == Type10_FaceImageOcclusionOpacityCode.Info.FullyQualifiedElementName)
                {
                    // The opacity and category code elements are built without a field number,
                    // unlike the two polygon elements below.
                    this.Elements.Add(new Type10_FaceImageOcclusionOpacityCode(e, this.RecordType));
                }
                else if (e.Name == Type10_FaceImageOcclusionCategoryCode.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type10_FaceImageOcclusionCategoryCode(e, this.RecordType));
                }
                else if (e.Name == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The vertex quantity element receives this field's number plus an extra
                    // argument of 2.
                    this.Elements.Add(new PositionPolygonVertexQuantityBase(e, this.RecordType, this.FieldNumber, 2));
                }
                else if (e.Name == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // The object initializer runs after the vertex constructor, so CardinalityMin
                    // = 3 replaces whatever minimum that constructor set.
                    this.Elements.Add(
                        new PositionPolygonVertexBase(e, this.RecordType, this.FieldNumber) { CardinalityMin = 3 });
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    // Children with unrecognised names are wrapped as UndefinedElement under this
                    // field's Info, and comment nodes are skipped.
                    this.Elements.Add(new UndefinedElement(e, Info, this.RecordType));
                }
            }
        }
        #endregion
    }
}
