/*
 * Holds the subject's DNA-records-available code as a ValueElement with no field-specific test;
 * the allowed values and other metadata come from Info_12_006_DRAC_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
    [XmlInclude ( typeof ( Info_12_006_DRAC_2013 ) )]
    public class Type12_SubjectDNARecordsAvailableCode_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// Refine in the parent compares child node names with this Info's fully qualified name.
        /// </summary>
        public static readonly Xml_Information Info                        = new Xml_Information ( "SubjectDNARecordsAvailableCode" , Xml_Namespace.Biom );

        #endregion
        #region Add

        public Type12_SubjectDNARecordsAvailableCode_2013 ( XmlNode root , uint recType ) : base ( root , recType ) { }
        public Type12_SubjectDNARecordsAvailableCode_2013 ( ) { }

        #endregion

        #region  metadata 

        /// <summary>
        /// Returns a fresh description instance each time it is read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_006_DRAC_2013 ( ) );
        #endregion
    }
}
