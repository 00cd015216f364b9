/*
 * Holds the subject's estimated birth date range as a ValueElement. After the base checks it runs
 * the NIEM date-offset validation, the same call the last-contact estimate range uses.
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
    [XmlInclude ( typeof ( Info_12_006_DRBD_Niem_2013 ) )]
    public class Type12_SubjectBirthDateEstimateRange_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// Biom namespace; the parent's Refine picks this class when a child node's name equals
        /// this Info's fully qualified name.
        /// </summary>
        public static readonly Xml_Information Info                         = new Xml_Information ( "SubjectBirthDateEstimateRange" , Xml_Namespace.Biom );

        #endregion

        #region Add

        public Type12_SubjectBirthDateEstimateRange_2013 ( XmlNode root , uint recType ) : base ( root , recType ) { }

        public Type12_SubjectBirthDateEstimateRange_2013 ( ) { }
        #endregion

        #region Overrides

        public override void Test ( )
        {
            base.Test ( );
            // Runs after base.Test, so the date-offset validation follows the generic value
            // checks.
            NiemCts.ValueContainerTester.AddTestValidDateOffsetNiem ( this );
        }

        #endregion

        #region  metadata 

        /// <summary>
        /// Each read creates a fresh Info_12_006_DRBD_Niem_2013.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_006_DRBD_Niem_2013 ( ) );
        #endregion
    }
}
