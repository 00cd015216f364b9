/*
 * Turns one 3D feature point field of a type 10 record into typed child elements. The XmlNode
 * constructor first sets the field's number, mnemonic, cardinality and mandatory children, then
 * calls Refine. Refine walks the node's children in document order and adds one element per child
 * to Elements, choosing the type by fully qualified element name. Children matching none of the
 * five known names become UndefinedElement entries tagged with this field's Info, and children
 * named SharedConstants.CommentId are dropped.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011
{
    /// <summary>
    /// XmlInclude lists the derived types XmlSerializer must know about when it meets them in
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(FeaturePointHorizontalCoordinateValueBase)), XmlInclude(typeof(FeaturePointCategoryCode3d)), XmlInclude(typeof(FeaturePointIdentification3d)), XmlInclude(typeof(FeaturePointVerticalCoordinateValueBase)), XmlInclude(typeof(FeaturePointZCoordinateValueBase_2011)), XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImage3DFeaturePoint_2011 : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImage3DFeaturePoint", Xml_Namespace.Biom);
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it neither sets the field metadata nor
        /// calls Refine.
        /// </summary>
        public Type10_FaceImage3DFeaturePoint_2011()
            {}
        public Type10_FaceImage3DFeaturePoint_2011(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 32;
            Mnemonic = "3DF";
            CardinalityMin = 0;
            // The field may be absent or occur up to 88 times.
            CardinalityMax = 88;
            // Refine does not enforce this list: it adds whatever known children are present, in
            // any order and including repeats.
            MandatoryElements = new List<Xml_Information> {
                FeaturePointHorizontalCoordinateValueBase.Info,
                FeaturePointIdentification3d.Info,
                FeaturePointCategoryCode3d.Info,
                FeaturePointVerticalCoordinateValueBase.Info,
                FeaturePointZCoordinateValueBase_2011.Info
            };
            // Refine runs after FieldNumber is set, since three of the child constructors receive
            // it. Because Refine is virtual, a subclass override runs here instead, before the
            // subclass constructor body.
            Refine();
        }

        #region Refine Function
        public override void Refine()
        {
            foreach (XmlNode childNode in RootNode.ChildNodes)
            {
                if (childNode.Name == FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointHorizontalCoordinateValueBase(childNode, RecordType, FieldNumber));
                else if (childNode.Name == FeaturePointIdentification3d.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointIdentification3d(childNode, RecordType, FieldNumber));
                else if (childNode.Name == FeaturePointCategoryCode3d.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointCategoryCode3d(childNode, RecordType));
                else if (childNode.Name == FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointVerticalCoordinateValueBase(childNode, RecordType, FieldNumber));
                else if (childNode.Name == FeaturePointZCoordinateValueBase_2011.Info.FullyQualifiedElementName)
                    Elements.Add(new FeaturePointZCoordinateValueBase_2011(childNode, RecordType));
                else if (childNode.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
            }
        }
        #endregion
    }
}
