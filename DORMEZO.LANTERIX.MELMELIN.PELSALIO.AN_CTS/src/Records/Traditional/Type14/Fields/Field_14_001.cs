/*
 * Gives record type 14 its field 001 through the shared Field_XX_001, with no added behaviour or
 * overridden labels.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields {
    public class Field_14_001 : Field_XX_001 {
        public Field_14_001() { }
        public Field_14_001(TaggedField baseField) : base(baseField) { }
    }
}
