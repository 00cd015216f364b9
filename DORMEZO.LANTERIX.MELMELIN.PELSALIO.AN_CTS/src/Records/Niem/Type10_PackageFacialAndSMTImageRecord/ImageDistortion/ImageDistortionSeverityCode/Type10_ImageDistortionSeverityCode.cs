/*
 * Wraps the image distortion severity code and checks that its value is one of three fixed
 * alphabetic words.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionSeverityCode {
    public class Type10_ImageDistortionSeverityCode : ValueElement {
        #region _info
        public static readonly Xml_Information Info =
        new Xml_Information(
            "ImageDistortionSeverityCode",
            Xml_Namespace.Biom);
        #endregion _info

        public Type10_ImageDistortionSeverityCode() : base() {

        }

        /// <summary>
        /// The bounds 4 and 8 match the allowed words: Mild has four letters, Severe six and
        /// Moderate eight. Field number 18 is the same as the enclosing distortion field's.
        /// </summary>
        public Type10_ImageDistortionSeverityCode(
            XmlNode root,
            uint recType) : base(root, recType, new CharacterConstraints(4, 8, new Alphabetic())) {
            FieldNumber = 18;
            Mnemonic = "DSC";
        }

        public override void Test() {
            base.Test();
        }

        /// <summary>
        /// Builds the test name with no qualifier, reads the value with GetValueString(false) and
        /// asks MemberOf, at level ONE, whether it is Mild, Moderate or Severe. Any other value,
        /// including an empty one, is not in the list.
        /// </summary>
        public override Library.Classes.Result TestValue() {
            string test = TestNameFormat("Value", null);
            string[] validValues = { "Mild", "Moderate", "Severe" };
            string value = GetValueString(false);
            return Library.AssertTest.MemberOf(Library.Enumerations.eLevel.ONE, test, value, validValues);
        }
    }
}
