/*
 * Gives record type 13 its field 904 by reusing Field_XX_904 unchanged. Both constructors only
 * forward to the shared base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields {
    public class Field_13_904 : Field_XX_904 {
        public Field_13_904() {}
        public Field_13_904(TaggedField baseField) : base(baseField) { }
    }
}
