/*
 * Names a Type-16 field from a parsed one and leaves its condition Unknown. With no Test override,
 * only the checks inherited from Field apply. The parameterless constructor sets none of these
 * values.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields {
    public class Field_16_005 : Field {

        #region Constructors

        public Field_16_005() {
        }

        public Field_16_005(Field baseField)
            : base(baseField) {
            this.Name = "User-Defined Testing Date";
            this.Abbreviation = "UTD";
            this.Condition = eCondition.Unknown;
        }

        #endregion

    }

}
