/*
 * Builds the object form of one face feature point field from an XML node. The constructor records
 * the field's number, mnemonic, occurrence bounds and the four child elements it must contain,
 * then calls Parse. Parse walks the node's children and turns each known child into its typed
 * element, passing on the record type and this field's number. Unknown children are kept as
 * undefined elements, and comment nodes are dropped. FieldNumber has to be set before Parse runs,
 * because each child copies it when it is constructed.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePoint
{
    using System.Xml;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

    /// <summary>
    /// XmlSerializer only knows the declared base type of Elements, so every concrete type that
    /// Parse may add is listed here so those objects can be serialized.
    /// </summary>
    [XmlInclude(typeof(FeaturePointCategoryCodeBase))]
    [XmlInclude(typeof(FeaturePointHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(FeaturePointIdentificationBase))]
    [XmlInclude(typeof(FeaturePointVerticalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageFeaturePoint : FieldTypeElement
    {
        #region Static Metadata

        /// <summary>
        /// Specifies Xml representation Information excluding the Element name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
                                                            "FaceImageFeaturePoint",
                                                            Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="Type10_FaceImageFeaturePoint"/> class.</summary>
        public Type10_FaceImageFeaturePoint()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageFeaturePoint"/> class.
        /// </summary>
        /// <param name="root">
        /// The root node.
        /// </param>
        /// <param name="recType">
        /// The record type.
        /// </param>
        public Type10_FaceImageFeaturePoint(XmlNode root, uint recType)
            : base(root, recType)
        {
            // This value is passed into each child built by Parse, so the children report under
            // field 29.
            FieldNumber = 29;
            Mnemonic = "FFP";

            // Cardinality
            CardinalityMin = 0;
            // The bounds 0 and 88 are only stored here on the base, and this class does not check
            // them itself.
            CardinalityMax = 88;

            // mandatory elements
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>
            {
                FeaturePointHorizontalCoordinateValueBase.Info,
                FeaturePointIdentificationBase.Info,
                FeaturePointCategoryCodeBase.Info,
                FeaturePointVerticalCoordinateValueBase.Info
            };

            // Parse is a sealed override, so no subclass version can run from this constructor.
            // The parameterless constructor skips this call, which leaves Elements unfilled.
            Parse();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The parse.
        /// </summary>
        public sealed override void Parse()
        {
            // Children are handled in document order, and a repeated child adds one element for
            // each occurrence, with no merging.
            foreach (XmlNode e in this.RootNode.ChildNodes)
            {
                // Names are compared as exact strings against the fully qualified name, prefix
                // included. A child with the right local name but a different prefix falls through
                // to the undefined branch.
                if (e.Name == FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(
                        new FeaturePointHorizontalCoordinateValueBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name == FeaturePointIdentificationBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new FeaturePointIdentificationBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name == FeaturePointCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new FeaturePointCategoryCodeBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name == FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new FeaturePointVerticalCoordinateValueBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    // Anything that is neither one of the four known names nor a comment node is
                    // kept as an UndefinedElement tied to this field's Info, so it is kept rather
                    // than lost.
                    this.Elements.Add(new UndefinedElement(e, Info, this.RecordType));
                }
            }
        }

        #endregion
    }
}
