/*
 * Names the Type-99 CBEFF header version field from a parsed one, with an Unknown condition. With
 * no Test override, only the checks inherited from Field run on it.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields {
    public class Field_99_100 : Field {

        public Field_99_100() {
        }

        public Field_99_100(Field baseField)
            : base(baseField) {
            this.Name = "CBEFF Header Version";
            this.Abbreviation = "HDV";
            this.Condition = eCondition.Unknown;
        }

    }

}
