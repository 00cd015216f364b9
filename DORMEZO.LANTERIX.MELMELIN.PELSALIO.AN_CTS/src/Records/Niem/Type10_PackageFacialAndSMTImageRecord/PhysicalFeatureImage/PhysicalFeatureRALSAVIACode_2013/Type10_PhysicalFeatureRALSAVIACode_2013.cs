/*
 * Adapts the 2011 RALSAVIA physical feature field to the 2013 revision. It keeps the inherited
 * construction and XML handling and swaps in the 2013 value descriptions.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2013
{
    /// <summary>
    /// XmlInclude tells XmlSerializer about Info_10_040_SMT_2013, so it can serialize members that
    /// are declared as a base type, like the object returned by ValueDescriptions.
    /// </summary>
    [XmlInclude(typeof(Info_10_040_SMT_2013))]
    public class Type10_PhysicalFeatureRALSAVIACode_2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2011.Type10_PhysicalFeatureRALSAVIACode_2011
    {
        public Type10_PhysicalFeatureRALSAVIACode_2013()
            : base()
        {
            // No actions.
        }

        /// <summary>
        /// The 2011 base constructor does all parsing from the XML node, and recType is passed
        /// through unchanged.
        /// </summary>
        public Type10_PhysicalFeatureRALSAVIACode_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
            // No actions.
        }

        // Ensure inherited name is for THIS FIELD.
        public new static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureRALSAVIACode", Xml_Namespace.Biom);

        // Override implementation to add distinct value descriptions that this field provides.
        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // Each get builds a new instance, so two reads never return the same object.
                return new Info_10_040_SMT_2013();
            }
        }
    }
}
