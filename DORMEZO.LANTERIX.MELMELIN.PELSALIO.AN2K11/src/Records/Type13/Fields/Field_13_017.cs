/*
 * Checks an optional single-item field holding a numeric vertical scale. Test runs the inherited
 * and count checks, then stops unless ProperShape holds. Otherwise it requires digits, 1 to 5
 * characters and a value from 1 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields {
    public class Field_13_017 : Field {

        public Field_13_017() {
        }

        public Field_13_017(Field baseField)
            : base(baseField) {
            this.Name = "Scanned Vertical Pixel Scale";
            this.Abbreviation = "SVPS";
            this.Condition = eCondition.Optional;
            this.Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape {
            get {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test() {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) { return; }
            // Example: 00300 passes each check, while 100000 fails both the length and the range
            // check.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5, false));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }

    }

}
