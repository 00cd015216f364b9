/*
 * Gives record type 99 its field 997 by reusing Field_XX_997 unchanged. Both constructors only
 * forward to the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields {
    public class Field_99_997 : Field_XX_997 {
        public Field_99_997() {}
        public Field_99_997(TaggedField baseField)
            : base(baseField) { }
    }
}
