/*
 * Type-19 form of the shared 004 field. Both constructors only reach Field_XX_004, so all setup
 * and checks are inherited from it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields {
    public class Field_19_004 : Field_XX_004 {

        public Field_19_004() {
        }

        public Field_19_004(Field baseField)
            : base(baseField) {
        }

    }

}
