/*
 * Defines the optional single-item field SVPS ("Scanned Vertical Pixel Scale"). Test runs the base
 * checks and then, only for a 1x1 field, adds checks on the character type, length and value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields {
    
    public class Field_15_017 : TaggedField {
        public Field_15_017() {}
        public Field_15_017(TaggedField baseField) : base(baseField) {
            ContentDescription = "Scanned Vertical Pixel Scale";
            Mnemonic = "SVPS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape => FieldLevelTests.ProperShape_Is1x1(this);

        public override void Test() {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) {
            } else {
                Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
                // The value must be 1 to 99999 with at most five digits. "0" fails the range and
                // "123456" fails the length check.
                Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
            }
        }
    }
}
