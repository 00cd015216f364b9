/*
 * Models the biom ForensicAnalystCategoryCode element, the child the forensic dental setting lists
 * as mandatory. The XmlNode constructor hands the node to ValueElement, and the description
 * property supplies Info_12_003_FACC_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ForensicDentalSetting
{
    /// <summary>
    /// ValueElement Type: N/A Simple Type: UNKNOWN
    /// </summary>
    [XmlInclude(typeof (Info_12_003_FACC_2013))]
    public class Type12_ForensicAnalystCategoryCode_2013 : ValueElement
    {
        /// <summary>
        /// Refine in the dental setting compares child node names against this Info's fully
        /// qualified name to choose this class.
        /// </summary>
        public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information("ForensicAnalystCategoryCode",
            NiemUtils.Xml_Namespace.Biom);

        public Type12_ForensicAnalystCategoryCode_2013()
        {
        }

        public Type12_ForensicAnalystCategoryCode_2013(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_003_FACC_2013();
            }
        }
    }
}
