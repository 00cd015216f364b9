/*
 * Type-20 form of the shared 902 field. Both constructors only reach the base, so all setup and
 * checks come from Field_XX_902 without change.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields {
    public class Field_20_902 : Field_XX_902 {

        public Field_20_902() {
        }

        public Field_20_902(Field baseField)
            : base(baseField) {
        }

    }

}
