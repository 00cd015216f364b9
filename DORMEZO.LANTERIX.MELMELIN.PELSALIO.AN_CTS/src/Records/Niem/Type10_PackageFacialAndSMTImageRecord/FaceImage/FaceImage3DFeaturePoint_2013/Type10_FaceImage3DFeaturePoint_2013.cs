/*
 * Parses the 2013 form of the 3D feature point field. It reuses the 2011 field's metadata and
 * swaps in the 2013 identification and Z-coordinate element types. The inherited constructor sets
 * field 32, mnemonic 3DF and cardinality 0 to 88, then calls Refine. By virtual dispatch that call
 * reaches the sealed override here, so children are built as 2013 types from the start. Only after
 * that does this constructor replace the mandatory list.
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

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2013
{
    [XmlInclude(typeof(FeaturePointCategoryCode3d)), XmlInclude(typeof(FeaturePointVerticalCoordinateValueBase)), XmlInclude(typeof(UndefinedElement)), XmlInclude(typeof(FeaturePointHorizontalCoordinateValueBase)), XmlInclude(typeof(FeaturePointIdentification3d_2013)), XmlInclude(typeof(FeaturePointZCoordinateValueBase_2013))]
    public class Type10_FaceImage3DFeaturePoint_2013 : Type10_FaceImage3DFeaturePoint_2011
    {
        /// <summary>
        /// new hides the base Info, so references inside this class, including the UndefinedElement
        /// parent tag in Refine, use this class's own instance; it carries the same name and
        /// namespace.
        /// </summary>
        public static new readonly Xml_Information Info = new Xml_Information("FaceImage3DFeaturePoint", Xml_Namespace.Biom);
        /// <summary>
        /// Parameterless constructor for XmlSerializer; no metadata is set and Refine is not
        /// called.
        /// </summary>
        public Type10_FaceImage3DFeaturePoint_2013()
            {}
        public Type10_FaceImage3DFeaturePoint_2013(XmlNode root, uint recType) : base(root, recType)
        {
            // Replaces the 2011 list set by the base constructor. This runs after Refine, which
            // does not read MandatoryElements.
            MandatoryElements = new List<Xml_Information> {
                FeaturePointHorizontalCoordinateValueBase.Info,
                FeaturePointIdentification3d_2013.Info,
                FeaturePointCategoryCode3d.Info,
                FeaturePointVerticalCoordinateValueBase.Info,
                FeaturePointZCoordinateValueBase_2013.Info
            };
        }

        #region Refine Function
        /// <summary>
        /// Sealed, so the base constructor's Refine call lands here for this class and any
        /// subclass. It uses the same name-matching chain as 2011 and differs only in the
        /// identification and Z-coordinate types it creates.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode childNode in RootNode.ChildNodes)
            {
                if (childNode.Name == FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointHorizontalCoordinateValueBase(childNode, RecordType, FieldNumber));
                else if (childNode.Name == FeaturePointIdentification3d_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointIdentification3d_2013(childNode, RecordType, FieldNumber));
                else if (childNode.Name == FeaturePointCategoryCode3d.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointCategoryCode3d(childNode, RecordType));
                else if (childNode.Name == FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointVerticalCoordinateValueBase(childNode, RecordType, FieldNumber));
                else if (childNode.Name == FeaturePointZCoordinateValueBase_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointZCoordinateValueBase_2013(childNode, RecordType));
                else if (childNode.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
            }
        }
        #endregion
    }
}
