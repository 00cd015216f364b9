/*
 * Models a face-image 3D feature point field as a container element. The constructor fixes field
 * 32 and mnemonic "3DF", allows 0 to 88 occurrences and lists five required child kinds. Refine
 * then walks the XML node's direct children and wraps each one in its matching typed element,
 * passing along this field's record type and field number. Any other child that is not a comment
 * node is kept as an UndefinedElement rather than dropped.
 */
using Xml_Element = System.Xml.XmlNode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint
{
    /// <summary>
    /// The XmlInclude list names every child type Refine can create, so the XML serializer can
    /// write the Elements collection when it holds those derived types.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FeaturePointHorizontalCoordinateValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(FeaturePointIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(FeaturePointCategoryCodeBase))]
    [System.Xml.Serialization.XmlInclude(typeof(FeaturePointVerticalCoordinateValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(FeaturePointZCoordinateValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImage3DFeaturePoint : FieldTypeElement
    {
        /// <summary>
        /// This constructor sets no field number, limits or children; the XML serializer needs a
        /// parameterless constructor to create instances.
        /// </summary>
        public Type10_FaceImage3DFeaturePoint() { }
        public Type10_FaceImage3DFeaturePoint(Xml_Element root, uint recType)
            : base(root, recType)
        {
            // FieldNumber must be set before Refine runs, because Refine passes it to each child
            // element it builds.
            FieldNumber = 32;
            Mnemonic = "3DF";
            CardinalityMin = 0;
            CardinalityMax = 88;
            // Refine does not read this list; it only records which of the five children are
            // required.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>
            {
                FeaturePointHorizontalCoordinateValueBase.Info,
                FeaturePointIdentificationBase.Info,
                FeaturePointCategoryCodeBase.Info,
                FeaturePointVerticalCoordinateValueBase.Info,
                FeaturePointZCoordinateValueBase.Info,
            };
            Refine();
        }

        /// <summary>
        /// Sealed, so the Refine call in the constructor cannot dispatch to an override in a
        /// derived class.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (Xml_Element node in RootNode.ChildNodes)
            {
                // Names are compared with the fully qualified name, so a child with the right
                // local name but a different prefix becomes an UndefinedElement. Each repeated
                // child is added; no count is enforced here.
                if (node.Name == FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == FeaturePointIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointIdentificationBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == FeaturePointCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointCategoryCodeBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == FeaturePointZCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointZCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
        public static readonly Xml_Information Info = new Xml_Information("FaceImage3DFeaturePoint", Xml_Namespace.Biom);
    }
}
