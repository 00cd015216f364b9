/*
 * Defines the optional single-item field ISF ("Iris Storage Format"). After the base checks, a 1x1
 * field must be a single numeric character whose value is one of a fixed list.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields {
    
    public class Field_17_032 : TaggedField {
        public Field_17_032() {}
        public Field_17_032(TaggedField baseField) : base(baseField) {
            ContentDescription = "Iris Storage Format";
            Mnemonic = "ISF";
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
                Results.Add(FieldLevelTests.CharCountEquals(this, 1));
                // Only these four values are accepted. For example, "7" passes, "4" fails
                // membership, and "07" fails the one-character check even though its value is
                // listed.
                uint[] iantValues = {1, 2, 3, 7};
                Results.Add(FieldLevelTests.ValueMemberOf(this, iantValues));
            }
        }
    }
}
