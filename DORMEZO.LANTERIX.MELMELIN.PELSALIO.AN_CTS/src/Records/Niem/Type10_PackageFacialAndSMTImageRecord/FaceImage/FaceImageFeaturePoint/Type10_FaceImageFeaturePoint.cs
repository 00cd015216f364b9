/*
 * Builds the face image feature point field (field 29, mnemonic FFP), which may repeat up to 88
 * times. Each instance expects four children: horizontal and vertical coordinates, an
 * identification and a category code. The constructor records the field metadata and that list,
 * then Refine turns each XML child into the element class whose name it matches. Unknown children
 * that are not comments are kept as UndefinedElement. The coordinate classes are written with
 * their full namespace path under FaceImage3DFeaturePoint_2011.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePoint
{
    /// <summary>
    /// XmlInclude lists every element type Refine can add, so XmlSerializer can handle Elements.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011.FeaturePointHorizontalCoordinateValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(FeaturePointIdentification))]
    [System.Xml.Serialization.XmlInclude(typeof(FeaturePointCategoryCode))]
    [System.Xml.Serialization.XmlInclude(typeof(Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011.FeaturePointVerticalCoordinateValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
      public class Type10_FaceImageFeaturePoint : FieldTypeElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it sets nothing.
        /// </summary>
        public Type10_FaceImageFeaturePoint()
        {
        }

        public Type10_FaceImageFeaturePoint(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 29u;
            Mnemonic = @"FFP";
            CardinalityMin = 0u;
            CardinalityMax = 88u;
            // This lists the expected children only; Refine does not read it, and the order of
            // matching there does not follow this list.
            MandatoryElements = new List<Xml_Information>
                                    {
                                            Records.Niem.Type10_PackageFacialAndSMTImageRecord.
                                                    FaceImage.
                                                    FaceImage3DFeaturePoint_2011.
                                                    FeaturePointHorizontalCoordinateValueBase.Info,
                                            FeaturePointIdentification.Info,
                                            FeaturePointCategoryCode.Info,
                                            Records.Niem.Type10_PackageFacialAndSMTImageRecord.
                                                    FaceImage.
                                                    FaceImage3DFeaturePoint_2011.
                                                    FeaturePointVerticalCoordinateValueBase.Info
                                    };
            // Called after FieldNumber is set, because three of the four child constructors are
            // handed FieldNumber and would otherwise get whatever it held before.
            Refine();
        }

        /// <summary>
        /// Sealed, so the constructor's call cannot reach an override in a subclass that is not yet
        /// constructed.
        /// </summary>
        public sealed override void Refine()
        {
            for (int i = 0; i < RootNode.ChildNodes.Count; i++)
            {
                XmlNode node = RootNode.ChildNodes[i];
                // XmlNode.Name gives the qualified name including any prefix, and it is compared
                // as an exact string with each FullyQualifiedElementName.
                string fullyQualifiedElementName = node.Name;

                if (fullyQualifiedElementName ==
                    Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011.
                            FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.
                                    FaceImage3DFeaturePoint_2011.FeaturePointHorizontalCoordinateValueBase(node,
                                                                                                           RecordType,
                                                                                                           FieldNumber));
                }
                else if (fullyQualifiedElementName == FeaturePointIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointIdentification(node, RecordType, FieldNumber));
                }
                else if (fullyQualifiedElementName == FeaturePointCategoryCode.Info.FullyQualifiedElementName)
                {
                    // Unlike its siblings, this child gets no FieldNumber, only the record type.
                    Elements.Add(new FeaturePointCategoryCode(node, RecordType));
                }
                else if (fullyQualifiedElementName ==
                         Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011.
                                 FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.
                                    FaceImage3DFeaturePoint_2011.FeaturePointVerticalCoordinateValueBase(node,
                                                                                                         RecordType,
                                                                                                         FieldNumber));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Anything unmatched is kept, tagged with this field's Info, while nodes named
                    // SharedConstants.CommentId add nothing. A repeated child adds one element per
                    // occurrence.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageFeaturePoint", Xml_Namespace.Biom);
    }
}
