/*
 * Names the Type-16 horizontal pixel scale field with an Unknown condition. After the inherited
 * checks, its Test adds only a value range check of 1 to 99999. There is no shape guard, character
 * type check or length check, so a value of 0 or 100000 falls outside the range.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields {
    public class Field_16_016 : Field {

        #region Constructors

        public Field_16_016() {
        }

        public Field_16_016(Field baseField)
            : base(baseField) {
            this.Name = "Scanned Horizontal Pixel Scale";
            this.Abbreviation = "SHPS";
            this.Condition = eCondition.Unknown;
        }

        #endregion

        public override void Test() {
            base.Test();
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }

    }

}
