/*
 * Wraps the optional physical feature class code and checks that its value is one of eight fixed
 * upper-case words.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureClassCode {
    public class Type10_PhysicalFeatureClassCode : ValueElement {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureClassCode", Xml_Namespace.Biom);
        public Type10_PhysicalFeatureClassCode() : base() { }
        /// <summary>
        /// The bounds 4 and 8 match the allowed words: FLAG has four letters and ABSTRACT has
        /// eight. The element may be absent or appear at most once, a cardinality that the category
        /// code in this same field does not set.
        /// </summary>
        public Type10_PhysicalFeatureClassCode(
            XmlNode root,
            uint recType) : base(root, recType, new CharacterConstraints(4, 8, new Alphabetic())) {
            FieldNumber = 42;
            Mnemonic = "TAC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test() {
            base.Test();
        }

        /// <summary>
        /// Builds the test name with the Niem constant, reads the value with GetValueString(false)
        /// and asks MemberOf, at level ONE, whether it is in the list. A value such as Human in
        /// mixed case does not appear in the list.
        /// </summary>
        public override Library.Classes.Result TestValue() {
            string test = TestNameFormat("Value", Classes.SharedConstants.Niem);
            string[] validValues = { "HUMAN", "ANIMAL", "PLANT", "FLAG", "OBJECT", "ABSTRACT", "SYMBOL", "OTHER" };
            string value = GetValueString(false);
            return Library.AssertTest.MemberOf(Library.Enumerations.eLevel.ONE, test, value, validValues);
        }
    }
}
