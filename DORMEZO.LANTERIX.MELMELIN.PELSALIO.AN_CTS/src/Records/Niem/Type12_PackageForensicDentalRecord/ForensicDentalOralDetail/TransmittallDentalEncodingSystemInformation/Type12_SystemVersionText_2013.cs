/*
 * Holds the version text of the transmitted dental encoding system as a ValueElement with no
 * field-specific test; its metadata comes from Info_12_008_TSVT_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation
{
    [XmlInclude ( typeof ( Info_12_008_TSVT_2013 ) )]
    public class Type12_SystemVersionText_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// The element name and namespace here decide which child node a parent would match to this
        /// class.
        /// </summary>
        public static readonly Xml_Information Info                         = new Xml_Information ( "SystemVersionText" , Xml_Namespace.Biom );

        #endregion

        #region Add

        public Type12_SystemVersionText_2013 ( XmlNode root , uint recType ) : base ( root , recType )
        {
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it reads no XML.
        /// </summary>
        public Type12_SystemVersionText_2013 ( )
        {
        }

        #endregion

        #region metaData

        /// <summary>
        /// Every read returns a newly built Info_12_008_TSVT_2013.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_008_TSVT_2013 ( ) );

        #endregion
    }
}
