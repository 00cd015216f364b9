/*
 * Names the Type-21 associated context number field from a parsed one and marks its condition
 * Unknown. Without a Test override, only the inherited checks run on it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields {
    public class Field_21_021 : Field {

        public Field_21_021() {
        }

        public Field_21_021(Field baseField)
            :base(baseField) {
            this.Name = "Associated Context Number";
            this.Abbreviation = "ACN";
            this.Condition = eCondition.Unknown;
        }

    }

}
