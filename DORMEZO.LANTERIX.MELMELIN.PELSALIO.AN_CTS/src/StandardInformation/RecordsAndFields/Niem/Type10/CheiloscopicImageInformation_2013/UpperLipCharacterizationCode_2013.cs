/*
 * Describes one upper lip characterization code value. The XElement constructor sets its
 * occurrence bounds, and its allowed values come from Info_10_049_ULCL_Niem_2013 through
 * ValueDescriptions.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013
{
    [XmlInclude(typeof(Info_10_049_ULCL_Niem_2013))]

    public class UpperLipCharacterizationCode_2013 : ValueElement
    {
        /// <summary>
        /// Hides the base Info. The list parent compares child nodes against this qualified name
        /// when it sorts its children.
        /// </summary>
        public static new readonly Xml_Information Info = new("LipCharacterizationCode", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless for XmlSerializer; it leaves the bounds unset.
        /// </summary>
        public UpperLipCharacterizationCode_2013()
        {
        }

        public UpperLipCharacterizationCode_2013(XElement root, uint recType) : base(root, recType)
        {
            // The bounds are assigned after the base constructor has run, so the element is
            // optional and may occur up to five times.
            CardinalityMin = 0;
            CardinalityMax = 5;
        }

        /// <summary>
        /// Every read builds a new description object.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_049_ULCL_Niem_2013();

        public override void Test()
        {
            base.Test();
        }
    }
}
