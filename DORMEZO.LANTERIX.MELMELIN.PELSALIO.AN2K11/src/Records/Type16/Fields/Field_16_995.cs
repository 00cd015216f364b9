/*
 * Type-16 form of the shared 995 field, inheriting everything from Field_XX_995 with no changes in
 * either constructor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields {
    public class Field_16_995 : Field_XX_995 {

        public Field_16_995() {
        }

        public Field_16_995(Field baseField)
            : base(baseField) {
        }

    }

}
