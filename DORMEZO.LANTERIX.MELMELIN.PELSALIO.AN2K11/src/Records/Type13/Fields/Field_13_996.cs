/*
 * Type-13 form of the shared 996 field. Both constructors only reach Field_XX_996, so all setup
 * and checks are inherited from it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields {
    public class Field_13_996 : Field_XX_996 {

        public Field_13_996() {
        }

        public Field_13_996(Field baseField)
            : base(baseField) {
        }

    }

}
