/*
 * Relabels a parsed tagged field as "Core-Delta Ridge Counts" with mnemonic CDR and an Unknown
 * condition code. No Test override is added, so only the inherited checks run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS {
    
    public class Field_09_322 : TaggedField {
        public Field_09_322() {}
        public Field_09_322(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "Core-Delta Ridge Counts";
            Mnemonic = "CDR";
            CondCode = eCondition.Unknown;
        }
    }
}
