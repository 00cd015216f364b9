/*
 * Holds the subject's ethnicity text as a plain ValueElement in the Nc namespace, with no test of
 * its own; its value metadata comes from Info_12_006_DPET_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
    /// <summary>
    /// Registers the derived description type so XmlSerializer can handle it where a
    /// ValueDescriptions value is serialized.
    /// </summary>
    [XmlInclude ( typeof ( Info_12_006_DPET_2013 ) )]
    public class Type12_PersonEthnicityText_2013 : ValueElement
    {
        #region Declarations

        public static readonly Xml_Information Info                       = new Xml_Information ( "PersonEthnicityText" , Xml_Namespace.Nc );

        #endregion

        #region Add

        public Type12_PersonEthnicityText_2013 ( XmlNode root , uint recType ) : base ( root , recType ) { }
        public Type12_PersonEthnicityText_2013 ( ) { }

        #endregion

        #region  metadata 

        /// <summary>
        /// A new description object is built on every read, so two reads never return the same
        /// instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_006_DPET_2013 ( ) );
        #endregion
    }
}
