/*
 * Holds the estimated range for the subject's last contact date as a ValueElement. After the base
 * checks it runs the NIEM date-offset validation, and the parent's dependency check pairs it with
 * the last contact date under the mnemonics DRLC and DLCD.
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
    [XmlInclude ( typeof ( Info_12_006_DRLC_Niem_2013 ) )]
    public class Type12_SubjectLastContactDateEstimateRange_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// Biom namespace; the parent's Refine and its DRLC dependency check both go through this
        /// Info.
        /// </summary>
        public static readonly Xml_Information Info                          = new Xml_Information ( "SubjectLastContactDateEstimateRange" , Xml_Namespace.Biom );


        #endregion
        #region Add

        public Type12_SubjectLastContactDateEstimateRange_2013 ( XmlNode root , uint recType ) : base ( root , recType )
        {
        }

        public Type12_SubjectLastContactDateEstimateRange_2013 ( ) { }
        #endregion

        #region Overrides

        public override void Test ( )
        {
            base.Test ( );
            // Same date-offset validation as the birth date estimate range, run after base.Test.
            NiemCts.ValueContainerTester.AddTestValidDateOffsetNiem ( this );
        }

        #endregion
        #region  metadata 

        /// <summary>
        /// A new description object is created on every access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_006_DRLC_Niem_2013 ( ) );
        #endregion
    }
}
