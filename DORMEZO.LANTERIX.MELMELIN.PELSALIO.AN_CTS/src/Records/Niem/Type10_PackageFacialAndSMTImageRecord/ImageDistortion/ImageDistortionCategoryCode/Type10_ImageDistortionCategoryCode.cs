/*
 * Wraps the image distortion category code and checks that its value is one of three fixed
 * alphabetic words.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionCategoryCode {
    public class Type10_ImageDistortionCategoryCode : ValueElement {
        #region _info
        public static readonly Xml_Information Info =
        new Xml_Information(
            "ImageDistortionCategoryCode",
            Xml_Namespace.Biom);
        #endregion _info

        public Type10_ImageDistortionCategoryCode() : base() {

        }

        /// <summary>
        /// The bounds 6 and 10 match the shortest and longest allowed words: Barrel has six letters
        /// and Pincushion has ten. Field number 18 is the same as the enclosing distortion field's.
        /// </summary>
        public Type10_ImageDistortionCategoryCode(
            XmlNode root,
            uint recType) : base(root, recType, new CharacterConstraints(6, 10, new Alphabetic())) {
            FieldNumber = 18;
            Mnemonic = "IDK";
        }

        public override void Test() {
            base.Test();
        }

        /// <summary>
        /// Builds the test name with no qualifier, reads the value with GetValueString(false) and
        /// asks MemberOf, at level ONE, whether it is in the list. An empty value or a word such as
        /// Stretched is not in the list.
        /// </summary>
        public override Library.Classes.Result TestValue() {
            string test = TestNameFormat("Value", null);
            string[] validValues = { "Barrel", "Inflated", "Pincushion" };
            string value = GetValueString(false);
            return Library.AssertTest.MemberOf(Library.Enumerations.eLevel.ONE, test, value, validValues);
        }
    }
}
