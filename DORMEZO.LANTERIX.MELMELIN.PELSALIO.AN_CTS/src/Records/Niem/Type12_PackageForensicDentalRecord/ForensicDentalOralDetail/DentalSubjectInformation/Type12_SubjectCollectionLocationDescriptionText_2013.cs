/*
 * Holds the free-text description of where the subject was collected as a ValueElement with no
 * extra test; its metadata comes from Info_12_006_DCLD_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
    [XmlInclude ( typeof ( Info_12_006_DCLD_2013 ) )]
    public class Type12_SubjectCollectionLocationDescriptionText_2013 : ValueElement
    {
        #region Declarations

        /// <summary>
        /// The parent's Refine matches child nodes against this Info, so changing the name or
        /// namespace changes which nodes become this type.
        /// </summary>
        public static readonly Xml_Information Info                                = new Xml_Information ( "SubjectCollectionLocationDescriptionText" , Xml_Namespace.Biom );

        #endregion

        #region Add

        public Type12_SubjectCollectionLocationDescriptionText_2013 ( XmlNode root , uint recType ) : base ( root , recType ) { }

        public Type12_SubjectCollectionLocationDescriptionText_2013 ( ) { }
        #endregion

        #region metadata 

        /// <summary>
        /// A new description object is created on every access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => ( new Info_12_006_DCLD_2013 ( ));
        #endregion
    }
}
