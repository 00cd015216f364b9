/*
 * Defines the optional single-item field COM ("Comment"). Test runs the base checks and then, only
 * when the field is 1x1, adds content checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields {
    
    public class Field_17_021 : TaggedField {
        public Field_17_021() {}
        public Field_17_021(TaggedField baseField) : base(baseField) {
            ContentDescription = "Comment";
            Mnemonic = "COM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape => FieldLevelTests.ProperShape_Is1x1(this);

        public override void Test() {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) {
            } else {
                // Unicode characters are accepted, and the length must be 1 to 126. For example, a
                // 127-character comment fails the length check.
                Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
                Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
                Results.Add(FieldLevelTests.ValueOpaque(this, ""));
            }
        }
    }
}
