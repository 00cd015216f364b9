/*
 * Type-99 form of the shared 001 field. Both constructors only reach Field_XX_001, so all setup
 * and checks are inherited from it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields {
    public class Field_99_001 : Field_XX_001 {

        public Field_99_001() {
        }

        public Field_99_001(Field baseField)
            :base(baseField) {
        }

    }

}
