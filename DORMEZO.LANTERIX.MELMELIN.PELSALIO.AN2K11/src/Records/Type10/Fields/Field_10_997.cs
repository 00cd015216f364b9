/*
 * Type-10 form of the shared 997 field. Both constructors only reach Field_XX_997, so all setup
 * and checks are inherited from it unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields {
    public class Field_10_997 : Field_XX_997 {

        public Field_10_997() {
        }

        public Field_10_997(Field baseField)
            : base(baseField) {
        }

    }

}
