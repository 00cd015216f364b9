/*
 * Relabels a parsed tagged field as "Minutiae Ridge Counts" with mnemonic MRC and an Unknown
 * condition code. Without a Test override, the field gets only the TaggedField checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS {
    
    public class Field_09_333 : TaggedField {
        public Field_09_333() {}
        public Field_09_333(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "Minutiae Ridge Counts";
            Mnemonic = "MRC";
            CondCode = eCondition.Unknown;
        }
    }
}
