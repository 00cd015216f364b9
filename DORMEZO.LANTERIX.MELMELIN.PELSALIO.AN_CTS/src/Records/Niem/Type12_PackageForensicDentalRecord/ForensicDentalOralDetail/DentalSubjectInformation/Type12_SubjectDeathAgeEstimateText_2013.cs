/*
 * Holds the subject's estimated age at death as text. It has no test of its own, but the parent's
 * dependency check links it to the death date range, DRDE.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
    [XmlInclude ( typeof ( Info_12_006_DEAT_2013 ) )]
    public class Type12_SubjectDeathAgeEstimateText_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// The parent uses this Info both to pick the class in Refine and as the first item in its
        /// DEAT dependency check.
        /// </summary>
        public static readonly Xml_Information Info                  = new Xml_Information ( "SubjectDeathAgeEstimateText" , Xml_Namespace.Biom );

        #endregion

        #region Add

        public Type12_SubjectDeathAgeEstimateText_2013 ( XmlNode root , uint recType ) : base ( root , recType ) { }
        public Type12_SubjectDeathAgeEstimateText_2013 ( ) { }

        #endregion

        #region  metadata 

        /// <summary>
        /// Builds a new Info_12_006_DEAT_2013 on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_006_DEAT_2013 ( ) );

        #endregion
    }
}
