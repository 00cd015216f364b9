/*
 * Describes the single dental visual image code value of a Type-10 record. It gives the code fixed
 * occurrence bounds and takes its allowed values from Info_10_050_VIVC_2013.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.DentalVisualImageDataInformation_2013.DentalVisualImageCode_2013
{
    /// <summary>
    /// XmlInclude registers Info_XX_046_SBCC_2013 with XmlSerializer for this type.
    /// </summary>
    [XmlInclude(typeof(Info_XX_046_SBCC_2013))]
    public class DentalVisualImageCode_2013 : ValueElement
    {
        /// <summary>
        /// Hides the base Info, so name matching by qualified name sees DentalVisualImageCode in
        /// the Biom namespace.
        /// </summary>
        public static new readonly Xml_Information Info = new("DentalVisualImageCode",Xml_Namespace.Biom);
        /// <summary>
        /// Parameterless for XmlSerializer; the bounds stay unset.
        /// </summary>
        public DentalVisualImageCode_2013()
        { }

        public DentalVisualImageCode_2013(XElement root, uint recType) : base(root, recType)
        {
            // Minimum and maximum are both 1, so the code is required exactly once.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Each read builds a new description object.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_050_VIVC_2013();
    }
}
