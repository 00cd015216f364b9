/*
 * Variant of the description detail that differs only in its color-detail child. It inherits
 * construction, the mandatory category code, Refine and every Test check. Its GetColorDetail
 * override returns the 2013 color detail, and the base constructor's Refine call already uses that
 * override.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureSubClassCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureClassCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail
{
    /// <summary>
    /// Lists the 2013 color detail for XmlSerializer instead of the 2011 one.
    /// </summary>
    [XmlInclude(typeof(Type10_PhysicalFeatureColorDetail_2013))]
    [XmlInclude(typeof(Type10_PhysicalFeatureClassCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureDescriptionText))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSubClassCode))]
    [XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureCategoryCode))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_PhysicalFeatureDescriptionDetail_2013 : Type10_PhysicalFeatureDescriptionDetail
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it sets no state itself.
        /// </summary>
        public Type10_PhysicalFeatureDescriptionDetail_2013()
        {
        }

        /// <summary>
        /// All setup, including Refine, happens in the base constructor.
        /// </summary>
        public Type10_PhysicalFeatureDescriptionDetail_2013(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Hides the base Info with the same name and namespace. The inherited Refine still tags
        /// unknown children with the base Info.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information
        (
            "PhysicalFeatureDescriptionDetail",
            Xml_Namespace.Biom
        );

        /// <summary>
        /// Called from the inherited Refine for each color-detail child.
        /// </summary>
        protected override FieldTypeElement GetColorDetail(XElement node)
        {
            return new Type10_PhysicalFeatureColorDetail_2013(node, RecordType);
        }
    }
}
