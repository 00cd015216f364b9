/*
 * Represents the subject's last contact date. It reuses CaptureDateBase with mnemonic DLCD, a
 * display label and field number 6, and adds one local-date check during Test.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
    public class Type12_SubjectLastContactDate_2013 : CaptureDateBase
    {
        #region Declarations

        /// <summary>
        /// Biom namespace, while PersonBirthDate, built the same way, uses Nc; the parent matches
        /// child nodes on this qualified name.
        /// </summary>
        public static readonly Xml_Information Info                           = new Xml_Information ( "SubjectLastContactDate" , Xml_Namespace.Biom );

        #endregion

        #region Add

        /// <summary>
        /// DLCD must stay equal to the mnemonic the parent passes in its DRLC/DLCD dependency
        /// check.
        /// </summary>
        public Type12_SubjectLastContactDate_2013 ( XmlNode root , uint recType ) : base ( root , recType , "DLCD" ,
                                                                                          "Subject – Last Contact Date" , 6 ){ }
        public Type12_SubjectLastContactDate_2013 ( ) { }

        #endregion

        #region Overrides

        public override void Test ( )
        {
            base.Test ( );
            // The local-date result is added after the base results, the same as for the birth
            // date.
            Results.Add ( ValueElementTests.TestLocalDateXml ( this , false ) );
        }

        #endregion
    }
}
