/*
 * Type-15 form of the shared 010 field. After Field_XX_010 sets the field up, the base-field
 * constructor overrides its condition to Dependent for this record type.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields {
    public class Field_15_010 : Field_XX_010 {

        public Field_15_010() {
        }

        public Field_15_010(Field baseField)
            : base(baseField) {
            this.Condition = eCondition.Dependent;
        }

    }

}
