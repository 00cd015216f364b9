/*
 * Relabels a parsed tagged field as "M1 Finger View" with mnemonic FVW and an Unknown condition
 * code. No Test override is added, so the TaggedField checks apply unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378 {
    
    public class Field_09_133 : TaggedField {
        public Field_09_133() {}
        public Field_09_133(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "M1 Finger View";
            Mnemonic = "FVW";
            CondCode = eCondition.Unknown;
        }
    }
}
