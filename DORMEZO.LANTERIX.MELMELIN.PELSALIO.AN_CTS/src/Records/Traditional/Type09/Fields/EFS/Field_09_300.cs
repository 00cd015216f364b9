/*
 * Relabels an already parsed tagged field as "Region of Interest" with mnemonic ROI and an Unknown
 * condition code. With no Test override, only the TaggedField checks apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS {
    
    public class Field_09_300 : TaggedField {
        public Field_09_300() {}
        public Field_09_300(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "Region of Interest";
            Mnemonic = "ROI";
            CondCode = eCondition.Unknown;
        }
    }
}
