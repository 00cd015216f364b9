/*
 * Relabels a parsed tagged field as "DNA Profile Data" with mnemonic DPD and an Unknown condition
 * code, with no Test override.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields {
    
    public class Field_18_015 : TaggedField {
        public Field_18_015() {}
        public Field_18_015(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "DNA Profile Data";
            Mnemonic = "DPD";
            CondCode = eCondition.Unknown;
        }
    }
}
