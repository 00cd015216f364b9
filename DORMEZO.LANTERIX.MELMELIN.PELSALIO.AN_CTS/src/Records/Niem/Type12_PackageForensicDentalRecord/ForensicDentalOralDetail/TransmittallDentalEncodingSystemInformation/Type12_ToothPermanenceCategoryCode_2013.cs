/*
 * Holds the tooth permanence category code of the transmitted dental encoding system information
 * as a ValueElement. Both constructors set its occurrence bounds to exactly 1, and its metadata
 * comes from Info_12_008_TTPC_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation
{
    [XmlInclude ( typeof ( Info_12_008_TTPC_2013 ) )]
    public class Type12_ToothPermanenceCategoryCode_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// A parent that matches child nodes by this Info's qualified name will build this class
        /// for them.
        /// </summary>
        public static readonly Xml_Information Info                        = new Xml_Information ( "ToothPermanenceCategoryCode" , Xml_Namespace.Biom );

        #endregion

        #region Add

        public Type12_ToothPermanenceCategoryCode_2013 ( XmlNode root , uint recType ) : base ( root , recType )
        {
            // These assignments run after the base constructor, so they replace any bounds the
            // base set; min and max both at 1 allow a single occurrence only.
            CardinalityMin                                                  = 1;
            CardinalityMax                                                  = 1;
        }

        public Type12_ToothPermanenceCategoryCode_2013 ( )
        {
            // The serializer constructor repeats the bounds, so instances XmlSerializer creates
            // carry the same 1-to-1 limits as parsed ones, unlike the sibling classes, whose
            // parameterless constructors set nothing.
            CardinalityMin                                                  = 1;
            CardinalityMax                                                  = 1;
        }

        #endregion

        #region metaData

        /// <summary>
        /// A fresh description object is built on each access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_008_TTPC_2013 ( ) );

        #endregion
    }
}
