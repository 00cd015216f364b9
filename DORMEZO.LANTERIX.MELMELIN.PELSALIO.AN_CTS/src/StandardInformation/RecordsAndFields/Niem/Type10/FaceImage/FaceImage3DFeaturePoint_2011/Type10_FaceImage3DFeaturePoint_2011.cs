/*
 * Builds the 3D face feature point field of a Type-10 record from its XElement. The constructor
 * sets the field number, mnemonic and occurrence bounds, names the five child elements it treats
 * as mandatory, and then calls Refine. Refine walks the direct child elements once and dispatches
 * each by qualified name to the matching child class. It wraps unknown elements as
 * UndefinedElement, so they remain in Elements.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011
{
    /// <summary>
    /// Every child type Refine can create is listed here, so XmlSerializer can handle the Elements
    /// collection.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(FeaturePointCategoryCode3d))]
    [XmlInclude(typeof(FeaturePointVerticalCoordinateValueBase))]
    [XmlInclude(typeof(FeaturePointZCoordinateValueBase_2011))]
    [XmlInclude(typeof(FeaturePointIdentification3d))]
    [XmlInclude(typeof(FeaturePointHorizontalCoordinateValueBase))]
    public class Type10_FaceImage3DFeaturePoint_2011 : FieldTypeElement
    {
        public static new readonly Xml_Information Info = new("FaceImage3DFeaturePoint",Xml_Namespace.Biom);
        public Type10_FaceImage3DFeaturePoint_2011()
        {
        }

        public Type10_FaceImage3DFeaturePoint_2011(XElement root, uint recType) : base(root, recType)
        {
            // FieldNumber must be set before Refine, because the horizontal, vertical and
            // identification children copy it from here.
            FieldNumber = 32;
            Mnemonic = "3DF";
            CardinalityMin = 0;
            // The field may be absent or repeat up to 88 times.
            CardinalityMax = 88;
            // MandatoryElements names the children required inside the field; Refine itself does
            // not consult it.
            MandatoryElements = new List<Xml_Information> { FeaturePointHorizontalCoordinateValueBase.Info,
                                            FeaturePointIdentification3d.Info,
                                            FeaturePointCategoryCode3d.Info,
                                            FeaturePointVerticalCoordinateValueBase.Info,
                                            FeaturePointZCoordinateValueBase_2011.Info };
            Refine();
        }

        public override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                // Each branch compares the node's qualified name with one child class's Info, so
                // the order of checks matters only if two of them share a name.
                if (node.FullyQualifiedName() == FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() == FeaturePointIdentification3d.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointIdentification3d(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() == FeaturePointCategoryCode3d.Info.FullyQualifiedElementName)
                {
                    // Category and Z children are built without a field number, unlike the other
                    // three known children.
                    Elements.Add(new FeaturePointCategoryCode3d(node, RecordType));
                }
                else if (node.FullyQualifiedName() == FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() == FeaturePointZCoordinateValueBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointZCoordinateValueBase_2011(node, RecordType));
                }
                // comments and white space are not tracked
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unknown elements are preserved with this field's Info instead of being
                    // dropped.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

    }
}
