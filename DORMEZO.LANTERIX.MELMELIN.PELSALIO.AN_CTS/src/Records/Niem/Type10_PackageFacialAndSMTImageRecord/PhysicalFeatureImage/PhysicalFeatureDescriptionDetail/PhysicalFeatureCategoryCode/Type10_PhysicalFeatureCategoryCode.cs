/*
 * Wraps the physical feature category code and checks that its value is one of seven fixed
 * upper-case words.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode {
    public class Type10_PhysicalFeatureCategoryCode : ValueElement {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureCategoryCode", Xml_Namespace.Biom);
        public Type10_PhysicalFeatureCategoryCode() : base() { }
        /// <summary>
        /// The bounds 3 and 8 match the allowed words: CUT has three letters, while PIERCING and
        /// CHEMICAL have eight. Field number 42 is shared with the other physical feature elements.
        /// </summary>
        public Type10_PhysicalFeatureCategoryCode(
            XmlNode root,
            uint recType) : base(root, recType, new CharacterConstraints(3, 8, new Alphabetic())) {
            FieldNumber = 42;
            Mnemonic = "SMI";
        }

        public override void Test() {
            base.Test();
        }

        /// <summary>
        /// Unlike the distortion codes, the test name is built with the Niem constant instead of
        /// null. The value is then checked against the list at level ONE.
        /// </summary>
        public override Library.Classes.Result TestValue() {
            string test = TestNameFormat("Value", Classes.SharedConstants.Niem);
            string[] validValues = { "SCAR", "PIERCING", "TATTOO", "CHEMICAL", "BRANDED", "CUT", "MARK" };
            string value = GetValueString(false);
            return Library.AssertTest.MemberOf(Library.Enumerations.eLevel.ONE, test, value, validValues);
        }
    }
}
