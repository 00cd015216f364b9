/*
 * Gives record type 98 its field 001 through the shared Field_XX_001, with no changes of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98.Fields {
    public class Field_98_001 : Field_XX_001 {
        public Field_98_001() {}
        public Field_98_001(TaggedField baseField) : base(baseField) { }
    }
}
