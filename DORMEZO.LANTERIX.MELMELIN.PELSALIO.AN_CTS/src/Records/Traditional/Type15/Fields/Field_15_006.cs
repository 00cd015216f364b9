/*
 * Reuses the shared Field_XX_006 for record type 15. It only overrides the condition code to
 * Dependent, after the base constructor has run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields {
    
    public class Field_15_006 : Field_XX_006 {
        public Field_15_006() {}
        public Field_15_006(TaggedField baseField)
            : base(baseField) {
            CondCode = eCondition.Dependent;
        }
    }
}
