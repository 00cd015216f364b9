/*
 * Reuses the shared Field_XX_010 for record type 17. The only change is that the condition code is
 * overridden to Dependent after base construction.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields {
    
    public class Field_17_010 : Field_XX_010 {
        public Field_17_010() {}
        public Field_17_010(TaggedField baseField)
            : base(baseField) {
            CondCode = eCondition.Dependent;
        }
    }
}
