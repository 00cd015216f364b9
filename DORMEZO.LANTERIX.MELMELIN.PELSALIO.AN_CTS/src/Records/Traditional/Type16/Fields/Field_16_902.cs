/*
 * Gives record type 16 its field 902 by inheriting Field_XX_902_ANN_An2011 unchanged. The
 * constructors only forward.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields {
    
    public class Field_16_902 : Field_XX_902_ANN_An2011 {
        public Field_16_902() {}
        public Field_16_902(TaggedField baseField) : base(baseField) { }
    }
}
