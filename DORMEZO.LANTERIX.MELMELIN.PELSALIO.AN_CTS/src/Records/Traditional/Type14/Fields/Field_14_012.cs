/*
 * Defines the dependent single-item field BPX ("Bits Per Pixel"). After the base checks, a 1x1
 * field must hold 1 or 2 numeric characters with a value from 8 to 99.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields {
    
    public class Field_14_012 : TaggedField {
        public Field_14_012() {}
        public Field_14_012(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "Bits Per Pixel";
            Mnemonic = "BPX";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape => FieldLevelTests.ProperShape_Is1x1(this);
        
        public override void Test() {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) {
            } else {
                Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(FieldLevelTests.CharCountRange(this, 1, 2));
                // For example, "8" passes every check. "7" has a valid length but is below the
                // range, and "100" fails the two-character limit.
                Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99));
            }
        }
    }
}
