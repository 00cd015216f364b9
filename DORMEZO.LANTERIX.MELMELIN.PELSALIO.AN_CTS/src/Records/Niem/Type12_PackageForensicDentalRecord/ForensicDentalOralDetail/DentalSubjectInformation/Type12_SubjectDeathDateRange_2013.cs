/*
 * Holds the subject's death date range as a ValueElement. Unlike the birth and last-contact
 * estimate ranges, its test calls the date-time-offset variant of the NIEM validation.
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
    [XmlInclude ( typeof ( Info_12_006_DRDE_Niem_2013 ) )]
    public class Type12_SubjectDeathDateRange_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// The parent refers to this Info in three dependency checks under mnemonic DRDE, so
        /// renaming it affects all three.
        /// </summary>
        public static readonly Xml_Information Info                     = new Xml_Information ( "SubjectDeathDateRange" , Xml_Namespace.Biom );

        #endregion

               #region the set

        public Type12_SubjectDeathDateRange_2013 ( XmlNode root , uint recType ) : base ( root , recType ){ }
        public Type12_SubjectDeathDateRange_2013 ( ) { }
        #endregion

        #region Overrides


        public override void Test ( )
        {
            base.Test();
            // The date-time-offset validation runs after the generic value checks in base.Test.
            NiemCts.ValueContainerTester.AddTestValidDateTimeOffsetNiem ( this );
        }

        #endregion

        #region metadata

        /// <summary>
        /// Every access creates a fresh description object.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_006_DRDE_Niem_2013 ( ) );
        #endregion
    }
}
