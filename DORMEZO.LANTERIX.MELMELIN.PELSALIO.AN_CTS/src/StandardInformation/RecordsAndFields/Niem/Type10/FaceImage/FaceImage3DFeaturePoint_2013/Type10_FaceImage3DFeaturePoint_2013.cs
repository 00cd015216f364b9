/*
 * Builds the 2013 variant of a three-dimensional face feature point on top of the 2011 feature
 * point class. The XML constructor hands the element and record type to the base, then sets its
 * own list of five mandatory children. Refine walks the root's direct children and turns each one
 * into a typed element. The identification and Z coordinate children use the 2013 classes, while
 * the horizontal, vertical and category children use the 2011 ones.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2013
{
    /// <summary>
    /// These XmlInclude attributes let XmlSerializer recognise each listed derived type when it
    /// meets one in place of a base type.
    /// </summary>
    [XmlInclude(typeof(FeaturePointHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(FeaturePointZCoordinateValueBase_2013))]
    [XmlInclude(typeof(FeaturePointIdentification3d_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(FeaturePointCategoryCode3d))]
    [XmlInclude(typeof(FeaturePointVerticalCoordinateValueBase))]
    public class Type10_FaceImage3DFeaturePoint_2013 : FaceImage3DFeaturePoint_2011.Type10_FaceImage3DFeaturePoint_2011
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("FaceImage3DFeaturePoint", Xml_Namespace.Biom);
        #endregion Static

        #region Constructors
        public Type10_FaceImage3DFeaturePoint_2013()
            : base()
        {
        }

        public Type10_FaceImage3DFeaturePoint_2013(XElement root, uint recType)
            : base(root, recType)
        {
            // This list is assigned after the base constructor has run, so it replaces any list
            // the base set. All five child kinds are required, including the 2013 identification
            // and Z coordinate.
            MandatoryElements = new List<Xml_Information>() { FeaturePointHorizontalCoordinateValueBase.Info, FeaturePointIdentification3d_2013.Info, FeaturePointCategoryCode3d.Info, FeaturePointVerticalCoordinateValueBase.Info, FeaturePointZCoordinateValueBase_2013.Info };
        }
        #endregion Constructors

        #region Methods: Public
        /// <summary>
        /// This method instantiates each sub element based on its fully quailified name.
        /// Refining the PELSALIO object allows access to all object elemetns thus reducing
        /// the need to cast objects. 
        /// </summary>
        /// <returns></returns>
        public sealed override void Refine()
        {
            // Children are handled one at a time in document order. The continue after each Add
            // means every child produces exactly one entry, and the first matching name wins.
            foreach (XElement el in RootNode.Elements())
            {
                if (el.FullyQualifiedName() == FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    // This child, the identification child and the vertical child receive
                    // FieldNumber; the category and Z coordinate children get only the record
                    // type.
                    Elements.Add(new FaceImage3DFeaturePoint_2011.FeaturePointHorizontalCoordinateValueBase(el, RecordType, FieldNumber));
                    continue;
                }
                if (el.FullyQualifiedName() == FeaturePointIdentification3d_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointIdentification3d_2013(el, RecordType, FieldNumber));
                    continue;
                }
                if (el.FullyQualifiedName() == FeaturePointCategoryCode3d.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FaceImage3DFeaturePoint_2011.FeaturePointCategoryCode3d(el, RecordType));
                    continue;
                }
                if (el.FullyQualifiedName() == FaceImage3DFeaturePoint_2011.FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FaceImage3DFeaturePoint_2011.FeaturePointVerticalCoordinateValueBase(el, RecordType, FieldNumber));
                    continue;
                }
                if (el.FullyQualifiedName() == FeaturePointZCoordinateValueBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointZCoordinateValueBase_2013(el, RecordType));
                    continue;
                }
                // Comment elements are skipped and produce no entry. Any other unmatched child is
                // kept as an UndefinedElement tied to this field's Info, so unknown children still
                // show up in Elements.
                if (el.FullyQualifiedName() == SharedConstants.CommentId) continue;
                Elements.Add(new UndefinedElement(el, Info, RecordType));
            }
        }
        #endregion Methods: Public
    }
}
