/*
 * Represents the subject's birth date inside the dental subject information field. It reuses
 * CaptureDateBase, passing the mnemonic DPBD, a display label and field number 6, and adds one
 * local-date check when tested.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
    public class Type12_PersonBirthDate_2013 : CaptureDateBase
    {
        #region Declarations

        /// <summary>
        /// Uses the Nc namespace, unlike most of its siblings; the parent's Refine matches child
        /// nodes against this Info's fully qualified name.
        /// </summary>
        public static readonly Xml_Information Info                           = new Xml_Information ( "PersonBirthDate" , Xml_Namespace.Nc );

        #endregion

        #region Add
        /// <summary>
        /// DPBD must match the mnemonic the parent passes to DependentInfoItems for this element.
        /// </summary>
        public Type12_PersonBirthDate_2013 ( XmlNode root , uint recType ) : base ( root , recType , "DPBD" ,
                                                                                  "Subject – Person Birth Date" , 6 ){ }

        public Type12_PersonBirthDate_2013 ( ) { }

        #endregion

        #region Overrides

        public override void Test ( )
        {
            base.Test ( );
            // The local-date result is appended after base.Test has run.
            Results.Add ( ValueElementTests.TestLocalDateXml ( this , false ) );
        }

        #endregion
    }
}
