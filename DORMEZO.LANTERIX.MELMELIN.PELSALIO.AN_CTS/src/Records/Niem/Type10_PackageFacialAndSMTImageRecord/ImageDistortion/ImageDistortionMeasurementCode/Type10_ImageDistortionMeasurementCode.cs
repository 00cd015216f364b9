/*
 * Wraps the image distortion measurement code and checks that its value is one of two single
 * letters.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionMeasurementCode {
    public class Type10_ImageDistortionMeasurementCode : ValueElement {
        #region _info
        public static readonly Xml_Information Info =
        new Xml_Information(
            "ImageDistortionMeasurementCode",
            Xml_Namespace.Biom);
        #endregion _info

        public Type10_ImageDistortionMeasurementCode() : base() {

        }

        /// <summary>
        /// The bounds 1 and 1 allow exactly one alphabetic character, which fits both allowed
        /// codes, E and C. Field number 18 is the same as the enclosing distortion field's.
        /// </summary>
        public Type10_ImageDistortionMeasurementCode(
            XmlNode root,
            uint recType) : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic())) {
            FieldNumber = 18;
            Mnemonic = "IDM";
        }

        public override void Test() {
            base.Test();
        }

        /// <summary>
        /// Builds the test name with no qualifier, reads the value with GetValueString(false) and
        /// asks MemberOf, at level ONE, whether it is E or C. A value such as EC passes neither the
        /// length bound nor this list.
        /// </summary>
        public override Library.Classes.Result TestValue() {
            string test = TestNameFormat("Value", null);
            string[] validValues = { "E", "C" };
            string value = GetValueString(false);
            return Library.AssertTest.MemberOf(Library.Enumerations.eLevel.ONE, test, value, validValues);
        }
    }
}
