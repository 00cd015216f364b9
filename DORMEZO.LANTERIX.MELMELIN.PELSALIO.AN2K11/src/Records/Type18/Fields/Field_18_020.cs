/*
 * Names the Type-18 DNA genotype distribution field with an Unknown condition. After the inherited
 * checks, its Test adds one character count check of 1 to 126, with no shape guard or character
 * type check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields {
    public class Field_18_020 : Field {

        public Field_18_020() {
        }

        public Field_18_020(Field baseField)
            : base(baseField) {
            this.Name = "DNA Genotype Distribution";
            this.Abbreviation = "DGD";
            this.Condition = eCondition.Unknown;
        }

        public override void Test() {
            base.Test();
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126, false));
        }

    }

}
