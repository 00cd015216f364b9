/*
 * Models the Type-10 field numbered 29 (mnemonic FFP) for a face image feature point, built from
 * an XElement. The constructor fixes the field number, the mnemonic, repeat bounds of 0 to 88 and
 * the four child elements that must be present, then calls Refine. Refine walks each direct child
 * of RootNode and compares its fully qualified name with the Info of the four known child types.
 * It adds the matching typed element to Elements, skips comment nodes and turns unknown names into
 * UndefinedElement. Order and repeats of children are not checked here; each matching child is
 * added as it is met.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageFeaturePoint
{
    [XmlInclude(typeof(FeaturePointVerticalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(FeaturePointCategoryCode))]
    [XmlInclude(typeof(FeaturePointIdentification))]
    [XmlInclude(typeof(FeaturePointHorizontalCoordinateValueBase))]
    public class Type10_FaceImageFeaturePoint : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageFeaturePoint",
            Xml_Namespace.Biom);

        public Type10_FaceImageFeaturePoint()
        {
        }

        public Type10_FaceImageFeaturePoint(XElement root, uint recType) : base(root, recType)
        {
            // FieldNumber is set before Refine runs, because Refine hands it to three of the child
            // constructors.
            FieldNumber = 29;
            Mnemonic = "FFP";
            CardinalityMin = 0;
            // Repeat bounds of 0 to 88; the minimum of 0 leaves the field optional.
            CardinalityMax = 88;
            MandatoryElements = new List<Xml_Information>
            {
                FeaturePointHorizontalCoordinateValueBase.Info,
                FeaturePointIdentification.Info,
                FeaturePointCategoryCode.Info,
                FeaturePointVerticalCoordinateValueBase.Info
            };
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() == FeaturePointIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointIdentification(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() == FeaturePointCategoryCode.Info.FullyQualifiedElementName)
                {
                    // Unlike its siblings, the category code is built from the record type alone,
                    // without the field number.
                    Elements.Add(new FeaturePointCategoryCode(node, RecordType));
                }
                else if (node.FullyQualifiedName() == FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointVerticalCoordinateValueBase(node, RecordType, FieldNumber));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unrecognised children are kept, tagged with this field's Info, rather than
                    // discarded.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
