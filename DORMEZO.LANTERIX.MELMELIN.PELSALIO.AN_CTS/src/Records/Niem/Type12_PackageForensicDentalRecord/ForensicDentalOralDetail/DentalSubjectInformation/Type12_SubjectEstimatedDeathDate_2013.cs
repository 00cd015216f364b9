/*
 * Holds the subject's estimated death date as a ValueElement. The parent links its presence to the
 * status code value "D" and pairs it with the death date range, and its own test runs the NIEM
 * local date-time validation.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
    [XmlInclude ( typeof ( Info_12_006_DEDD_2013_Niem ) )]
    public class Type12_SubjectEstimatedDeathDate_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// The parent uses this Info in Refine, in the DRDE/DEDD dependency check and in the
        /// status-code conditional test.
        /// </summary>
        public static readonly Xml_Information Info                    = new Xml_Information ( "SubjectEstimatedDeathDate" , Xml_Namespace.Biom );

        #endregion

        #region Add

        public Type12_SubjectEstimatedDeathDate_2013 ( XmlNode root , uint recType ) : base ( root , recType ) { }

        public Type12_SubjectEstimatedDeathDate_2013 ( ) { }
        #endregion

        #region Overrides

        public override void Test ( )
        {
            base.Test ( );
            // Runs the local date-time validation after the base value checks.
            NiemCts.ValueContainerTester.TestValidLocalDateTimeNiem ( this );
        }

        #endregion

        #region metadata 

        /// <summary>
        /// Each read builds a fresh Info_12_006_DEDD_2013_Niem.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_006_DEDD_2013_Niem ( ) );
        #endregion
    }
}
