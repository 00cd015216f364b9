/*
 * Extends the 2011 face image description text element and replaces only the value list with the
 * 2013 one. Cardinality and the "Text-" test labels are inherited unchanged. Its Info repeats the
 * parent's element name and namespace, so both classes match the same XML element.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionText_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionText_2013
{
    /// <summary>
    /// Registers the 2013 text description type for the XML serializer, alongside the 2011 type
    /// named on the parent.
    /// </summary>
    [XmlInclude(typeof(Info_10_026_SXS_2013))]
    public class Type10_FaceImageDescriptionText_2013 : Type10_FaceImageDescriptionText_2011
    {
        #region -Fields & properties-

        /// <summary>
        /// </summary>
        public static readonly Xml_Information Info =
            new Xml_Information("FaceImageDescriptionText", Xml_Namespace.Biom);

        #endregion

        #region -Methods, public-

        /// <summary>
        /// </summary>
        public Type10_FaceImageDescriptionText_2013()
        {
        }

        /// <summary>
        /// </summary>
        public Type10_FaceImageDescriptionText_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // Because this overrides the parent property, inherited tests that read
            // ValueDescriptions through this object see the 2013 list, built anew on each read.
            get { return new Info_10_026_SXS_2013(); }
        }

        #endregion
    }
}
